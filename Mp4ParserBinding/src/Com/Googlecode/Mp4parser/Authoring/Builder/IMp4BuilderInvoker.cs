/*
 * Lets managed code call a Java object that implements the MP4 builder interface when no managed
 * class wraps it. Construction checks that the handle really is such an object and pins its
 * runtime class with a global reference. Build looks up the Java method once through that class,
 * passes a movie and wraps the returned Java container. The static handler and callback route
 * calls made from Java into a managed implementation of Build.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Builder
{
	[Register ("com/googlecode/mp4parser/authoring/builder/Mp4Builder", DoNotGenerateAcw = true)]
	internal class IMp4BuilderInvoker : global::Java.Lang.Object, IMp4Builder
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/builder/Mp4Builder", typeof (IMp4BuilderInvoker));

		/// <summary>
		/// Handle of the interface class, needed only for the instance check in Validate.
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
		/// Global reference to the object's own class, taken in the constructor and released in
		/// Dispose; ThresholdClass and the method ID lookup both depend on it.
		/// </summary>
		IntPtr class_ref;

		public static IMp4Builder GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IMp4Builder> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor, so a wrong object fails with InvalidCastException
			// before any handle ownership is taken.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ("Unable to convert instance of type '" + JNIEnv.GetClassNameFromInstance (handle) + "' to type 'com.googlecode.mp4parser.authoring.builder.Mp4Builder'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			// Cleared after deletion so repeated Dispose calls do not free the reference again.
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMp4BuilderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local class reference would become invalid after this call, so it is promoted to a
			// global reference and the local one is released right away.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_build_Lcom_googlecode_mp4parser_authoring_Movie_;

		static Delegate GetBuild_Lcom_googlecode_mp4parser_authoring_Movie_Handler ()
		{
			// Created once per process and cached in the static field.
			if (cb_build_Lcom_googlecode_mp4parser_authoring_Movie_ == null)
				cb_build_Lcom_googlecode_mp4parser_authoring_Movie_ = JNINativeWrapper.CreateDelegate ((Delegate) new global::_JniMarshal_PPL_L (n_Build_Lcom_googlecode_mp4parser_authoring_Movie_));
			return cb_build_Lcom_googlecode_mp4parser_authoring_Movie_;
		}

		static IntPtr n_Build_Lcom_googlecode_mp4parser_authoring_Movie_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The caller keeps ownership of both handles, hence DoNotTransfer; the returned
			// container is handed back to Java as a new local reference.
			var __this = global::Java.Lang.Object.GetObject<IMp4Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<Movie> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle ((IJavaObject) __this.Build (p0));
			return __ret;
		}

		IntPtr id_build_Lcom_googlecode_mp4parser_authoring_Movie_;

		public unsafe global::Com.Coremedia.Iso.Boxes.IContainer Build (Movie p0)
		{
			// Cached after the first lookup; a null movie reaches Java as a null reference.
			if (id_build_Lcom_googlecode_mp4parser_authoring_Movie_ == IntPtr.Zero)
				id_build_Lcom_googlecode_mp4parser_authoring_Movie_ = JNIEnv.GetMethodID (class_ref, "build", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Container;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
			// The returned local reference is handed to the wrapper, which takes ownership of it.
			var __ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (JNIEnv.CallObjectMethod (Handle, id_build_Lcom_googlecode_mp4parser_authoring_Movie_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}
