/*
 * Exposes a Java DTS track class to C# through JNI. The constructors create the Java object from a
 * data source and an optional language string. Each property or method then forwards to the
 * matching Java method, looked up by name and signature through the shared static _members table.
 * The static n_ methods handle the reverse direction: when Java calls getHandler, getSamples and
 * the rest on an object with a managed peer, they find that peer and return its result as a JNI
 * reference. The Get...Handler methods create and cache the delegates for those callbacks.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='DTSTrackImpl']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/DTSTrackImpl", DoNotGenerateAcw=true)]
	public class DTSTrackImpl : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack
	{
		/// <summary>
		/// Hides the base class's class_ref and returns the JNI class handle held by this type's
		/// own _members, not the base type's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's member table, so calls made through the base resolve
		/// against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this reports this class's Java class and managed type. The
		/// base class uses them to tell an instance of exactly this type from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer states whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected DTSTrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='DTSTrackImpl']/constructor[@name='DTSTrackImpl' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.DataSource']]"
		[Register (".ctor", "(Lcom/googlecode/mp4parser/DataSource;)V", "")]
		public unsafe DTSTrackImpl (global::Com.Googlecode.Mp4parser.IDataSource dataSource) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, for example one set by a
			// subclass or by the runtime. Returning here stops a second Java object from being
			// created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null dataSource is passed to Java as a null reference. Any other value must be
				// a Java.Lang.Object, or the cast throws InvalidCastException before Java is
				// called.
				__args [0] = new global::Java.Interop.JniArgumentValue (dataSource == null ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
				// Passes the runtime type, so a managed subclass is built with its own Java class.
				// The signature string picks the one-argument Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", this.GetType (), __args);
				// Takes ownership of the returned local reference before FinishCreateInstance
				// runs, because that call needs this instance to already hold its handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", this, __args);
			} finally {
				// Keeps the managed dataSource reachable until the Java call has used its handle,
				// even if construction throws.
				global::System.GC.KeepAlive (dataSource);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='DTSTrackImpl']/constructor[@name='DTSTrackImpl' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.DataSource'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/googlecode/mp4parser/DataSource;Ljava/lang/String;)V", "")]
		public unsafe DTSTrackImpl (global::Com.Googlecode.Mp4parser.IDataSource dataSource, string? lang) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Creates a JNI local string for lang. The finally block deletes it after the
			// constructor call.
			global::System.IntPtr native_lang = global::Android.Runtime.JNIEnv.NewString (lang);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (dataSource == null ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_lang);
				// Same two-step creation as the one-argument constructor, using the (DataSource,
				// String) signature so Java selects the overload that takes a language.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;Ljava/lang/String;)V", this, __args);
			} finally {
				// Local references are freed here, after the Java constructor has copied what it
				// needs, on both success and exception.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_lang);
				global::System.GC.KeepAlive (dataSource);
			}
		}

		/// <summary>
		/// Caches the callback delegate so it is created at most once for the whole process.
		/// </summary>
		static Delegate? cb_getHandler;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Handler names this method. The runtime calls it to get the
		/// delegate it binds to Java's getHandler when Java code needs to call into a managed
		/// override.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_getHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			// Java hands over a reference it still owns, so DoNotTransfer is used. The existing
			// managed peer is returned instead of a new wrapper being built.
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DTSTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DTSTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the managed Handler, so an override in a subclass is honoured, and returns it
			// to Java as a new JNI string.
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='DTSTrackImpl']/method[@name='getHandler' and count(parameter)=0]"
		public override unsafe string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				try {
					// The key "getHandler.()Ljava/lang/String;" is the method name joined to its
					// JNI signature. Virtual dispatch means a Java subclass's override runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHandler.()Ljava/lang/String;", this, null);
					// TransferLocalRef makes the conversion free the returned local reference once
					// the managed string has been built.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate? cb_getSampleDescriptionBox;
#pragma warning disable 0169
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DTSTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DTSTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed box to a local JNI reference, which Java then owns as the
			// callback's return value.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='DTSTrackImpl']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", this, null);
					// Returns the managed wrapper for the Java box. The wrapper takes over the
					// local reference returned by the call.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate? cb_getSamples;
#pragma warning disable 0169
		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSamples);
			return cb_getSamples;
		}

		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DTSTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DTSTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed IList of samples into a java.util.List reference for the Java
			// caller.
			return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='DTSTrackImpl']/method[@name='getSamples' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSamples.()Ljava/util/List;", this, null);
					// The Java signature only promises a java.util.List. JavaList gives it back as
					// IList<ISample> and takes ownership of the reference.
					return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate? cb_getTrackMetaData;
#pragma warning disable 0169
		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DTSTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DTSTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the track metadata of the managed peer, which may be a subclass override, as
			// a JNI reference.
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='DTSTrackImpl']/method[@name='getTrackMetaData' and count(parameter)=0]"
		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate? cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DTSTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DTSTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Routes a Java-side close call to the managed Close, which may be overridden.
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='DTSTrackImpl']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			try {
				// Calls the Java close method. Any Java exception it raises comes back through
				// this call.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_getSampleDurations;
#pragma warning disable 0169
		static Delegate GetGetSampleDurationsHandler ()
		{
			if (cb_getSampleDurations == null)
				cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDurations);
			return cb_getSampleDurations;
		}

		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DTSTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DTSTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed long[] into a new Java long array for the caller.
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='DTSTrackImpl']/method[@name='getSampleDurations' and count(parameter)=0]"
		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override unsafe long[] GetSampleDurations ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDurations.()[J", this, null);
				// The signature "()[J" means the Java method returns a long array. GetArray
				// converts it to long[] and frees the local reference.
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		/// <summary>
		/// Ties this managed type to its JNI class name. Every member above resolves Java methods
		/// and the class handle through this instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/DTSTrackImpl", typeof (global::Com.Googlecode.Mp4parser.Authoring.Tracks.DTSTrackImpl));
	}
}
