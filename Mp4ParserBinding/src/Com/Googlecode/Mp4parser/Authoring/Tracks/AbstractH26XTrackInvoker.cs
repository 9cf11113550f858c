/*
 * Gives the runtime a concrete type for wrapping Java AbstractH26XTrack objects, because the
 * abstract managed class can't be instantiated when such a reference crosses into .NET. It adds
 * getters only for the Java methods getHandler, getSampleDescriptionBox and getSamples. Each one
 * calls the Java implementation through its own peer member table.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/AbstractH26XTrack", DoNotGenerateAcw=true)]
	internal class AbstractH26XTrackInvoker : global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack {
		/// <summary>
		/// Only wraps a Java object handed to .NET, and never creates one itself. The transfer
		/// value decides who owns the reference.
		/// </summary>
		public AbstractH26XTrackInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Uses the same Java class name as the base table but is bound to the invoker's managed
		/// type. The three getters below resolve their method IDs here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/AbstractH26XTrack", typeof (AbstractH26XTrackInvoker));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the invoker type as the managed type for this peer.
			get { return _members.ManagedPeerType; }
		}

		public override unsafe string Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/method[@name='getHandler' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				const string __id = "getHandler.()Ljava/lang/String;";
				try {
					// InvokeAbstractObjectMethod runs the implementation of the concrete Java
					// subclass the object really is. JNIEnv.GetString takes over the string's
					// local reference.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				const string __id = "getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;";
				try {
					// Wraps the returned Java box, and a Java null gives null.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/method[@name='getSamples' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				const string __id = "getSamples.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					// Wraps the Java list as a JavaList of ISample without copying it. Each read
					// returns a new wrapper over the list Java returns.
					return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
