/*
 * Wraps the Java class com/googlecode/mp4parser/authoring/Movie as a managed peer and forwards its
 * properties and methods through JNI, naming each Java method by name and signature. The static
 * _members table resolves the Java class once and is shared by all instances. Each call packs its
 * arguments into a stack-allocated JniArgumentValue array, invokes Java, and wraps any returned
 * local reference in a managed object or list that takes ownership of it. For virtual members, a
 * lazily cached delegate plus an n_ callback form the reverse path, so Java can reach an override
 * written in a managed subclass. The tracks, matrix, timescale and next track id are all read from
 * the Java object, and instances keep no managed fields beyond their handle.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Googlecode.Mp4parser.Authoring {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Movie']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/Movie", DoNotGenerateAcw=true)]
	public class Movie : global::Java.Lang.Object {
		/// <summary>
		/// Handle of the Movie Java class as resolved by _members; new hides the inherited
		/// class_ref so code in this binding gets this class rather than the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the runtime this type's own member table, so the inherited invocation helpers
			// resolve methods on the Movie Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, tells the runtime which class these bindings belong to.
			// When the instance is a managed subclass, calls can then be made non-virtually, so an
			// override that calls base reaches the Java code instead of looping back into itself.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type registered in _members, compared against the runtime type of the
			// instance.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether this wrapper
		/// takes over the reference or only borrows it.
		/// </summary>
		protected Movie (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Movie () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, for example when Java
			// created it and the runtime is activating the managed peer, so a second Java instance
			// must not be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Creation happens in three steps. An object is started for GetType(), which may
				// be a managed subclass. SetHandle binds the returned local reference to this
				// wrapper and takes ownership of it. FinishCreateInstance then completes the call
				// with the same signature.
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register (".ctor", "(Ljava/util/List;)V", "")]
		public unsafe Movie (global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ITrack> tracks) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Converts the managed list into a Java List local reference. That reference is
			// deleted in finally once the constructor returns, and tracks is kept reachable until
			// then.
			IntPtr native_tracks = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.ToLocalJniHandle (tracks);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tracks);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/List;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tracks);
				global::System.GC.KeepAlive (tracks);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getMatrix path; it is built on first request and
		/// reused on every later registration.
		/// </summary>
		static Delegate cb_getMatrix;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the Matrix getter; the runtime asks for it when it
		/// registers native methods for a managed subclass that overrides Matrix.
		/// </summary>
		static Delegate GetGetMatrixHandler ()
		{
			if (cb_getMatrix == null)
				cb_getMatrix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMatrix);
			return cb_getMatrix;
		}

		static IntPtr n_GetMatrix (IntPtr jnienv, IntPtr native__this)
		{
			// Java owns native__this, so DoNotTransfer finds or creates the managed peer without
			// taking that reference; the result goes back to Java as a new local reference.
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Matrix);
		}
#pragma warning restore 0169

		static Delegate cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_;
#pragma warning disable 0169
		static Delegate GetSetMatrix_Lcom_googlecode_mp4parser_util_Matrix_Handler ()
		{
			if (cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_ == null)
				cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMatrix_Lcom_googlecode_mp4parser_util_Matrix_);
			return cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_;
		}

		static void n_SetMatrix_Lcom_googlecode_mp4parser_util_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_matrix)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null native_matrix gives a null Matrix here, and that null is passed on to the
			// setter unchanged.
			global::Com.Googlecode.Mp4parser.Util.Matrix matrix = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (native_matrix, JniHandleOwnership.DoNotTransfer);
			__this.Matrix = matrix;
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Googlecode.Mp4parser.Util.Matrix Matrix {
			[global::Android.Runtime.Register ("getMatrix", "()Lcom/googlecode/mp4parser/util/Matrix;", "GetGetMatrixHandler")]
			get  {
				const string __id = "getMatrix.()Lcom/googlecode/mp4parser/util/Matrix;";
				try {
					// Calls Java getMatrix on this object; GetObject is given the returned local
					// reference with TransferLocalRef, so the wrapper owns it and releases it
					// later.
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
			[global::Android.Runtime.Register ("setMatrix", "(Lcom/googlecode/mp4parser/util/Matrix;)V", "GetSetMatrix_Lcom_googlecode_mp4parser_util_Matrix_Handler")]
			set  {
				const string __id = "setMatrix.(Lcom/googlecode/mp4parser/util/Matrix;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent to Java as a null reference (IntPtr.Zero).
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
					// Keeps value reachable until Java has used its handle, so the managed wrapper
					// cannot be collected in the middle of the call.
					global::System.GC.KeepAlive (value);
			}
		}
		}

		static Delegate cb_getNextTrackId;
#pragma warning disable 0169
		static Delegate GetGetNextTrackIdHandler ()
		{
			if (cb_getNextTrackId == null)
				cb_getNextTrackId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetNextTrackId);
			return cb_getNextTrackId;
		}

		static long n_GetNextTrackId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed value, possibly from an override, is returned to Java as a plain long
			// with no conversion.
			return __this.NextTrackId;
		}
#pragma warning restore 0169

		public virtual unsafe long NextTrackId {
			[global::Android.Runtime.Register ("getNextTrackId", "()J", "GetGetNextTrackIdHandler")]
			get  {
				const string __id = "getNextTrackId.()J";
				try {
					// getNextTrackId has JNI signature ()J, so the 64-bit result comes back as is;
					// the property has no setter.
					long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
			} finally {
			}
		}
		}

		static Delegate cb_getTimescale;
#pragma warning disable 0169
		static Delegate GetGetTimescaleHandler ()
		{
			if (cb_getTimescale == null)
				cb_getTimescale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimescale);
			return cb_getTimescale;
		}

		static long n_GetTimescale (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same path as NextTrackId: Java receives the managed Timescale as a raw long.
			return __this.Timescale;
		}
#pragma warning restore 0169

		public virtual unsafe long Timescale {
			[global::Android.Runtime.Register ("getTimescale", "()J", "GetGetTimescaleHandler")]
			get  {
				const string __id = "getTimescale.()J";
				try {
					// Read-only; the value is whatever Java getTimescale returns.
					long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
			} finally {
			}
		}
		}

		static Delegate cb_getTracks;
#pragma warning disable 0169
		static Delegate GetGetTracksHandler ()
		{
			if (cb_getTracks == null)
				cb_getTracks = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTracks);
			return cb_getTracks;
		}

		static IntPtr n_GetTracks (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Tracks list is turned into a new Java List local reference, which
			// becomes the return value on the Java side.
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.ToLocalJniHandle (__this.Tracks);
		}
#pragma warning restore 0169

		static Delegate cb_setTracks_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetTracks_Ljava_util_List_Handler ()
		{
			if (cb_setTracks_Ljava_util_List_ == null)
				cb_setTracks_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTracks_Ljava_util_List_);
			return cb_setTracks_Ljava_util_List_;
		}

		static void n_SetTracks_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tracks)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Java list without taking its reference, because the Java caller still owns
			// it.
			global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ITrack> tracks = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.FromJniHandle (native_tracks, JniHandleOwnership.DoNotTransfer);
			__this.Tracks = tracks;
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ITrack> Tracks {
			[global::Android.Runtime.Register ("getTracks", "()Ljava/util/List;", "GetGetTracksHandler")]
			get  {
				const string __id = "getTracks.()Ljava/util/List;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// FromJniHandle wraps the returned Java list and takes over its local
					// reference; the IList handed back is that wrapper.
					return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
			[global::Android.Runtime.Register ("setTracks", "(Ljava/util/List;)V", "GetSetTracks_Ljava_util_List_Handler")]
			set  {
				const string __id = "setTracks.(Ljava/util/List;)V";
				// Converted to a Java List local reference before the call; in finally the
				// reference is deleted and value is kept alive until setTracks has returned.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
			}
		}
		}

		/// <summary>
		/// Cached delegate for Java calls to addTrack, created once by the handler below.
		/// </summary>
		static Delegate cb_addTrack_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
		static Delegate GetAddTrack_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			if (cb_addTrack_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_addTrack_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddTrack_Lcom_googlecode_mp4parser_authoring_Track_);
			return cb_addTrack_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		static void n_AddTrack_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_nuTrack)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Authoring.ITrack nuTrack = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_nuTrack, JniHandleOwnership.DoNotTransfer);
			// Passes the track Java supplied to AddTrack, which may be a managed override.
			__this.AddTrack (nuTrack);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Movie']/method[@name='addTrack' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track']]"
		[global::Android.Runtime.Register ("addTrack", "(Lcom/googlecode/mp4parser/authoring/Track;)V", "GetAddTrack_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		public virtual unsafe void AddTrack (global::Com.Googlecode.Mp4parser.Authoring.ITrack nuTrack)
		{
			const string __id = "addTrack.(Lcom/googlecode/mp4parser/authoring/Track;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Follows the Matrix setter's rule: a null track reaches Java as a null reference,
				// and nuTrack stays alive until the call ends.
				__args [0] = new JniArgumentValue (nuTrack == null ? IntPtr.Zero : ((global::Java.Lang.Object) nuTrack).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (nuTrack);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Movie']/method[@name='gcd' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register ("gcd", "(JJ)J", "")]
		public static unsafe long Gcd (long a, long b)
		{
			const string __id = "gcd.(JJ)J";
			try {
				// Being static, Gcd has no callback pair. a and b are passed in that order as JNI
				// longs (signature (JJ)J), and Java's long result is returned unchanged.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (a);
				__args [1] = new JniArgumentValue (b);
				long __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate cb_getTrackByTrackId_J;
#pragma warning disable 0169
		static Delegate GetGetTrackByTrackId_JHandler ()
		{
			if (cb_getTrackByTrackId_J == null)
				cb_getTrackByTrackId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_L) n_GetTrackByTrackId_J);
			return cb_getTrackByTrackId_J;
		}

		static IntPtr n_GetTrackByTrackId_J (IntPtr jnienv, IntPtr native__this, long trackId)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The track found by GetTrackByTrackId, which may be a managed override, is returned
			// to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetTrackByTrackId (trackId));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Movie']/method[@name='getTrackByTrackId' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("getTrackByTrackId", "(J)Lcom/googlecode/mp4parser/authoring/Track;", "GetGetTrackByTrackId_JHandler")]
		public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.ITrack GetTrackByTrackId (long trackId)
		{
			const string __id = "getTrackByTrackId.(J)Lcom/googlecode/mp4parser/authoring/Track;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// trackId goes to Java as a long. GetObject wraps the returned track and takes its
				// local reference, giving null when Java returns null.
				__args [0] = new JniArgumentValue (trackId);
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
		}
	}

		/// <summary>
		/// Built once per type from the Java class path and the managed type; every accessor,
		/// constructor and invocation in this class goes through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/googlecode/mp4parser/authoring/Movie", typeof (Movie));
	}
}
#pragma warning restore 1591
