/*
 * Lets a Java object of the abstract AbstractStreamingTrack class be used from C#, since the
 * abstract managed class cannot be instantiated itself. It fills in the three abstract properties
 * by calling the Java methods with InvokeAbstract calls. String results come back through
 * JNIEnv.GetString, which takes over the returned local reference.
 */
using System;
using System.Text;
using Android.Runtime;
using Com.Mp4parser.Streaming;
using Java.Interop;

namespace Com.Mp4parser.Streaming
{
	[Register ("com/mp4parser/streaming/AbstractStreamingTrack", DoNotGenerateAcw=true)]
	internal class AbstractStreamingTrackInvoker : global::Com.Mp4parser.Streaming.AbstractStreamingTrack {

		/// <summary>
		/// Same Java class name as the base, but keyed to the invoker's type, so ThresholdType
		/// reports AbstractStreamingTrackInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mp4parser/streaming/AbstractStreamingTrack", typeof (AbstractStreamingTrackInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe string? Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getHandler' and count(parameter)=0]"
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				const string __id = "getHandler.()Ljava/lang/String;";
				try {
					// Calls the Java implementation of getHandler directly, not any managed
					// override.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public override unsafe string? Language {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getLanguage' and count(parameter)=0]"
			[Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
			get {
				const string __id = "getLanguage.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Reads the Java long from getTimescale as a 64-bit value.
		/// </summary>
		public override unsafe long Timescale {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getTimescale' and count(parameter)=0]"
			[Register ("getTimescale", "()J", "GetGetTimescaleHandler")]
			get {
				const string __id = "getTimescale.()J";
				try {
					long __rm = _members.InstanceMethods.InvokeAbstractInt64Method(__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Only wraps an existing Java handle. This type never creates Java objects.
		/// </summary>
		public AbstractStreamingTrackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

	}
}
