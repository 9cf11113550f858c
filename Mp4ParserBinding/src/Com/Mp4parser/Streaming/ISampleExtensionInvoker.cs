/*
 * Wraps Java objects that implement the SampleExtension interface so they can be used as
 * ISampleExtension from C#. Validate checks the handle against the interface before the base
 * constructor takes it, and throws InvalidCastException on a mismatch. The constructor then keeps
 * a global reference to the object's concrete class as ThresholdClass, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Com.Mp4parser.Streaming;
using Java.Interop;

namespace Com.Mp4parser.Streaming
{
	[Register ("com/mp4parser/streaming/SampleExtension", DoNotGenerateAcw=true)]
	internal class ISampleExtensionInvoker : global::Java.Lang.Object, global::Com.Mp4parser.Streaming.ISampleExtension {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/mp4parser/streaming/SampleExtension", typeof (ISampleExtensionInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete class. It is zero after Dispose.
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

		public static global::Com.Mp4parser.Streaming.ISampleExtension GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.ISampleExtension> (handle, transfer);
		}

		/// <summary>
		/// Runs as the base constructor's argument, so a wrong type fails before any ownership is
		/// taken.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.mp4parser.streaming.SampleExtension"));
			return handle;
		}

		/// <summary>
		/// Deletes the global reference once and zeroes it, so a repeated Dispose skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISampleExtensionInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference. It is promoted to a global one so it
			// outlives this JNI frame, and the local reference is then dropped.
			IntPtr class_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (class_ref);
			JNIEnv.DeleteLocalRef (class_ref);
		}

	}
}
