/*
 * Managed peer of a Java fragmenter class that is built from a fixed map of tracks to sample
 * number arrays. The public constructor turns the dictionary into a Java map, creates the Java
 * instance from it and binds the new handle to this object. SampleNumbers then forwards each query
 * to that Java instance and copies the result back. A managed subclass that overrides
 * SampleNumbers can be reached from Java through the registered handler and its static callback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Builder
{
	[Register ("com/googlecode/mp4parser/authoring/builder/StaticFragmentIntersectionFinderImpl", DoNotGenerateAcw = true)]
	public class StaticFragmentIntersectionFinderImpl : global::Java.Lang.Object, IFragmenter
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/builder/StaticFragmentIntersectionFinderImpl", typeof (StaticFragmentIntersectionFinderImpl));

		internal static IntPtr class_ref {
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java instance that already exists instead of creating a new one.
		/// </summary>
		protected StaticFragmentIntersectionFinderImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/util/Map;)V", "")]
		public unsafe StaticFragmentIntersectionFinderImpl (IDictionary<ITrack, long[]> sampleNumbers) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/util/Map;)V";

			// A non-zero handle means a Java object is already bound to this wrapper, so no second
			// Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// The map is a local reference built from the dictionary's entries; it is freed in
			// finally whether or not construction throws.
			IntPtr native_sampleNumbers = JavaDictionary<ITrack, long[]>.ToLocalJniHandle (sampleNumbers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sampleNumbers);
				// The Java object is created first, this wrapper takes over its local reference
				// through SetHandle, and only then is construction finished, so the wrapper is
				// already bound when FinishCreateInstance runs.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_sampleNumbers);
				// Keeps the dictionary reachable until the Java constructor has returned.
				GC.KeepAlive (sampleNumbers);
			}
		}

		static Delegate cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;

		static Delegate GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			// The delegate is made on first use and cached for later lookups.
			if (cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((Delegate) new global::_JniMarshal_PPL_L (n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_));
			return cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		static IntPtr n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track)
		{
			// Handles come from the Java caller and are not owned here; the managed result is
			// copied into a new Java long array for the return value.
			var __this = global::Java.Lang.Object.GetObject<StaticFragmentIntersectionFinderImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var track = global::Java.Lang.Object.GetObject<ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.NewArray (__this.SampleNumbers (track));
			return __ret;
		}

		[Register ("sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;)[J", "GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		public virtual unsafe long[] SampleNumbers (ITrack track)
		{
			const string __id = "sampleNumbers.(Lcom/googlecode/mp4parser/authoring/Track;)[J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null track becomes a null Java reference; KeepAlive in finally keeps the track
				// wrapper, and so its handle, alive until the call returns.
				__args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Ownership of the returned local reference passes to the conversion, which copies
				// it into a managed long[].
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
				GC.KeepAlive (track);
			}
		}
	}
}
