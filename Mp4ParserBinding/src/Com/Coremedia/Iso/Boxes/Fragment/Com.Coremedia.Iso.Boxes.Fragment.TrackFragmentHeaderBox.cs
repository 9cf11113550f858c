/*
 * Wraps a Java track fragment header box object as a managed peer. Each property and method
 * forwards to the Java method of the same name through JNI, using the shared _members table to
 * find the method by name and type signature. Calls also run the other way. When Java invokes one
 * of these methods on an object whose managed type overrides it, the runtime asks for the handler
 * named in the Register attribute. That handler returns a cached delegate around a static n_
 * callback, which finds the managed peer and calls the virtual member. Reference arguments cross
 * as raw JNI handles and are kept alive until the Java call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.ComponentModel;
using System.Diagnostics;


namespace Com.Coremedia.Iso.Boxes.Fragment
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/TrackFragmentHeaderBox", DoNotGenerateAcw=true)]
	public partial class TrackFragmentHeaderBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
#pragma warning disable 0169
		/// <summary>
		/// Delegate caches, one per Java method that Java can call back into. Each stays null until
		/// its Get...Handler connector first runs, then holds that delegate for the rest of the
		/// process. The suffix after the Java method name encodes the JNI parameter types: _J for
		/// long, _Z for boolean, and _L..._ for an object type.
		/// </summary>
		static Delegate? cb_getBaseDataOffset;
		static Delegate? cb_setBaseDataOffset_J;
		static Delegate? cb_getContentSize;
		static Delegate? cb_isDefaultBaseIsMoof;
		static Delegate? cb_setDefaultBaseIsMoof_Z;
		static Delegate? cb_getDefaultSampleDuration;
		static Delegate? cb_setDefaultSampleDuration_J;
		static Delegate? cb_getDefaultSampleFlags;
		static Delegate? cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
		static Delegate? cb_getDefaultSampleSize;
		static Delegate? cb_setDefaultSampleSize_J;
		static Delegate? cb_isDurationIsEmpty;
		static Delegate? cb_setDurationIsEmpty_Z;
		static Delegate? cb_hasBaseDataOffset;
		static Delegate? cb_hasDefaultSampleDuration;
		static Delegate? cb_hasDefaultSampleFlags;
		static Delegate? cb_hasDefaultSampleSize;
		static Delegate? cb_hasSampleDescriptionIndex;
		static Delegate? cb_getSampleDescriptionIndex;
		static Delegate? cb_setSampleDescriptionIndex_J;
		static Delegate? cb_getTrackId;
		static Delegate? cb_setTrackId_J;
		static Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning restore 0169

		/// <summary>
		/// Hides the base class's class_ref with this type's own JNI class handle, read from the
		/// peer type that _members resolved for the Java class name. The handle belongs to
		/// _members, so callers must not delete it.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this type's member table, so base-class code that dispatches through
		/// JniPeerMembers looks up methods on this Java class rather than on the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle paired with ThresholdType; the runtime compares against these to tell
		/// an instance of exactly this type from an instance of a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer says whether this wrapper takes over the passed
		/// JNI reference or only borrows it; the runtime uses this constructor when a Java object
		/// reaches managed code without a wrapper.
		/// </summary>
		protected TrackFragmentHeaderBox (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/constructor[@name='TrackFragmentHeaderBox' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TrackFragmentHeaderBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the object was already bound to a Java instance during base
			// construction, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than this class lets a managed subclass be created as
				// its own Java counterpart class. Order matters here: StartCreateInstance obtains
				// the new Java object, SetHandle binds it to this wrapper, and
				// FinishCreateInstance completes construction with the no-argument "()V"
				// constructor. Binding before the constructor finishes means callbacks into
				// overridden members can already find the managed peer.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef makes the wrapper take over the local reference returned by the
				// creation call, so it is not left dangling when this frame ends.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Connector named in the getter's Register attribute and found by that name when Java
		/// methods are bound to managed overrides. The delegate is built on the first call and
		/// reused afterwards. JNINativeWrapper.CreateDelegate wraps n_GetBaseDataOffset so that a
		/// managed exception inside it is handled by the runtime instead of unwinding through
		/// native JNI frames.
		/// </summary>
		static Delegate GetGetBaseDataOffsetHandler ()
		{
			if (cb_getBaseDataOffset == null)
				cb_getBaseDataOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetBaseDataOffset);
			return cb_getBaseDataOffset;
		}

		/// <summary>
		/// Entry point for Java calls. jnienv and native__this are borrowed from the JNI caller,
		/// hence DoNotTransfer, and GetObject returns the managed peer registered for that Java
		/// object. Reading the virtual property then runs any managed override. For example, a
		/// subclass whose getter returns 4096 makes a Java call to getBaseDataOffset() return 4096.
		/// </summary>
		static long n_GetBaseDataOffset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BaseDataOffset;
		}

		/// <summary>
		/// Same lazy pattern for setBaseDataOffset, whose signature (J)V takes one long and returns
		/// nothing, matching Action&lt;IntPtr, IntPtr, long&gt;.
		/// </summary>
		static Delegate GetSetBaseDataOffset_JHandler ()
		{
			if (cb_setBaseDataOffset_J == null)
				cb_setBaseDataOffset_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetBaseDataOffset_J);
			return cb_setBaseDataOffset_J;
		}

		/// <summary>
		/// A Java long is 64-bit signed, like a C# long, so the value arrives unchanged; assigning
		/// the property routes it to the managed setter or its override.
		/// </summary>
		static void n_SetBaseDataOffset_J (IntPtr jnienv, IntPtr native__this, long baseDataOffset)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BaseDataOffset = baseDataOffset;
		}

		/// <summary>
		/// Long value held by the Java object. Each read and write is a JNI round trip and the
		/// wrapper keeps no copy, so a change made from Java code is seen on the next read.
		/// </summary>
		public virtual unsafe long BaseDataOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='getBaseDataOffset' and count(parameter)=0]"
			[Register ("getBaseDataOffset", "()J", "GetGetBaseDataOffsetHandler")]
			get {
				try {
					// The key joins the Java method name and its JNI signature, "()J" meaning no
					// arguments and a long result; _members resolves the method from it.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getBaseDataOffset.()J", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='setBaseDataOffset' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setBaseDataOffset", "(J)V", "GetSetBaseDataOffset_JHandler")]
			set {
				try {
					// One-slot argument array on the stack, valid only while this setter runs,
					// which covers the whole Java call since that call returns before the setter
					// does.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setBaseDataOffset.(J)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// ContentSize has only a getter, so this is its only connector; Java callers reach a
		/// managed override through n_GetContentSize.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}

		/// <summary>
		/// Overrides the base box's content size with the Java getContentSize() result. There is no
		/// setter, so the size comes only from Java or from a managed override.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for the Java getter isDefaultBaseIsMoof; the delegate returns bool to match
		/// the Z in its ()Z signature.
		/// </summary>
		static Delegate GetIsDefaultBaseIsMoofHandler ()
		{
			if (cb_isDefaultBaseIsMoof == null)
				cb_isDefaultBaseIsMoof = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDefaultBaseIsMoof);
			return cb_isDefaultBaseIsMoof;
		}

		static bool n_IsDefaultBaseIsMoof (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DefaultBaseIsMoof;
		}

		/// <summary>
		/// Boolean setter connector; (Z)V takes one boolean and returns nothing.
		/// </summary>
		static Delegate GetSetDefaultBaseIsMoof_ZHandler ()
		{
			if (cb_setDefaultBaseIsMoof_Z == null)
				cb_setDefaultBaseIsMoof_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDefaultBaseIsMoof_Z);
			return cb_setDefaultBaseIsMoof_Z;
		}

		static void n_SetDefaultBaseIsMoof_Z (IntPtr jnienv, IntPtr native__this, bool defaultBaseIsMoof)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DefaultBaseIsMoof = defaultBaseIsMoof;
		}

		/// <summary>
		/// Boolean flag held by the Java object; the getter calls isDefaultBaseIsMoof and the
		/// setter calls setDefaultBaseIsMoof, each through _members.
		/// </summary>
		public virtual unsafe bool DefaultBaseIsMoof {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='isDefaultBaseIsMoof' and count(parameter)=0]"
			[Register ("isDefaultBaseIsMoof", "()Z", "GetIsDefaultBaseIsMoofHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDefaultBaseIsMoof.()Z", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='setDefaultBaseIsMoof' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDefaultBaseIsMoof", "(Z)V", "GetSetDefaultBaseIsMoof_ZHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefaultBaseIsMoof.(Z)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter connector for getDefaultSampleDuration, built once and cached in
		/// cb_getDefaultSampleDuration.
		/// </summary>
		static Delegate GetGetDefaultSampleDurationHandler ()
		{
			if (cb_getDefaultSampleDuration == null)
				cb_getDefaultSampleDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDefaultSampleDuration);
			return cb_getDefaultSampleDuration;
		}

		static long n_GetDefaultSampleDuration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DefaultSampleDuration;
		}

		static Delegate GetSetDefaultSampleDuration_JHandler ()
		{
			if (cb_setDefaultSampleDuration_J == null)
				cb_setDefaultSampleDuration_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetDefaultSampleDuration_J);
			return cb_setDefaultSampleDuration_J;
		}

		/// <summary>
		/// Routes a Java setDefaultSampleDuration call to the managed setter, so an override sees
		/// the exact long Java passed.
		/// </summary>
		static void n_SetDefaultSampleDuration_J (IntPtr jnienv, IntPtr native__this, long defaultSampleDuration)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DefaultSampleDuration = defaultSampleDuration;
		}

		/// <summary>
		/// Long duration value held by the Java object, read and written through the Java
		/// getDefaultSampleDuration and setDefaultSampleDuration methods.
		/// </summary>
		public virtual unsafe long DefaultSampleDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='getDefaultSampleDuration' and count(parameter)=0]"
			[Register ("getDefaultSampleDuration", "()J", "GetGetDefaultSampleDurationHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getDefaultSampleDuration.()J", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='setDefaultSampleDuration' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setDefaultSampleDuration", "(J)V", "GetSetDefaultSampleDuration_JHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefaultSampleDuration.(J)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Unlike the long and bool connectors, this one returns IntPtr, because the Java method
		/// returns an object reference rather than a primitive.
		/// </summary>
		static Delegate GetGetDefaultSampleFlagsHandler ()
		{
			if (cb_getDefaultSampleFlags == null)
				cb_getDefaultSampleFlags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultSampleFlags);
			return cb_getDefaultSampleFlags;
		}

		/// <summary>
		/// JNIEnv.ToLocalJniHandle gives Java a new local reference to the peer's Java object
		/// rather than the wrapper's own reference. The Java side can therefore release it without
		/// affecting the managed wrapper.
		/// </summary>
		static IntPtr n_GetDefaultSampleFlags (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.DefaultSampleFlags);
		}

		static Delegate GetSetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler ()
		{
			if (cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ == null)
				cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_);
			return cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
		}

		/// <summary>
		/// Both incoming handles are borrowed, so the flags object is also wrapped with
		/// DoNotTransfer. The ! operator performs no check, so a null argument from Java reaches
		/// the setter as null.
		/// </summary>
		static void n_SetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ (IntPtr jnienv, IntPtr native__this, IntPtr native_defaultSampleFlags)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var defaultSampleFlags = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (native_defaultSampleFlags, JniHandleOwnership.DoNotTransfer)!;
			__this.DefaultSampleFlags = defaultSampleFlags;
		}

		/// <summary>
		/// Object-valued property: values cross JNI as handles to SampleFlags peers.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags DefaultSampleFlags {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='getDefaultSampleFlags' and count(parameter)=0]"
			[Register ("getDefaultSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;", "GetGetDefaultSampleFlagsHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDefaultSampleFlags.()Lcom/coremedia/iso/boxes/fragment/SampleFlags;", this, null);
					// TransferLocalRef lets the returned wrapper take over the local reference
					// produced by the call, and an existing wrapper for the same Java object is
					// reused. A null Java result comes back as null despite the ! operator.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='setDefaultSampleFlags' and count(parameter)=1 and parameter[1][@type='com.coremedia.iso.boxes.fragment.SampleFlags']]"
			[Register ("setDefaultSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V", "GetSetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, which Java receives as null;
					// otherwise the peer's own handle is passed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefaultSampleFlags.(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V", this, __args);
				} finally {
					// Keeps value reachable until the Java call returns. Without this, the wrapper
					// could be collected after its handle was read, releasing the Java reference
					// while the call still uses it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Getter connector for getDefaultSampleSize, same lazy caching as the other long getters.
		/// </summary>
		static Delegate GetGetDefaultSampleSizeHandler ()
		{
			if (cb_getDefaultSampleSize == null)
				cb_getDefaultSampleSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDefaultSampleSize);
			return cb_getDefaultSampleSize;
		}

		static long n_GetDefaultSampleSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DefaultSampleSize;
		}

		static Delegate GetSetDefaultSampleSize_JHandler ()
		{
			if (cb_setDefaultSampleSize_J == null)
				cb_setDefaultSampleSize_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetDefaultSampleSize_J);
			return cb_setDefaultSampleSize_J;
		}

		/// <summary>
		/// Routes a Java setDefaultSampleSize call to the managed setter or its override.
		/// </summary>
		static void n_SetDefaultSampleSize_J (IntPtr jnienv, IntPtr native__this, long defaultSampleSize)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DefaultSampleSize = defaultSampleSize;
		}

		/// <summary>
		/// Long sample size held by the Java object; like the other long properties, there is no
		/// range check on the managed side, so any long reaches Java unchanged.
		/// </summary>
		public virtual unsafe long DefaultSampleSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='getDefaultSampleSize' and count(parameter)=0]"
			[Register ("getDefaultSampleSize", "()J", "GetGetDefaultSampleSizeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getDefaultSampleSize.()J", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='setDefaultSampleSize' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setDefaultSampleSize", "(J)V", "GetSetDefaultSampleSize_JHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefaultSampleSize.(J)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for the Java boolean getter isDurationIsEmpty.
		/// </summary>
		static Delegate GetIsDurationIsEmptyHandler ()
		{
			if (cb_isDurationIsEmpty == null)
				cb_isDurationIsEmpty = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDurationIsEmpty);
			return cb_isDurationIsEmpty;
		}

		static bool n_IsDurationIsEmpty (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DurationIsEmpty;
		}

		static Delegate GetSetDurationIsEmpty_ZHandler ()
		{
			if (cb_setDurationIsEmpty_Z == null)
				cb_setDurationIsEmpty_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDurationIsEmpty_Z);
			return cb_setDurationIsEmpty_Z;
		}

		/// <summary>
		/// Routes a Java setDurationIsEmpty call to the managed setter or its override.
		/// </summary>
		static void n_SetDurationIsEmpty_Z (IntPtr jnienv, IntPtr native__this, bool durationIsEmpty)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DurationIsEmpty = durationIsEmpty;
		}

		/// <summary>
		/// Boolean flag held by the Java object, read with isDurationIsEmpty and written with
		/// setDurationIsEmpty.
		/// </summary>
		public virtual unsafe bool DurationIsEmpty {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='isDurationIsEmpty' and count(parameter)=0]"
			[Register ("isDurationIsEmpty", "()Z", "GetIsDurationIsEmptyHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDurationIsEmpty.()Z", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='setDurationIsEmpty' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setDurationIsEmpty", "(Z)V", "GetSetDurationIsEmpty_ZHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDurationIsEmpty.(Z)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Read-only connector: the Java class is bound here only through hasBaseDataOffset(), so
		/// there is no matching setter.
		/// </summary>
		static Delegate GetHasBaseDataOffsetHandler ()
		{
			if (cb_hasBaseDataOffset == null)
				cb_hasBaseDataOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasBaseDataOffset);
			return cb_hasBaseDataOffset;
		}

		static bool n_HasBaseDataOffset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasBaseDataOffset;
		}

		/// <summary>
		/// Returns the Java hasBaseDataOffset() result. The managed side keeps no flag of its own,
		/// so this and BaseDataOffset are each fetched from Java separately.
		/// </summary>
		public virtual unsafe bool HasBaseDataOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='hasBaseDataOffset' and count(parameter)=0]"
			[Register ("hasBaseDataOffset", "()Z", "GetHasBaseDataOffsetHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasBaseDataOffset.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for hasDefaultSampleDuration, again getter only.
		/// </summary>
		static Delegate GetHasDefaultSampleDurationHandler ()
		{
			if (cb_hasDefaultSampleDuration == null)
				cb_hasDefaultSampleDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasDefaultSampleDuration);
			return cb_hasDefaultSampleDuration;
		}

		static bool n_HasDefaultSampleDuration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasDefaultSampleDuration;
		}

		/// <summary>
		/// Presence flag from the Java hasDefaultSampleDuration(); it is read separately from
		/// DefaultSampleDuration and not derived from it here.
		/// </summary>
		public virtual unsafe bool HasDefaultSampleDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='hasDefaultSampleDuration' and count(parameter)=0]"
			[Register ("hasDefaultSampleDuration", "()Z", "GetHasDefaultSampleDurationHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasDefaultSampleDuration.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for hasDefaultSampleFlags, getter only.
		/// </summary>
		static Delegate GetHasDefaultSampleFlagsHandler ()
		{
			if (cb_hasDefaultSampleFlags == null)
				cb_hasDefaultSampleFlags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasDefaultSampleFlags);
			return cb_hasDefaultSampleFlags;
		}

		static bool n_HasDefaultSampleFlags (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasDefaultSampleFlags;
		}

		/// <summary>
		/// Presence flag from the Java hasDefaultSampleFlags(), read independently of
		/// DefaultSampleFlags.
		/// </summary>
		public virtual unsafe bool HasDefaultSampleFlags {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='hasDefaultSampleFlags' and count(parameter)=0]"
			[Register ("hasDefaultSampleFlags", "()Z", "GetHasDefaultSampleFlagsHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasDefaultSampleFlags.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for hasDefaultSampleSize, getter only.
		/// </summary>
		static Delegate GetHasDefaultSampleSizeHandler ()
		{
			if (cb_hasDefaultSampleSize == null)
				cb_hasDefaultSampleSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasDefaultSampleSize);
			return cb_hasDefaultSampleSize;
		}

		static bool n_HasDefaultSampleSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasDefaultSampleSize;
		}

		/// <summary>
		/// Presence flag from the Java hasDefaultSampleSize(), read independently of
		/// DefaultSampleSize.
		/// </summary>
		public virtual unsafe bool HasDefaultSampleSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='hasDefaultSampleSize' and count(parameter)=0]"
			[Register ("hasDefaultSampleSize", "()Z", "GetHasDefaultSampleSizeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasDefaultSampleSize.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector for hasSampleDescriptionIndex, getter only.
		/// </summary>
		static Delegate GetHasSampleDescriptionIndexHandler ()
		{
			if (cb_hasSampleDescriptionIndex == null)
				cb_hasSampleDescriptionIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasSampleDescriptionIndex);
			return cb_hasSampleDescriptionIndex;
		}

		static bool n_HasSampleDescriptionIndex (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HasSampleDescriptionIndex;
		}

		/// <summary>
		/// Presence flag from the Java hasSampleDescriptionIndex(), read independently of
		/// SampleDescriptionIndex.
		/// </summary>
		public virtual unsafe bool HasSampleDescriptionIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='hasSampleDescriptionIndex' and count(parameter)=0]"
			[Register ("hasSampleDescriptionIndex", "()Z", "GetHasSampleDescriptionIndexHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("hasSampleDescriptionIndex.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter connector for getSampleDescriptionIndex, cached in cb_getSampleDescriptionIndex.
		/// </summary>
		static Delegate GetGetSampleDescriptionIndexHandler ()
		{
			if (cb_getSampleDescriptionIndex == null)
				cb_getSampleDescriptionIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSampleDescriptionIndex);
			return cb_getSampleDescriptionIndex;
		}

		static long n_GetSampleDescriptionIndex (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SampleDescriptionIndex;
		}

		static Delegate GetSetSampleDescriptionIndex_JHandler ()
		{
			if (cb_setSampleDescriptionIndex_J == null)
				cb_setSampleDescriptionIndex_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSampleDescriptionIndex_J);
			return cb_setSampleDescriptionIndex_J;
		}

		/// <summary>
		/// Routes a Java setSampleDescriptionIndex call to the managed setter or its override.
		/// </summary>
		static void n_SetSampleDescriptionIndex_J (IntPtr jnienv, IntPtr native__this, long sampleDescriptionIndex)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SampleDescriptionIndex = sampleDescriptionIndex;
		}

		/// <summary>
		/// Long index held by the Java object, read and written through getSampleDescriptionIndex
		/// and setSampleDescriptionIndex.
		/// </summary>
		public virtual unsafe long SampleDescriptionIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='getSampleDescriptionIndex' and count(parameter)=0]"
			[Register ("getSampleDescriptionIndex", "()J", "GetGetSampleDescriptionIndexHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getSampleDescriptionIndex.()J", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='setSampleDescriptionIndex' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setSampleDescriptionIndex", "(J)V", "GetSetSampleDescriptionIndex_JHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSampleDescriptionIndex.(J)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter connector for getTrackId.
		/// </summary>
		static Delegate GetGetTrackIdHandler ()
		{
			if (cb_getTrackId == null)
				cb_getTrackId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTrackId);
			return cb_getTrackId;
		}

		static long n_GetTrackId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TrackId;
		}

		static Delegate GetSetTrackId_JHandler ()
		{
			if (cb_setTrackId_J == null)
				cb_setTrackId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTrackId_J);
			return cb_setTrackId_J;
		}

		/// <summary>
		/// Routes a Java setTrackId call to the managed setter. Example: Java calling setTrackId(7)
		/// on an instance of a managed subclass reaches this method with trackId 7, and the
		/// subclass's setter override runs.
		/// </summary>
		static void n_SetTrackId_J (IntPtr jnienv, IntPtr native__this, long trackId)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TrackId = trackId;
		}

		/// <summary>
		/// Long track id held by the Java object; each access is a JNI call keyed by name and
		/// signature such as "getTrackId.()J".
		/// </summary>
		public virtual unsafe long TrackId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='getTrackId' and count(parameter)=0]"
			[Register ("getTrackId", "()J", "GetGetTrackIdHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getTrackId.()J", this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='setTrackId' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setTrackId", "(J)V", "GetSetTrackId_JHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTrackId.(J)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lets Java parsing code reach a managed override of _parseDetails; the buffer arrives as
		/// a raw handle in the third IntPtr.
		/// </summary>
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Both handles stay owned by the Java caller (DoNotTransfer), and the buffer is wrapped as
		/// a Java.Nio.ByteBuffer before the virtual method runs.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var content = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (content);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			// Java receives the same buffer object, so any change the Java method makes to its
			// position or contents is visible through content after the call. A null content is
			// sent as a zero handle.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the buffer wrapper, and with it the Java reference, alive until the Java
				// call has returned.
				GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Connector for getContent, letting Java reach a managed override that receives a buffer.
		/// </summary>
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Wraps the borrowed buffer handle and calls the virtual GetContent, so an override gets
		/// the same Java buffer the caller passed.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var byteBuffer = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			__this.GetContent (byteBuffer);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentHeaderBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			// Passes the buffer handle to the Java getContent. Because the Java object is shared,
			// whatever that method does to the buffer is seen by the caller afterwards.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Holds byteBuffer reachable until the Java call completes, as in _parseDetails.
				GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// Member table for the Java class: it resolves keys like "getTrackId.()J" to JNI methods
		/// and performs the calls. As a static readonly field, it is set during type
		/// initialization, before any member above can use it. Calls dispatch virtually for an
		/// instance of exactly this type and nonvirtually for a managed subclass. A subclass
		/// override that calls the base member therefore reaches the Java code instead of looping
		/// back through its own n_ callback.
		/// </summary>
		private static  readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/fragment/TrackFragmentHeaderBox", typeof (TrackFragmentHeaderBox));
	}
}
