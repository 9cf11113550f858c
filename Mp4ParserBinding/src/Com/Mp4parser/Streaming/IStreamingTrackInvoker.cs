// Missing from the generated binding; written as the binding generator writes the invokers beside it, from the interface it implements.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Mp4parser.Streaming {


	[global::Android.Runtime.Register ("com/mp4parser/streaming/StreamingTrack", DoNotGenerateAcw=true)]
	internal partial class IStreamingTrackInvoker : global::Java.Lang.Object, IStreamingTrack {
		/// <summary>
		/// The cache is keyed to the StreamingTrack Java interface, and every getter and method in
		/// this class looks up its method ID here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mp4parser/streaming/StreamingTrack", typeof (IStreamingTrackInvoker));

		/// <summary>
		/// Returns the registered managed peer for the handle where there is one, or else wraps it,
		/// typed as IStreamingTrack.
		/// </summary>
		public static IStreamingTrack GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IStreamingTrack> (handle, transfer);
		}

		/// <summary>
		/// Used when a Java object known only by its interface reaches managed code; the handle's
		/// ownership follows transfer.
		/// </summary>
		public IStreamingTrackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lookups go through this class's cache so that they resolve against the interface's
			// Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type that owns the cache.
			get { return _members.ManagedPeerType; }
		}

		public unsafe string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "")]
			get {
				// Each property getter calls a Java getter that takes no arguments; the
				// ")Ljava/lang/String;" part of the signature means it returns a Java string
				// reference.
				const string __id = "getHandler.()Ljava/lang/String;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// Turns the returned Java string into a managed string and releases the local
					// reference; a Java null gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string Language {
			[Register ("getLanguage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getLanguage.()Ljava/lang/String;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// Converted the same way as the handler string above.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "")]
			get {
				const string __id = "getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// The returned box arrives as a local reference that the wrapper takes over,
					// so no separate release is needed here.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe global::Java.Util.Concurrent.IBlockingQueue Samples {
			[Register ("getSamples", "()Ljava/util/concurrent/BlockingQueue;", "")]
			get {
				const string __id = "getSamples.()Ljava/util/concurrent/BlockingQueue;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// The queue is wrapped through its Java interface; the result only hands back
					// what getSamples returned, and reading or taking from it runs on the Java
					// side.
					return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IBlockingQueue> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe long Timescale {
			[Register ("getTimescale", "()J", "")]
			get {
				const string __id = "getTimescale.()J";
				try {
					JniArgumentValue* __args = null;
					// "()J" returns a Java long, which maps directly to a C# long with no
					// conversion.
					var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		public unsafe global::Com.Coremedia.Iso.Boxes.TrackHeaderBox TrackHeaderBox {
			[Register ("getTrackHeaderBox", "()Lcom/coremedia/iso/boxes/TrackHeaderBox;", "")]
			get {
				const string __id = "getTrackHeaderBox.()Lcom/coremedia/iso/boxes/TrackHeaderBox;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// Wrapped the same way as the sample description box.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TrackHeaderBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe bool HasMoreSamples {
			[Register ("hasMoreSamples", "()Z", "")]
			get {
				const string __id = "hasMoreSamples.()Z";
				try {
					JniArgumentValue* __args = null;
					// "()Z" returns a Java boolean; each read of the property makes a new call
					// into Java and nothing is cached.
					var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		[Register ("addTrackExtension", "(Lcom/mp4parser/streaming/TrackExtension;)V", "")]
		public unsafe void AddTrackExtension (global::Com.Mp4parser.Streaming.ITrackExtension p0)
		{
			const string __id = "addTrackExtension.(Lcom/mp4parser/streaming/TrackExtension;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null extension is passed as a Java null reference; otherwise the wrapper's
				// handle is passed.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the extension wrapper alive across the call so its handle stays valid
				// while Java reads it.
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("getTrackExtension", "(Ljava/lang/Class;)Lcom/mp4parser/streaming/TrackExtension;", "")]
		public unsafe global::Java.Lang.Object GetTrackExtension (global::Java.Lang.Class p0)
		{
			const string __id = "getTrackExtension.(Ljava/lang/Class;)Lcom/mp4parser/streaming/TrackExtension;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Class argument selects which extension to look up; null is passed as a Java
				// null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Although the Java signature returns TrackExtension, the result is wrapped only
				// as a plain Java.Lang.Object, so callers have to cast it to use it as an
				// extension.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("removeTrackExtension", "(Ljava/lang/Class;)V", "")]
		public unsafe void RemoveTrackExtension (global::Java.Lang.Class p0)
		{
			const string __id = "removeTrackExtension.(Ljava/lang/Class;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The Class argument selects the extension to remove.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Class wrapper alive until Java has finished with its handle.
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
