/*
 * Binds the Java class com/googlecode/mp4parser/authoring/Mp4TrackImpl, a subclass of
 * AbstractTrack, to a managed peer whose overrides forward to Java. The constructor converts a
 * name, a TrackBox and any number of IsoFile fragments into JNI arguments and creates the Java
 * object. Every other member calls the Java method with the same name and signature through the
 * shared static _members table. Strings, lists and arrays that Java returns become managed values
 * built from local references the wrapper takes over. Cached delegates and n_ callbacks let Java
 * reach overrides written in managed subclasses.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Googlecode.Mp4parser.Authoring {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/Mp4TrackImpl", DoNotGenerateAcw=true)]
	public class Mp4TrackImpl : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {
		/// <summary>
		/// Handle of the Mp4TrackImpl Java class; new hides the class_ref inherited from
		/// AbstractTrack, so lookups here use this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the inherited helpers this class's member table instead of AbstractTrack's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// With ThresholdType, lets the runtime detect a managed subclass and call the Java
			// implementation non-virtually, so a base call from an override does not recurse.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java track; transfer decides whether the wrapper owns the reference.
		/// </summary>
		protected Mp4TrackImpl (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/coremedia/iso/boxes/TrackBox;[Lcom/coremedia/iso/IsoFile;)V", "")]
		public unsafe Mp4TrackImpl (string name, global::Com.Coremedia.Iso.Boxes.TrackBox trackBox, params global::Com.Coremedia.Iso.IsoFile[] fragments) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, as during activation from
			// Java, so no second instance is built.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The name becomes a new Java string and the params array a new Java IsoFile array.
			// native_name is always released in finally, but native_fragments only when fragments
			// is not null.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			IntPtr native_fragments = global::Android.Runtime.JNIEnv.NewArray (fragments);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_name);
				// A null trackBox is passed to Java as a null reference.
				__args [1] = new JniArgumentValue (trackBox == null ? IntPtr.Zero : ((global::Java.Lang.Object) trackBox).Handle);
				__args [2] = new JniArgumentValue (native_fragments);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Lcom/coremedia/iso/boxes/TrackBox;[Lcom/coremedia/iso/IsoFile;)V", GetType (), __args);
				// SetHandle takes over the local reference from StartCreateInstance before
				// FinishCreateInstance runs with the same three arguments.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Lcom/coremedia/iso/boxes/TrackBox;[Lcom/coremedia/iso/IsoFile;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				if (fragments != null) {
					// Copies the Java array's elements back into fragments after construction,
					// then frees the array reference.
					global::Android.Runtime.JNIEnv.CopyArray (native_fragments, fragments);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_fragments);
				}
				// Keeps trackBox and the fragments array reachable until Java has finished using
				// their handles.
				global::System.GC.KeepAlive (trackBox);
				global::System.GC.KeepAlive (fragments);
			}
		}

		static Delegate cb_getHandler;
#pragma warning disable 0169
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_getHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Handler string is sent back to Java as a new Java string.
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		public override unsafe string Handler {
			[global::Android.Runtime.Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get  {
				const string __id = "getHandler.()Ljava/lang/String;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString reads the returned java.lang.String into a managed string and
					// takes over the local reference.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		}

		static Delegate cb_getSampleDescriptionBox;
#pragma warning disable 0169
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed SampleDescriptionBox to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[global::Android.Runtime.Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get  {
				const string __id = "getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject wraps the returned box and owns its local reference; a null result
					// stays null.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		}

		static Delegate cb_getSamples;
#pragma warning disable 0169
		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSamples);
			return cb_getSamples;
		}

		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Samples list is converted into a new Java List local reference for the
			// Java caller.
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[global::Android.Runtime.Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get  {
				const string __id = "getSamples.()Ljava/util/List;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The returned Java list is wrapped as an IList of ISample, and the wrapper
					// takes its local reference.
					return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		}

		static Delegate cb_getTrackMetaData;
#pragma warning disable 0169
		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed TrackMetaData, which may come from an override, to Java as a new
			// local reference.
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[global::Android.Runtime.Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get  {
				const string __id = "getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;";
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the Java TrackMetaData and takes ownership of the returned local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java call to close lands here and runs Close, which may be overridden in a managed
			// subclass.
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				// Forwards to Java close with no arguments and no result.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate cb_getSampleDurations;
#pragma warning disable 0169
		static Delegate GetGetSampleDurationsHandler ()
		{
			if (cb_getSampleDurations == null)
				cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDurations);
			return cb_getSampleDurations;
		}

		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Mp4TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed long[] into a new Java long array, which is returned to the
			// caller.
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Mp4TrackImpl']/method[@name='getSampleDurations' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override unsafe long[] GetSampleDurations ()
		{
			const string __id = "getSampleDurations.()[J";
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray copies the Java long[] into a new managed array of element type long
				// and takes over the local reference; the cast is needed because GetArray is
				// declared to return Array.
				return (long[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
		}
	}

		/// <summary>
		/// Built once for this type from the Java class path and typeof(Mp4TrackImpl); all members
		/// above use it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/googlecode/mp4parser/authoring/Mp4TrackImpl", typeof (Mp4TrackImpl));
	}
}
#pragma warning restore 1591
