/*
 * Lets managed code call a Java object that implements the fragmenter interface when no managed
 * class wraps it. The constructor checks the object's type and keeps a global reference to its
 * runtime class. SampleNumbers uses that class to look up the Java method ID once and then reuses
 * it, and Dispose releases the reference. The static callback pair works the other way round,
 * turning a call made from Java into a call on a managed implementation.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Builder
{
	[Register ("com/googlecode/mp4parser/authoring/builder/Fragmenter", DoNotGenerateAcw = true)]
	internal class IFragmenterInvoker : global::Java.Lang.Object, IFragmenter
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/builder/Fragmenter", typeof (IFragmenterInvoker));

		/// <summary>
		/// Handle of the interface class itself, used only by Validate; class_ref below holds the
		/// object's concrete class instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance; it is
		/// zero until the constructor body runs and again after Dispose.
		/// </summary>
		IntPtr class_ref;

		public static IFragmenter GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFragmenter> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Refuses objects of any other class before the base constructor takes ownership of
			// the handle, and names the actual class in the message.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.googlecode.mp4parser.authoring.builder.Fragmenter'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Zeroing after the delete makes a second Dispose skip the delete instead of freeing
			// the same global reference twice.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IFragmenterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Handle is already set by the base constructor here. The local class reference is
			// copied into a global one so it outlives this call, then deleted so it does not hold
			// a slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;

		static Delegate GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			// The marshalling delegate is built on first request and reused afterwards.
			if (cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((Delegate) new global::_JniMarshal_PPL_L (n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_));
			return cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		static IntPtr n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both handles belong to the Java caller, so they are wrapped without taking
			// ownership; the managed result is copied into a new Java long array returned to Java.
			var __this = global::Java.Lang.Object.GetObject<IFragmenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<ITrack> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.SampleNumbers (p0));
			return __ret;
		}

		IntPtr id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;

		public unsafe long[] SampleNumbers (ITrack p0)
		{
			// The method ID is looked up on the first call and cached in this instance; a null
			// track is passed to Java as a null reference.
			if (id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
				id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetMethodID (class_ref, "sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;)[J");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// TransferLocalRef lets the conversion free the local reference to the returned Java
			// array once its contents are copied into a managed long[].
			var __ret = (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_, __args), JniHandleOwnership.TransferLocalRef, typeof (long));
			return __ret;
		}
	}
}
