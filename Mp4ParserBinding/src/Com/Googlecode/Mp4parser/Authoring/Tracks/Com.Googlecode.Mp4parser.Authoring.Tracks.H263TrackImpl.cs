/*
 * Exposes a Java track class to .NET as a managed peer: each member reaches the Java object
 * through the static _members table, using a string that joins the JNI method name and signature,
 * and results are wrapped or converted on return. Calls run both ways. Managed reads of Handler,
 * SampleDescriptionBox and Samples invoke the Java getters. The n_ callbacks let Java reach a
 * managed subclass's overrides; the Get…Handler methods named in each Register attribute hand them
 * out as cached delegates. The public constructor must create and attach the Java object before
 * any member is used, and Main, Main1 and Main2 forward a string array to static Java methods.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {
	/// <summary>
	/// Maps this type to the Java class named in the attribute; DoNotGenerateAcw marks it as
	/// binding an existing Java class, so no Java-side wrapper class is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/H263TrackImpl", DoNotGenerateAcw=true)]
	public class H263TrackImpl : global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack {

		/// <summary>
		/// Connector delegates, built on first request by the matching Get…Handler method and
		/// reused for every later request.
		/// </summary>
		static Delegate? cb_getHandler;
		static Delegate? cb_getSampleDescriptionBox;
		static Delegate? cb_getSamples;
		/// <summary>
		/// Hides the base class_ref so JNI lookups made through this type resolve against this Java
		/// class rather than the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's member table so base-class plumbing dispatches through this class's
		/// Java methods.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, names the Java class and managed type at which this
		/// binding's methods are declared.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer takes over the JNI
		/// reference or leaves it with the caller.
		/// </summary>
		protected H263TrackImpl (System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/googlecode/mp4parser/DataSource;)V", "")]
		public unsafe H263TrackImpl (global::Com.Googlecode.Mp4parser.IDataSource dataSource)
			: base (
				IntPtr.Zero,
				JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes no handle, so Handle is normally zero here; if a Java object is
			// already attached, creation is skipped and the instance stays bound to that object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null dataSource reaches Java as a null reference; otherwise its peer handle is
				// passed.
				__args [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
				// GetType() rather than the declared type is passed so a managed subclass is
				// created as its own Java type. SetHandle adopts the local reference and must run
				// before FinishCreateInstance, which works through this instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", this, __args);
			} finally {
				// Keeps dataSource reachable until the JNI calls that used its raw handle have
				// returned.
				GC.KeepAlive (dataSource);
			}
		}

		/// <summary>
		/// Named as the connector in the Register attribute on Handler; the runtime calls it to
		/// obtain the native entry point for getHandler.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_getHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			// Java keeps ownership of native__this, so the lookup uses DoNotTransfer and only
			// finds or wraps the managed peer.
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.H263TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H263TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the possibly overridden managed Handler and returns a new local Java string to
			// the JNI caller.
			return JNIEnv.NewString (__this.Handler);
		}

		public override unsafe string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				try {
					// _members picks virtual or non-virtual dispatch, so a managed override that
					// reads base.Handler reaches the Java getter instead of looping back into
					// itself; GetString consumes the returned local reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHandler.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.H263TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H263TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a local reference to the Java object behind the managed box.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}

		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox? SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSamples);
			return cb_getSamples;
		}

		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.H263TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H263TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed IList into a Java list reference for the Java caller.
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}

		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSamples.()Ljava/util/List;", this, null);
					// FromJniHandle takes over the returned local reference and exposes the Java
					// list through IList.
					return global::Android.Runtime.JavaList<Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		[global::Android.Runtime.RegisterAttribute ("main", "([Ljava/lang/String;)V", "")]
		public static unsafe void Main (string[] args)
		{
			// Builds a Java String[] from args before the static call.
			IntPtr native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod ("main.([Ljava/lang/String;)V", __args);
			} finally {
				// When args is not null, elements are copied back so changes the Java method made
				// to the array become visible, then the local array reference is freed.
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				GC.KeepAlive (args);
			}
		}

		/// <summary>
		/// Same marshaling as Main, aimed at the static Java method main1.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("main1", "([Ljava/lang/String;)V", "")]
		public static unsafe void Main1 (string[] args)
		{
			IntPtr native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod ("main1.([Ljava/lang/String;)V", __args);
			} finally {
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				GC.KeepAlive (args);
			}
		}

		/// <summary>
		/// Same marshaling as Main, aimed at the static Java method main2.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("main2", "([Ljava/lang/String;)V", "")]
		public static unsafe void Main2 (string[] args)
		{
			IntPtr native_args = JNIEnv.NewArray (args);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_args);
				_members.StaticMethods.InvokeVoidMethod ("main2.([Ljava/lang/String;)V", __args);
			} finally {
				if (args != null) {
					JNIEnv.CopyArray (native_args, args);
					JNIEnv.DeleteLocalRef (native_args);
				}
				GC.KeepAlive (args);
			}
		}

		/// <summary>
		/// JNI member table keyed by the Java class name; the constructor, properties and static
		/// methods resolve their Java methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/H263TrackImpl", typeof (H263TrackImpl));
	}
}
