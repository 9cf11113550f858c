/*
 * Exposes the Java AACTrackImpl track to .NET, forwarding each property, method and the static
 * samplingFrequencyIndexMap field through JNI via the shared _members table, where every member is
 * looked up by a name-and-signature string. Calls in the other direction come through the static
 * n_ methods: Java invokes them for managed subclasses that override a member, they resolve the
 * managed peer and call its override, then return a new local reference. The Get...Handler methods
 * lazily build and cache those callbacks in static delegate fields. A constructor only creates a
 * Java object when no handle is bound yet.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AACTrackImpl']"
	[Register ("com/googlecode/mp4parser/authoring/tracks/AACTrackImpl", DoNotGenerateAcw=true)]
	public class AACTrackImpl : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AACTrackImpl']/field[@name='samplingFrequencyIndexMap']"
		[Register ("samplingFrequencyIndexMap")]
		public static global::System.Collections.IDictionary SamplingFrequencyIndexMap {
			// Each read fetches the Java static Map and wraps it as an IDictionary;
			// TransferLocalRef hands the local reference returned by GetObjectValue to the
			// wrapper, so it is not released here.
			get {
				return JavaDictionary.FromJniHandle (_members.StaticFields.GetObjectValue ("samplingFrequencyIndexMap.Ljava/util/Map;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// The managed dictionary is converted to a Java local reference that only this
				// call needs; the finally block deletes it even if SetValue throws, while the Java
				// field keeps its own reference to the object.
				var __parameterHandle = JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue ("samplingFrequencyIndexMap.Ljava/util/Map;", new JniObjectReference (__parameterHandle));
				} finally {
					 JNIEnv.DeleteLocalRef (__parameterHandle);
				}
			}
		}
		/// <summary>
		/// Single per-class cache of the Java class and its member IDs, keyed by the Java class
		/// name; every field access, constructor and method call in this type resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/AACTrackImpl", typeof (AACTrackImpl));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same peer type that ThresholdClass
		/// returns.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't apply to JNI")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT can't apply to JNI")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override JniPeerMembers JniPeerMembers {
			// Returning this class's own table makes base-class plumbing resolve members against
			// AACTrackImpl rather than AbstractTrack.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't apply to JNI")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT can't apply to JNI")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Java class handle the runtime pairs with ThresholdType to identify which class this
			// peer binds.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't apply to JNI")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT can't apply to JNI")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Managed type registered with _members, here typeof(AACTrackImpl).
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Callback delegates for the six members Java can call back into; each stays null until
		/// its Get...Handler method is first called, then that same instance is reused.
		/// </summary>
		static Delegate cb_getHandler;
		static Delegate cb_getSampleDescriptionBox;
		static Delegate cb_getSamples;
		static Delegate cb_getTrackMetaData;
		static Delegate cb_close;
		static Delegate cb_getSampleDurations;
		/// <summary>
		/// Used to wrap an existing Java object; transfer says whether this peer takes over, copies
		/// or only borrows the given reference.
		/// </summary>
		protected AACTrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AACTrackImpl']/constructor[@name='AACTrackImpl' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.DataSource']]"
		[Register (".ctor", "(Lcom/googlecode/mp4parser/DataSource;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't apply to JNI")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT can't apply to JNI")]
		public unsafe AACTrackImpl (global::Com.Googlecode.Mp4parser.IDataSource dataSource) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java instance is already bound to this peer, so the
			// constructor returns rather than creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One slot for the single Java argument; a null dataSource is passed as a null
				// Java reference, and otherwise the cast requires the implementation to be a
				// Java.Lang.Object.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
				// GetType() rather than typeof(AACTrackImpl) lets a managed subclass be
				// instantiated as its own Java class; the handle is bound to this peer between the
				// start and finish steps.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", this, __args);
			} finally {
				// Keeps dataSource reachable until the Java constructor has finished using its
				// handle, so it cannot be collected mid-call.
				global::System.GC.KeepAlive (dataSource);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AACTrackImpl']/constructor[@name='AACTrackImpl' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.DataSource'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/googlecode/mp4parser/DataSource;Ljava/lang/String;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't apply to JNI")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT can't apply to JNI")]
		public unsafe AACTrackImpl (global::Com.Googlecode.Mp4parser.IDataSource dataSource, string lang) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Creates a Java string local reference for lang; it must be released, which the
			// finally block does after construction succeeds or throws.
			IntPtr native_lang = JNIEnv.NewString (lang);
			try {
				// Two argument slots in constructor-signature order: the data source first, then
				// the language string.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
				__args [1] = new JniArgumentValue (native_lang);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_lang);
				// Same reachability guard as the one-argument constructor, kept until after the
				// local reference is deleted.
				global::System.GC.KeepAlive (dataSource);
			}
		}

		/// <summary>
		/// Named in the Register attribute on Handler so the runtime can fetch this callback; first
		/// call creates the delegate, later calls return the cached one.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_getHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			// native__this is a reference owned by the Java caller, so DoNotTransfer looks up the
			// managed peer without taking or freeing it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AACTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed Handler, possibly a subclass override, and returns it as a new
			// Java string local reference for the caller.
			return JNIEnv.NewString (__this.Handler);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't apply to JNI")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT can't apply to JNI")]
		public override unsafe string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				try {
					// No arguments are passed; the virtual invoke means a Java-side override of
					// getHandler is honored.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHandler.()Ljava/lang/String;", this, null);
					// GetString converts the returned Java string and, with TransferLocalRef,
					// releases its local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AACTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed box back to a Java local reference that Java receives as the
			// method result.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't apply to JNI")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT can't apply to JNI")]
		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", this, null);
					// Wraps or reuses the managed peer for the returned Java object and takes over
					// the local reference.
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
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AACTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed sample list, which may be a plain .NET list from an override,
			// into a Java List local reference.
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't apply to JNI")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT can't apply to JNI")]
		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSamples.()Ljava/util/List;", this, null);
					// Wraps the returned Java List as an IList<ISample>.
					return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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

		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AACTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns the managed metadata object to Java as a local reference.
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't apply to JNI")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT can't apply to JNI")]
		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", this, null);
					// Resolves the managed peer for the Java TrackMetaData and takes over its
					// local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AACTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Lets Java's close() reach a managed override; nothing is returned because the JNI
			// signature is void.
			__this.Close ();
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't apply to JNI")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT can't apply to JNI")]
		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			try {
				// Forwards to the Java close() with no arguments; any Java exception it throws
				// propagates out of this call.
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

		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.AACTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the managed long[] into a new Java long array; for example a result of {1024,
			// 1024} reaches Java as a two-element long array.
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AACTrackImpl']/method[@name='getSampleDurations' and count(parameter)=0]"
		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "trimming doesn't apply to JNI")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "AOT can't apply to JNI")]
		public override unsafe long[] GetSampleDurations ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDurations.()[J", this, null);
				// The ()[J descriptor means no arguments and a long-array result; GetArray copies
				// it element by element into a managed long[] and releases the Java reference.
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

	}
}
