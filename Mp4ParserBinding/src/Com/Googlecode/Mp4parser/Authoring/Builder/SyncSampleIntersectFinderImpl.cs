/*
 * Managed peer of a Java fragmenter class that is built from a movie, a reference track and a
 * minimum fragment duration in seconds. The constructor creates the Java instance with those
 * values and binds its handle to this object. SampleNumbers and GetCommonIndices forward to Java
 * methods of that instance, while GetSyncSamplesTimestamps is a static Java call that needs no
 * instance. Each overridable method also has a registered handler and static callback, so Java can
 * reach a managed override. Arrays passed to GetCommonIndices are copied to Java before the call
 * and back afterwards, in both directions, so changes made to them on either side stay visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Builder
{
	[Register ("com/googlecode/mp4parser/authoring/builder/SyncSampleIntersectFinderImpl", DoNotGenerateAcw = true)]
	public class SyncSampleIntersectFinderImpl : global::Java.Lang.Object, IFragmenter
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/builder/SyncSampleIntersectFinderImpl", typeof (SyncSampleIntersectFinderImpl));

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
		/// Wraps a Java instance that already exists, without creating one.
		/// </summary>
		protected SyncSampleIntersectFinderImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;I)V", "")]
		public unsafe SyncSampleIntersectFinderImpl (Movie movie, ITrack referenceTrack, int minFragmentDurationSeconds) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;I)V";

			// If a Java object is already bound, construction stops here so no second Java
			// instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// Null movie or track arguments are sent as null Java references; the integer duration
			// is passed by value.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : movie.Handle);
				__args [1] = new JniArgumentValue ((referenceTrack == null) ? IntPtr.Zero : ((global::Java.Lang.Object) referenceTrack).Handle);
				__args [2] = new JniArgumentValue (minFragmentDurationSeconds);
				// The Java object is created, its local reference is handed to this wrapper, and
				// construction is then finished; SetHandle must come between the two so the
				// wrapper is bound first.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Both wrappers stay reachable until the Java constructor returns, so their
				// handles remain valid during the call.
				GC.KeepAlive (movie);
				GC.KeepAlive (referenceTrack);
			}
		}

		static Delegate cb_getCommonIndices_arrayJarrayJJarrayarrayJ;

		static Delegate GetGetCommonIndices_arrayJarrayJJarrayarrayJHandler ()
		{
			// Built once and stored in the static field for reuse.
			if (cb_getCommonIndices_arrayJarrayJJarrayarrayJ == null)
				cb_getCommonIndices_arrayJarrayJJarrayarrayJ = JNINativeWrapper.CreateDelegate ((Delegate) new global::_JniMarshal_PPLLJL_L (n_GetCommonIndices_arrayJarrayJJarrayarrayJ));
			return cb_getCommonIndices_arrayJarrayJJarrayarrayJ;
		}

		static IntPtr n_GetCommonIndices_arrayJarrayJJarrayarrayJ (IntPtr jnienv, IntPtr native__this, IntPtr native_syncSamples, IntPtr native_syncSampleTimes, long timeScale, IntPtr native_otherTracksTimes)
		{
			// The three arrays arrive as Java handles owned by the caller and are copied into
			// managed arrays, DoNotTransfer leaving the handles with Java.
			var __this = global::Java.Lang.Object.GetObject<SyncSampleIntersectFinderImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var syncSamples = (long[]) JNIEnv.GetArray (native_syncSamples, JniHandleOwnership.DoNotTransfer, typeof (long));
			var syncSampleTimes = (long[]) JNIEnv.GetArray (native_syncSampleTimes, JniHandleOwnership.DoNotTransfer, typeof (long));
			var otherTracksTimes = (long[][]) JNIEnv.GetArray (native_otherTracksTimes, JniHandleOwnership.DoNotTransfer, typeof (long[]));
			// After the managed method runs, any changes it made to the argument arrays are copied
			// back into the caller's Java arrays; null arrays are skipped.
			IntPtr __ret = JNIEnv.NewArray (__this.GetCommonIndices (syncSamples, syncSampleTimes, timeScale, otherTracksTimes));
			if (syncSamples != null)
				JNIEnv.CopyArray (syncSamples, native_syncSamples);
			if (syncSampleTimes != null)
				JNIEnv.CopyArray (syncSampleTimes, native_syncSampleTimes);
			if (otherTracksTimes != null)
				JNIEnv.CopyArray<long[]> (otherTracksTimes, native_otherTracksTimes);
			return __ret;
		}

		[Register ("getCommonIndices", "([J[JJ[[J)[J", "GetGetCommonIndices_arrayJarrayJJarrayarrayJHandler")]
		public virtual unsafe long[] GetCommonIndices (long[] syncSamples, long[] syncSampleTimes, long timeScale, params long[][] otherTracksTimes)
		{
			const string __id = "getCommonIndices.([J[JJ[[J)[J";
			// Each array is copied into a new Java array before the call, so Java works on copies,
			// not on the managed memory.
			IntPtr native_syncSamples = JNIEnv.NewArray (syncSamples);
			IntPtr native_syncSampleTimes = JNIEnv.NewArray (syncSampleTimes);
			IntPtr native_otherTracksTimes = JNIEnv.NewArray<long[]> (otherTracksTimes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_syncSamples);
				__args [1] = new JniArgumentValue (native_syncSampleTimes);
				__args [2] = new JniArgumentValue (timeScale);
				__args [3] = new JniArgumentValue (native_otherTracksTimes);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result array's local reference is transferred to the conversion, which
				// copies it into a managed long[].
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
				// Runs even when the Java call throws: changes Java made to each argument array
				// are copied back into the managed array before its local reference is freed; null
				// arguments have nothing to copy or free.
				if (syncSamples != null) {
					JNIEnv.CopyArray (native_syncSamples, syncSamples);
					JNIEnv.DeleteLocalRef (native_syncSamples);
				}
				if (syncSampleTimes != null) {
					JNIEnv.CopyArray (native_syncSampleTimes, syncSampleTimes);
					JNIEnv.DeleteLocalRef (native_syncSampleTimes);
				}
				if (otherTracksTimes != null) {
					JNIEnv.CopyArray<long[]> (native_otherTracksTimes, otherTracksTimes);
					JNIEnv.DeleteLocalRef (native_otherTracksTimes);
				}
				GC.KeepAlive (syncSamples);
				GC.KeepAlive (syncSampleTimes);
				GC.KeepAlive (otherTracksTimes);
			}
		}

		[Register ("getSyncSamplesTimestamps", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Ljava/util/List;", "")]
		public static unsafe IList<long[]> GetSyncSamplesTimestamps (Movie movie, ITrack track)
		{
			const string __id = "getSyncSamplesTimestamps.(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : movie.Handle);
				__args [1] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				// Static Java method, so no instance handle is sent; null arguments become null
				// Java references.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned Java list is wrapped as an IList of long arrays, and the wrapper
				// takes ownership of the local reference.
				return JavaList<long[]>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (movie);
				GC.KeepAlive (track);
			}
		}

		static Delegate cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;

		static Delegate GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			// The delegate is created lazily and cached for every later request.
			if (cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((Delegate) new global::_JniMarshal_PPL_L (n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_));
			return cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		static IntPtr n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track)
		{
			// Java keeps ownership of both handles; the managed result goes back to Java as a new
			// long array.
			var __this = global::Java.Lang.Object.GetObject<SyncSampleIntersectFinderImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
				// A null track is passed as a null Java reference, and KeepAlive keeps the track
				// wrapper alive until Java returns.
				__args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned Java array is copied into a managed long[], and its local reference
				// is released by the transfer.
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
				GC.KeepAlive (track);
			}
		}
	}
}
