/*
 * Presents a Java track class as a managed peer derived from AbstractTrack. Two constructors
 * create the Java object from a data source, one also taking a language string, and later calls go
 * through the static _members table using keys that join the JNI method name and signature.
 * Handler, SampleDescriptionBox, Samples, TrackMetaData, Close and GetSampleDurations each invoke
 * the Java method of the same name. The static n_ callbacks let Java reach managed overrides; the
 * Get…Handler methods named in each Register attribute expose them as lazily cached delegates.
 * Close only forwards to the Java close method.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {
	/// <summary>
	/// Maps this type to the named Java class; DoNotGenerateAcw marks it as binding an existing
	/// Java class rather than one needing a Java-side wrapper.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/MP3TrackImpl", DoNotGenerateAcw=true)]
	public class MP3TrackImpl : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {

		/// <summary>
		/// One connector delegate per overridable Java method, each created on first request by its
		/// Get…Handler method and then reused.
		/// </summary>
		static Delegate? cb_getHandler;
		static Delegate? cb_getSampleDescriptionBox;
		static Delegate? cb_getSamples;
		static Delegate? cb_getTrackMetaData;
		static Delegate? cb_close;
		static Delegate? cb_getSampleDurations;
		/// <summary>
		/// Hides the base class_ref so lookups made through this type resolve against this Java
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes this class's member table so inherited plumbing dispatches to this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, marks the Java class and managed type that declare this binding's
		/// methods.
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
		/// Wraps an existing Java object; transfer decides whether this peer owns the JNI
		/// reference.
		/// </summary>
		protected MP3TrackImpl (System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/googlecode/mp4parser/DataSource;)V", "")]
		public unsafe MP3TrackImpl (global::Com.Googlecode.Mp4parser.IDataSource? channel)
			: base (
				IntPtr.Zero,
				JniHandleOwnership.DoNotTransfer)
		{
			// A handle already attached means a Java object is bound to this instance, so no
			// second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null channel is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((channel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) channel).Handle);
				// Passing GetType() lets a managed subclass be created as its own Java type;
				// SetHandle must adopt the reference before FinishCreateInstance, which runs
				// through this instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", this, __args);
			} finally {
				// Keeps channel alive until the JNI calls that used its handle are done.
				GC.KeepAlive (channel);
			}
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/googlecode/mp4parser/DataSource;Ljava/lang/String;)V", "")]
		public unsafe MP3TrackImpl (global::Com.Googlecode.Mp4parser.IDataSource dataSource, string lang)
			: base (
				IntPtr.Zero,
				JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The Java string is a local reference that this constructor owns, so it is released
			// in the finally block whether creation succeeds or throws.
			IntPtr native_lang = JNIEnv.NewString (lang);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Arguments follow the order of the JNI signature: data source first, language
				// string second.
				__args [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
				__args [1] = new JniArgumentValue (native_lang);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the language string's local reference; dataSource is then kept reachable
				// past the JNI calls.
				JNIEnv.DeleteLocalRef (native_lang);
				GC.KeepAlive (dataSource);
			}
		}

		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_getHandler;
		}

		/// <summary>
		/// Called by Java; native__this stays owned by Java, hence DoNotTransfer when finding the
		/// managed peer.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local Java string built from the managed, possibly overridden,
			// Handler.
			return JNIEnv.NewString (__this.Handler);
		}

		public override unsafe string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				try {
					// _members chooses virtual or non-virtual dispatch, so base.Handler from a
					// managed override reaches the Java getter rather than recursing.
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
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a local reference to the Java object behind the managed box.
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
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed IList into a Java list reference for the caller.
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}

		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSamples.()Ljava/util/List;", this, null);
					// FromJniHandle takes over the local reference and presents the Java list as
					// IList.
					return global::Android.Runtime.JavaList<Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		/// <summary>
		/// Lets Java read TrackMetaData through a managed override, returning a local reference to
		/// its Java object.
		/// </summary>
		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}

		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData? TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", this, null);
					// Wraps the returned Java object, taking over its local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for close; its delegate uses the void-returning signature, unlike the other
		/// getters here.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the managed Close, which may be a subclass override.
			__this.Close ();
		}

		[global::Android.Runtime.RegisterAttribute ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			try {
				// Invokes the Java close method with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
			} finally {
			}
		}

		static Delegate GetGetSampleDurationsHandler ()
		{
			if (cb_getSampleDurations == null)
				cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDurations);
			return cb_getSampleDurations;
		}

		/// <summary>
		/// Converts the managed long[] from GetSampleDurations into a new Java long array for the
		/// JNI caller.
		/// </summary>
		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MP3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}

		[global::Android.Runtime.RegisterAttribute ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override unsafe long[] GetSampleDurations ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDurations.()[J", this, null);
				// GetArray takes over the returned Java long[] reference and converts it into a
				// managed long array.
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		/// <summary>
		/// JNI member table for the Java class; the constructors and overridden members resolve
		/// their Java methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/MP3TrackImpl", typeof (MP3TrackImpl));
	}
}
