/*
 * Wraps Java objects that implement StreamingMp4Writer so C# can call their write and close
 * methods. The constructor validates the type and keeps a global reference to the object's
 * concrete class. Close and Write look up their Java method IDs from that class on first use,
 * cache them in the instance, and call the method on the wrapped object. The static n_Close and
 * n_Write callbacks route calls from Java back into a managed IStreamingMp4Writer. Dispose
 * releases the class reference, so the method calls need it to happen first.
 */
using System;
using Android.Runtime;
using Com.Mp4parser.Streaming;
using Java.Interop;

namespace Com.Mp4parser.Streaming
{
	[Register ("com/mp4parser/streaming/StreamingMp4Writer", DoNotGenerateAcw=true)]
	internal class IStreamingMp4WriterInvoker : global::Java.Lang.Object, global::Com.Mp4parser.Streaming.IStreamingMp4Writer {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mp4parser/streaming/StreamingMp4Writer", typeof (IStreamingMp4WriterInvoker));

		/// <summary>
		/// Concrete class of the wrapped object. Method IDs are looked up on it, so it must stay
		/// valid until Dispose.
		/// </summary>
		IntPtr class_ref;

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static global::Com.Mp4parser.Streaming.IStreamingMp4Writer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.IStreamingMp4Writer> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles whose object does not implement StreamingMp4Writer, naming both types in
		/// the InvalidCastException.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.mp4parser.streaming.StreamingMp4Writer"));
			return handle;
		}

		/// <summary>
		/// Frees the class reference once. After this, Close and Write have no class left to look
		/// methods up on.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IStreamingMp4WriterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Keeps a global reference to the concrete class for later method lookups and drops
			// the temporary local reference.
			IntPtr class_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (class_ref);
			JNIEnv.DeleteLocalRef (class_ref);
		}

		static Delegate? cb_close;
#pragma warning disable 0169
		/// <summary>
		/// Builds the close callback delegate on first request and reuses it after that.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close is null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Finds the managed implementation for the Java receiver and runs its Close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.IStreamingMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.IStreamingMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		IntPtr id_close;
		public void Close ()
		{
			// The method ID for close "()V" is resolved once per instance and reused on later
			// calls.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_close);
		}

		static Delegate? cb_write;
#pragma warning disable 0169
		static Delegate GetWriteHandler ()
		{
			if (cb_write is null)
				cb_write = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Write);
			return cb_write;
		}

		/// <summary>
		/// Java-side entry for write. It forwards to the managed implementation's Write.
		/// </summary>
		static void n_Write (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.IStreamingMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.IStreamingMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Write ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for write. It is zero until the first Write call.
		/// </summary>
		IntPtr id_write;
		public void Write ()
		{
			if (id_write == IntPtr.Zero)
				id_write = JNIEnv.GetMethodID (class_ref, "write", "()V");
			// Calls write through JNI on the wrapped object, using the cached ID.
			JNIEnv.CallVoidMethod  (Handle, id_write);
		}

	}
}
