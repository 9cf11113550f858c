/*
 * Exposes the Java class CencEncryptingTrackImpl from the mp4parser library to C# as a managed
 * peer, so managed code can build it and read its track data through JNI. Each constructor turns
 * its managed arguments into JNI handles and creates the Java instance. Each getter or method
 * looks up its Java method by a "name.signature" key in the shared _members table and turns the
 * result back into a managed value. For each member there is also a lazily cached static delegate
 * and an n_ callback, which let Java reach an override in a managed subclass. All calls share the
 * static _members table and the cb_ delegate fields; an instance's Handle must be set by a
 * constructor before any member is called.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {
	/// <summary>
	/// Binds this type to the JNI class name shown; DoNotGenerateAcw=true tells the Android build
	/// not to emit a Java callable wrapper for this type itself, because the Java class it names
	/// already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/CencEncryptingTrackImpl", DoNotGenerateAcw=true)]
	public class CencEncryptingTrackImpl : global::Java.Lang.Object {
		/// <summary>
		/// Each cb_ field caches the marshalling delegate for one overridable Java method; it is
		/// filled the first time its Get...Handler runs and reused after that.
		/// </summary>
		static Delegate cb_getCompositionTimeEntries;
		static Delegate cb_getDefaultKeyId;
		static Delegate cb_getDuration;
		static Delegate cb_getEdits;
		static Delegate cb_getHandler;
		static Delegate cb_hasSubSampleEncryption;
		static Delegate cb_getName;
		static Delegate cb_getSampleDependencies;
		static Delegate cb_getSampleDescriptionBox;
		static Delegate cb_getSampleGroups;
		static Delegate cb_getSamples;
		static Delegate cb_getSubsampleInformationBox;
		static Delegate cb_getTrackMetaData;
		static Delegate cb_close;
		static Delegate cb_getSampleDurations;
		static Delegate cb_getSyncSamples;
		static Delegate cb_isClearNal_Ljava_nio_ByteBuffer_;
		/// <summary>
		/// Raw JNI class handle taken from _members, which resolves the Java class from the
		/// registered name.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime reads this to find the JNI class and method IDs for every call this type
		/// makes.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// JNI class treated as the boundary type for this binding; it comes from the same _members
		/// lookup as class_ref, so the two always agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; with it the runtime can tell this exact type
		/// apart from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer tells the base
		/// class whether to take over, copy or leave alone the JNI reference in javaReference.
		/// </summary>
		protected CencEncryptingTrackImpl (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/constructor[@name='CencEncryptingTrackImpl' and count(parameter)=6 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.Map&lt;java.util.UUID, javax.crypto.SecretKey&gt;'] and parameter[4][@type='java.util.Map&lt;com.googlecode.mp4parser.boxes.mp4.samplegrouping.CencSampleEncryptionInformationGroupEntry, long[]&gt;'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/UUID;Ljava/util/Map;Ljava/util/Map;Ljava/lang/String;Z)V", "")]
		public unsafe CencEncryptingTrackImpl (global::Com.Googlecode.Mp4parser.Authoring.ITrack source, global::Java.Util.UUID defaultKeyId, global::System.Collections.Generic.IDictionary<global::Java.Util.UUID, global::Javax.Crypto.ISecretKey>? keys, global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.CencSampleEncryptionInformationGroupEntry, long[]>? keyRotation, string? encryptionAlgo, bool dummyIvs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer already exists for this object, for example because creation began on
			// the Java side, the constructor must not create a second one, so it returns early.
			if (Handle != IntPtr.Zero)
				return;

			// Turns the managed dictionaries and string into JNI local references before the call;
			// they are local and temporary, so the finally block below frees them.
			IntPtr native_keys = Android.Runtime.JavaDictionary<global::Java.Util.UUID, Javax.Crypto.ISecretKey>.ToLocalJniHandle (keys);
			IntPtr native_keyRotation = Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.CencSampleEncryptionInformationGroupEntry, long[]>.ToLocalJniHandle (keyRotation);
			IntPtr native_encryptionAlgo = JNIEnv.NewString (encryptionAlgo);
			// Argument order must match the JNI signature exactly: Track, UUID, Map, Map, String
			// and Z (boolean), so slots 0 to 5 map one to one onto the six parameter types.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				// A null managed argument goes to Java as a zero handle, that is Java null;
				// otherwise the wrapper's existing handle is passed without a new reference.
				__args [0] = new JniArgumentValue (source == null ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				__args [1] = new JniArgumentValue (defaultKeyId == null ? IntPtr.Zero : ((global::Java.Lang.Object) defaultKeyId).Handle);
				__args [2] = new JniArgumentValue (native_keys);
				__args [3] = new JniArgumentValue (native_keyRotation);
				__args [4] = new JniArgumentValue (native_encryptionAlgo);
				__args [5] = new JniArgumentValue (dummyIvs);
				// StartCreateInstance gets GetType(), so a managed subclass gets its own Java peer
				// class instead of this one; it returns a local reference to the new, not yet
				// constructed object.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/UUID;Ljava/util/Map;Ljava/util/Map;Ljava/lang/String;Z)V", GetType (), __args);
				// TransferLocalRef gives this wrapper ownership of the reference, so the local one
				// returned above is not leaked; this must happen before FinishCreateInstance,
				// which needs this.Handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor matching the signature on the object that
				// StartCreateInstance allocated, using the same argument array.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/UUID;Ljava/util/Map;Ljava/util/Map;Ljava/lang/String;Z)V", this, __args);
			} finally {
				// These run even if construction throws, so the temporary local references never
				// outlive the call; JNI allows only a limited number of them per frame.
				JNIEnv.DeleteLocalRef (native_keys);
				JNIEnv.DeleteLocalRef (native_keyRotation);
				JNIEnv.DeleteLocalRef (native_encryptionAlgo);
				// Keeps the managed wrappers reachable until the JNI call is done, so their
				// handles cannot be finalized while Java is still reading the raw values in
				// __args.
				GC.KeepAlive (source);
				GC.KeepAlive (defaultKeyId);
				GC.KeepAlive (keys);
				GC.KeepAlive (keyRotation);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/constructor[@name='CencEncryptingTrackImpl' and count(parameter)=7 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='java.util.Map&lt;java.util.UUID, javax.crypto.SecretKey&gt;'] and parameter[4][@type='java.util.Map&lt;com.googlecode.mp4parser.boxes.mp4.samplegrouping.CencSampleEncryptionInformationGroupEntry, long[]&gt;'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='boolean'] and parameter[7][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/UUID;Ljava/util/Map;Ljava/util/Map;Ljava/lang/String;ZZ)V", "")]
		public unsafe CencEncryptingTrackImpl (global::Com.Googlecode.Mp4parser.Authoring.ITrack source, global::Java.Util.UUID defaultKeyId, global::System.Collections.Generic.IDictionary<global::Java.Util.UUID, global::Javax.Crypto.ISecretKey>? keys, global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.CencSampleEncryptionInformationGroupEntry, long[]>? keyRotation, string? encryptionAlgo, bool dummyIvs, bool encryptButAllClear) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as in the six-argument constructor, so an object that already has
			// a Java peer is not constructed twice.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_keys = Android.Runtime.JavaDictionary<global::Java.Util.UUID, Javax.Crypto.ISecretKey>.ToLocalJniHandle (keys);
			IntPtr native_keyRotation = Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.CencSampleEncryptionInformationGroupEntry, long[]>.ToLocalJniHandle (keyRotation);
			IntPtr native_encryptionAlgo = JNIEnv.NewString (encryptionAlgo);
			try {
				// Seven slots, one more than the six-argument constructor, for the extra trailing
				// boolean; the signature ends in ZZ to match.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (source == null ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				__args [1] = new JniArgumentValue (defaultKeyId == null ? IntPtr.Zero : ((global::Java.Lang.Object) defaultKeyId).Handle);
				__args [2] = new JniArgumentValue (native_keys);
				__args [3] = new JniArgumentValue (native_keyRotation);
				__args [4] = new JniArgumentValue (native_encryptionAlgo);
				__args [5] = new JniArgumentValue (dummyIvs);
				// encryptButAllClear goes last, matching the second Z in the signature
				// "(…Ljava/lang/String;ZZ)V".
				__args [6] = new JniArgumentValue (encryptButAllClear);
				// The same two-phase create as the other constructors; only the signature string
				// and the argument count differ.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/UUID;Ljava/util/Map;Ljava/util/Map;Ljava/lang/String;ZZ)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/UUID;Ljava/util/Map;Ljava/util/Map;Ljava/lang/String;ZZ)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_keys);
				JNIEnv.DeleteLocalRef (native_keyRotation);
				JNIEnv.DeleteLocalRef (native_encryptionAlgo);
				GC.KeepAlive (source);
				GC.KeepAlive (defaultKeyId);
				GC.KeepAlive (keys);
				GC.KeepAlive (keyRotation);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/constructor[@name='CencEncryptingTrackImpl' and count(parameter)=4 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='java.util.UUID'] and parameter[3][@type='javax.crypto.SecretKey'] and parameter[4][@type='boolean']]"
		[global::Android.Runtime.Register (".ctor", "(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/UUID;Ljavax/crypto/SecretKey;Z)V", "")]
		public unsafe CencEncryptingTrackImpl (global::Com.Googlecode.Mp4parser.Authoring.ITrack source, global::Java.Util.UUID defaultKeyId, global::Javax.Crypto.ISecretKey? key, bool dummyIvs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached, as in the other constructors.
			if (Handle != IntPtr.Zero)
				return;

			// Unlike the map-taking constructors, every argument here is already a Java object or
			// a primitive, so no temporary local references need freeing; the finally block only
			// keeps the wrappers alive.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (source == null ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				__args [1] = new JniArgumentValue (defaultKeyId == null ? IntPtr.Zero : ((global::Java.Lang.Object) defaultKeyId).Handle);
				// A single SecretKey goes straight through by handle in place of the key map; null
				// becomes a Java null.
				__args [2] = new JniArgumentValue (key == null ? IntPtr.Zero : ((global::Java.Lang.Object) key).Handle);
				__args [3] = new JniArgumentValue (dummyIvs);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/UUID;Ljavax/crypto/SecretKey;Z)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;Ljava/util/UUID;Ljavax/crypto/SecretKey;Z)V", this, __args);
			} finally {
				GC.KeepAlive (source);
				GC.KeepAlive (defaultKeyId);
				GC.KeepAlive (key);
			}
		}

		/// <summary>
		/// Called by the runtime when a managed subclass overrides CompositionTimeEntries; it
		/// builds the delegate once and returns the cached one after that.
		/// </summary>
		static Delegate GetGetCompositionTimeEntriesHandler ()
		{
			// A check-then-set with no lock: two threads may each build a delegate, but both are
			// the same kind and either one works.
			if (cb_getCompositionTimeEntries == null)
				cb_getCompositionTimeEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCompositionTimeEntries);
			return cb_getCompositionTimeEntries;
		}

		/// <summary>
		/// Entry point Java calls for getCompositionTimeEntries on a managed subclass; jnienv and
		/// native__this are raw JNI values owned by the calling frame.
		/// </summary>
		static IntPtr n_GetCompositionTimeEntries (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this-reference belongs to the Java caller; the wrapper
			// must not delete it.
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Reads the possibly overridden managed property and returns a new local reference to
			// a Java list, which the Java caller receives as its return value.
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle (__this.CompositionTimeEntries);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/method[@name='getCompositionTimeEntries' and count(parameter)=0]"
		public unsafe virtual global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries {
			// The third Register argument names the handler method above; it ties a managed
			// override of this getter to the JNI method getCompositionTimeEntries.
			[Register ("getCompositionTimeEntries", "()Ljava/util/List;", "GetGetCompositionTimeEntriesHandler")]
			get {
				// The key is the Java method name, a dot, then its JNI signature;
				// "()Ljava/util/List;" means no parameters and a java.util.List result.
				const string __id = "getCompositionTimeEntries.()Ljava/util/List;";
				try {
					// The runtime chooses between a virtual and a non-virtual JNI call from the
					// object's managed type, so calling base from an override does not loop back
					// through the override.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned java.util.List as an IList and takes ownership of the
					// local reference from the call.
					return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Builds the delegate once for overrides of DefaultKeyId and caches it in
		/// cb_getDefaultKeyId.
		/// </summary>
		static Delegate GetGetDefaultKeyIdHandler ()
		{
			if (cb_getDefaultKeyId == null)
				cb_getDefaultKeyId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefaultKeyId);
			return cb_getDefaultKeyId;
		}

		static IntPtr n_GetDefaultKeyId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle returns a new local reference to the UUID's Java object so Java
			// receives it as the return value.
			return JNIEnv.ToLocalJniHandle (__this.DefaultKeyId);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/method[@name='getDefaultKeyId' and count(parameter)=0]"
		public unsafe virtual global::Java.Util.UUID DefaultKeyId {
			[Register ("getDefaultKeyId", "()Ljava/util/UUID;", "GetGetDefaultKeyIdHandler")]
			get {
				const string __id = "getDefaultKeyId.()Ljava/util/UUID;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The result is wrapped as a Java.Util.UUID and the local reference is handed
					// over to it; the ! states the binding treats the result as non-null.
					return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Uses the J (long) delegate shape because getDuration returns a primitive long and no
		/// object handle.
		/// </summary>
		static Delegate GetGetDurationHandler ()
		{
			if (cb_getDuration == null)
				cb_getDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDuration);
			return cb_getDuration;
		}

		/// <summary>
		/// A primitive long goes back to Java as is, so unlike the object-returning callbacks no
		/// JNI reference is created here.
		/// </summary>
		static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.Duration;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/method[@name='getDuration' and count(parameter)=0]"
		public unsafe virtual long Duration {
			// Signature "()J" means no parameters and a Java long result, which maps straight onto
			// C# long.
			[Register ("getDuration", "()J", "GetGetDurationHandler")]
			get {
				const string __id = "getDuration.()J";
				try {
					// The primitive call returns the value directly; there is no handle to wrap or
					// release.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetEditsHandler ()
		{
			if (cb_getEdits == null)
				cb_getEdits = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEdits);
			return cb_getEdits;
		}

		static IntPtr n_GetEdits (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.Edit>.ToLocalJniHandle (__this.Edits);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/method[@name='getEdits' and count(parameter)=0]"
		public unsafe virtual global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.Edit> Edits {
			[Register ("getEdits", "()Ljava/util/List;", "GetGetEditsHandler")]
			get {
				const string __id = "getEdits.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.Edit>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_getHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed string into a new Java string local reference for the Java caller.
			return JNIEnv.NewString (__this.Handler);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/method[@name='getHandler' and count(parameter)=0]"
		public unsafe virtual string? Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				const string __id = "getHandler.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Reads the Java string into a managed string and takes ownership of the local
					// reference returned by the call.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Uses the Z (boolean) delegate shape to match hasSubSampleEncryption, which takes no
		/// arguments and returns boolean.
		/// </summary>
		static Delegate GetHasSubSampleEncryptionHandler ()
		{
			if (cb_hasSubSampleEncryption == null)
				cb_hasSubSampleEncryption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasSubSampleEncryption);
			return cb_hasSubSampleEncryption;
		}

		static bool n_HasSubSampleEncryption (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// A bool goes back to Java as a JNI boolean; no reference management is needed.
			return __this.HasSubSampleEncryption;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/method[@name='hasSubSampleEncryption' and count(parameter)=0]"
		public unsafe virtual bool HasSubSampleEncryption {
			[Register ("hasSubSampleEncryption", "()Z", "GetHasSubSampleEncryptionHandler")]
			get {
				const string __id = "hasSubSampleEncryption.()Z";
				try {
					// Signature "()Z" calls the Java boolean method; the result comes back as a
					// plain C# bool.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Name);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/method[@name='getName' and count(parameter)=0]"
		public unsafe virtual string? Name {
			// Same pattern as Handler: a no-argument Java method returning String, read into a
			// nullable managed string.
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetSampleDependenciesHandler ()
		{
			if (cb_getSampleDependencies == null)
				cb_getSampleDependencies = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDependencies);
			return cb_getSampleDependencies;
		}

		static IntPtr n_GetSampleDependencies (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.ToLocalJniHandle (__this.SampleDependencies);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/method[@name='getSampleDependencies' and count(parameter)=0]"
		public unsafe virtual global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies {
			[Register ("getSampleDependencies", "()Ljava/util/List;", "GetGetSampleDependenciesHandler")]
			get {
				const string __id = "getSampleDependencies.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns a new local reference to the box's Java object from the possibly overridden
			// managed property.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
		public unsafe virtual global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				const string __id = "getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The ! states the binding treats the returned box as non-null; the wrapper
					// takes ownership of the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		static Delegate GetGetSampleGroupsHandler ()
		{
			if (cb_getSampleGroups == null)
				cb_getSampleGroups = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleGroups);
			return cb_getSampleGroups;
		}

		static IntPtr n_GetSampleGroups (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed dictionary of group entries to long arrays into a Java Map
			// local reference for the caller.
			return global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.ToLocalJniHandle (__this.SampleGroups);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/method[@name='getSampleGroups' and count(parameter)=0]"
		public unsafe virtual global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]> SampleGroups {
			[Register ("getSampleGroups", "()Ljava/util/Map;", "GetGetSampleGroupsHandler")]
			get {
				const string __id = "getSampleGroups.()Ljava/util/Map;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned java.util.Map as an IDictionary whose values are long[];
					// the dictionary takes ownership of the local reference.
					return global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed sample list into a Java List local reference for the Java
			// caller.
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/method[@name='getSamples' and count(parameter)=0]"
		public unsafe virtual global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				const string __id = "getSamples.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned java.util.List of samples as an IList of ISample.
					return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetSubsampleInformationBoxHandler ()
		{
			if (cb_getSubsampleInformationBox == null)
				cb_getSubsampleInformationBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubsampleInformationBox);
			return cb_getSubsampleInformationBox;
		}

		static IntPtr n_GetSubsampleInformationBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Returns a local reference for the possibly null SubsampleInformationBox.
			return JNIEnv.ToLocalJniHandle (__this.SubsampleInformationBox);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/method[@name='getSubsampleInformationBox' and count(parameter)=0]"
		public unsafe virtual global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox? SubsampleInformationBox {
			[Register ("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "GetGetSubsampleInformationBoxHandler")]
			get {
				const string __id = "getSubsampleInformationBox.()Lcom/coremedia/iso/boxes/SubSampleInformationBox;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// No ! here, unlike the other object getters: the property is declared
					// nullable, so a Java null comes back as C# null.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencEncryptingTrackImpl']/method[@name='getTrackMetaData' and count(parameter)=0]"
		public unsafe virtual global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				const string __id = "getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned TrackMetaData and takes ownership of the local reference;
					// it is treated as non-null.
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Uses the V (void) delegate shape because close takes no arguments and returns nothing.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Java calls this for close on a managed subclass; it forwards to the managed Close so an
		/// override runs.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}

		/// <summary>
		/// Close is a method here, not a property, so Register sits on the method itself with
		/// signature "()V".
		/// </summary>
		[Register ("close", "()V", "GetCloseHandler")]
		public unsafe virtual void Close ()
		{
			const string __id = "close.()V";
			try {
				// Calls the Java close method; no value comes back.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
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
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed long[] into a new Java long array local reference that is returned
			// to Java.
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}

		/// <summary>
		/// Signature "()[J" means no parameters and a Java long[] result.
		/// </summary>
		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public unsafe virtual long[] GetSampleDurations ()
		{
			const string __id = "getSampleDurations.()[J";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray reads the Java long array into a managed long[] of element type long
				// and takes ownership of the local reference.
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		static Delegate GetGetSyncSamplesHandler ()
		{
			if (cb_getSyncSamples == null)
				cb_getSyncSamples = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSyncSamples);
			return cb_getSyncSamples;
		}

		static IntPtr n_GetSyncSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetSyncSamples ());
		}

		/// <summary>
		/// Same "()[J" shape as GetSampleDurations, but declared nullable, so a Java null result
		/// gives null here.
		/// </summary>
		[Register ("getSyncSamples", "()[J", "GetGetSyncSamplesHandler")]
		public unsafe virtual long[]? GetSyncSamples ()
		{
			const string __id = "getSyncSamples.()[J";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The cast to long[]? allows a null result when Java returns no array.
				return (long[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		/// <summary>
		/// Uses the PPL_Z delegate shape: the usual env and this pointers plus one object argument,
		/// returning boolean.
		/// </summary>
		static Delegate GetIsClearNal_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_isClearNal_Ljava_nio_ByteBuffer_ == null)
				cb_isClearNal_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_IsClearNal_Ljava_nio_ByteBuffer_);
			return cb_isClearNal_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// native_s is the ByteBuffer argument from Java; like native__this it belongs to the
		/// caller's frame.
		/// </summary>
		static bool n_IsClearNal_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_s)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Wrapped with DoNotTransfer and may be null, because Java may pass a null buffer and
			// the reference is not ours to delete.
			global::Java.Nio.ByteBuffer? s = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_s, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.IsClearNal (s);
			return __ret;
		}

		/// <summary>
		/// Signature "(Ljava/nio/ByteBuffer;)Z" takes one ByteBuffer and returns boolean.
		/// </summary>
		[Register ("isClearNal", "(Ljava/nio/ByteBuffer;)Z", "GetIsClearNal_Ljava_nio_ByteBuffer_Handler")]
		public unsafe virtual bool IsClearNal (global::Java.Nio.ByteBuffer? s)
		{
			const string __id = "isClearNal.(Ljava/nio/ByteBuffer;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer goes to Java as a zero handle; otherwise the buffer's existing
				// handle goes into the single argument slot.
				__args [0] = new JniArgumentValue (s == null ? IntPtr.Zero : ((global::Java.Lang.Object) s).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the buffer wrapper alive until the Java call returns, so its handle stays
				// valid while Java reads it.
				GC.KeepAlive (s);
			}
		}

		/// <summary>
		/// Shared lookup table for this class: it resolves the Java class from the JNI name and
		/// caches the constructor and method IDs that every member above looks up by signature key.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/CencEncryptingTrackImpl", typeof (CencEncryptingTrackImpl));
	}
}
