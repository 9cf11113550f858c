/*
 * Wraps a Java TrackExtendsBox object so that .NET code can read and write its track id, default
 * sample description index, duration, size and flags, and ask it to parse or write its content
 * through java.nio.ByteBuffer. Each managed property or method looks up a Java method by name and
 * JNI signature in the shared static _members table and invokes it on the Java peer behind this
 * wrapper. The calls also run the other way: each Java method here has a static n_ callback that
 * turns the raw JNI handles back into managed objects and calls the managed member. A managed
 * subclass's override therefore runs when Java calls the method. A Get…Handler method builds each
 * callback delegate on first use and caches it in a static field.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;
using Com.Googlecode.Mp4parser;

namespace Com.Coremedia.Iso.Boxes.Fragment {
  /// <summary>
  /// The Register attribute ties this type to the Java class path; DoNotGenerateAcw=true means no
  /// Android callable wrapper is produced for this type, because the Java class already exists.
  /// </summary>
  [global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/TrackExtendsBox", DoNotGenerateAcw=true)]
  public class TrackExtendsBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {

    /// <summary>
    /// Hides the base class's class_ref so code in this assembly gets the JNI class handle of this
    /// exact Java class, read from the shared _members table.
    /// </summary>
    internal static new IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    /// <summary>
    /// JniPeerMembers returns this class's own member table, so calls made through the base resolve
    /// against TrackExtendsBox rather than AbstractFullBox.
    /// </summary>
    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    /// <summary>
    /// ThresholdClass and ThresholdType name the Java class and managed type this wrapper declares.
    /// The runtime compares an instance's actual type with them to choose between a virtual and a
    /// non-virtual Java call, so a managed subclass that calls a base member does not loop back
    /// into its own override.
    /// </summary>
    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Used when a Java object already exists; the wrapper adopts javaReference, and transfer says
    /// whether it takes ownership of that JNI reference or leaves it with the caller.
    /// </summary>
    protected TrackExtendsBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    /// <summary>
    /// Creates a new Java TrackExtendsBox through its no-argument constructor, signature "()V", and
    /// binds this wrapper to it.
    /// </summary>
    [Register (".ctor", "()V", "")]
    public unsafe TrackExtendsBox ()
      : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      const string __id = "()V";

      // A nonzero Handle means a Java object already backs this instance, for example when Java
      // itself created it and asked for a managed peer. Creating a second Java object here would
      // orphan the first, so the constructor stops.
      if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
        return;

      try {
        // StartCreateInstance allocates the Java object for the runtime type of this, which may be
        // a managed subclass, and returns a local reference to it.
        var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
        // The wrapper takes ownership of the local reference from the previous step and keeps the
        // handle as its own.
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        // FinishCreateInstance runs the Java constructor on the new object only after the handle
        // is set, so any call Java makes back into managed code during construction already finds
        // this wrapper.
        _members.InstanceMethods.FinishCreateInstance (__id, this, null);
      } finally {
      }
    }

    /// <summary>
    /// Caches the delegate that lets Java call the managed ContentSize getter; it stays null until
    /// the runtime first asks for it.
    /// </summary>
    static Delegate cb_getContentSize;
#pragma warning disable 0169
    /// <summary>
    /// The runtime reaches this method through the handler name in the Register attribute on
    /// ContentSize. It wraps n_GetContentSize once and returns the cached delegate on later calls.
    /// </summary>
    static Delegate GetGetContentSizeHandler ()
    {
      if (cb_getContentSize == null)
        cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
      return cb_getContentSize;
    }

    /// <summary>
    /// Runs when Java calls getContentSize. It finds or creates the managed wrapper for
    /// native__this without taking over the caller's reference (DoNotTransfer), then returns the
    /// managed property value.
    /// </summary>
    static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.ContentSize;
    }
#pragma warning restore 0169

    /// <summary>
    /// Signature "()J" means no arguments and a Java long result, which maps to a C# long.
    /// </summary>
    protected override unsafe long ContentSize {
      [Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
      get {
        const string __id = "getContentSize.()J";
        try {
          // Calls the Java method virtually, so an override in a Java subclass is the one that
          // runs.
          long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
          return __rm;
        } finally {
        }
      }
    }

    /// <summary>
    /// Caches the callback for Java's getDefaultSampleDescriptionIndex; filled lazily by the
    /// handler below.
    /// </summary>
    static Delegate cb_getDefaultSampleDescriptionIndex;
#pragma warning disable 0169
    static Delegate GetGetDefaultSampleDescriptionIndexHandler ()
    {
      if (cb_getDefaultSampleDescriptionIndex == null)
        cb_getDefaultSampleDescriptionIndex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDefaultSampleDescriptionIndex);
      return cb_getDefaultSampleDescriptionIndex;
    }

    /// <summary>
    /// Java-to-managed entry for the getter. It resolves the wrapper and reads the managed
    /// property, so a managed override's value goes back to Java as a long.
    /// </summary>
    static long n_GetDefaultSampleDescriptionIndex (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.DefaultSampleDescriptionIndex;
    }
#pragma warning restore 0169

    /// <summary>
    /// Caches the callback for setDefaultSampleDescriptionIndex, whose "(J)V" signature takes one
    /// long and returns nothing.
    /// </summary>
    static Delegate cb_setDefaultSampleDescriptionIndex_J;
#pragma warning disable 0169
    static Delegate GetSetDefaultSampleDescriptionIndex_JHandler ()
    {
      if (cb_setDefaultSampleDescriptionIndex_J == null)
        cb_setDefaultSampleDescriptionIndex_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetDefaultSampleDescriptionIndex_J);
      return cb_setDefaultSampleDescriptionIndex_J;
    }

    /// <summary>
    /// Java-to-managed entry for the setter. The long passes straight through with no conversion
    /// and is assigned to the managed property.
    /// </summary>
    static void n_SetDefaultSampleDescriptionIndex_J (IntPtr jnienv, IntPtr native__this, long defaultSampleDescriptionIndex)
    {
      global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.DefaultSampleDescriptionIndex = defaultSampleDescriptionIndex;
    }
#pragma warning restore 0169

    /// <summary>
    /// Reads and writes the Java object's default sample description index as a long; each access
    /// is one JNI call, with no value cached on the managed side.
    /// </summary>
    public virtual unsafe long DefaultSampleDescriptionIndex {
      [Register ("getDefaultSampleDescriptionIndex", "()J", "GetGetDefaultSampleDescriptionIndexHandler")]
      get {
        const string __id = "getDefaultSampleDescriptionIndex.()J";
        try {
          long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
          return __rm;
        } finally {
        }
      }
      // The setter passes one argument, matching "(J)V".
      [Register ("setDefaultSampleDescriptionIndex", "(J)V", "GetSetDefaultSampleDescriptionIndex_JHandler")]
      set {
        const string __id = "setDefaultSampleDescriptionIndex.(J)V";
        try {
          // One JniArgumentValue slot on the stack holds the single long argument. Setting the
          // property to 1, for example, packs 1 into slot 0 and calls
          // setDefaultSampleDescriptionIndex(1) on the Java object.
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue (value);
          _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        } finally {
        }
      }
    }

    /// <summary>
    /// Same getter, setter and callback pattern as the description index, here for the default
    /// sample duration.
    /// </summary>
    static Delegate cb_getDefaultSampleDuration;
#pragma warning disable 0169
    static Delegate GetGetDefaultSampleDurationHandler ()
    {
      if (cb_getDefaultSampleDuration == null)
        cb_getDefaultSampleDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDefaultSampleDuration);
      return cb_getDefaultSampleDuration;
    }

    static long n_GetDefaultSampleDuration (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.DefaultSampleDuration;
    }
#pragma warning restore 0169

    static Delegate cb_setDefaultSampleDuration_J;
#pragma warning disable 0169
    static Delegate GetSetDefaultSampleDuration_JHandler ()
    {
      if (cb_setDefaultSampleDuration_J == null)
        cb_setDefaultSampleDuration_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetDefaultSampleDuration_J);
      return cb_setDefaultSampleDuration_J;
    }

    static void n_SetDefaultSampleDuration_J (IntPtr jnienv, IntPtr native__this, long defaultSampleDuration)
    {
      global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.DefaultSampleDuration = defaultSampleDuration;
    }
#pragma warning restore 0169

    /// <summary>
    /// Forwards to Java's getDefaultSampleDuration and setDefaultSampleDuration, both using long
    /// values.
    /// </summary>
    public virtual unsafe long DefaultSampleDuration {
      [Register ("getDefaultSampleDuration", "()J", "GetGetDefaultSampleDurationHandler")]
      get {
        const string __id = "getDefaultSampleDuration.()J";
        try {
          long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
          return __rm;
        } finally {
        }
      }
      // Setter that sends one long, the same way as the description index setter.
      [Register ("setDefaultSampleDuration", "(J)V", "GetSetDefaultSampleDuration_JHandler")]
      set {
        const string __id = "setDefaultSampleDuration.(J)V";
        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue (value);
          _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        } finally {
        }
      }
    }

    /// <summary>
    /// Caches the callback for getDefaultSampleFlags. It returns a Java object, hence the _PP_L
    /// marshal shape in place of _PP_J.
    /// </summary>
    static Delegate cb_getDefaultSampleFlags;
#pragma warning disable 0169
    static Delegate GetGetDefaultSampleFlagsHandler ()
    {
      if (cb_getDefaultSampleFlags == null)
        cb_getDefaultSampleFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefaultSampleFlags);
      return cb_getDefaultSampleFlags;
    }

    /// <summary>
    /// Returns the managed SampleFlags to Java as a new local JNI reference, which Java then owns.
    /// </summary>
    static IntPtr n_GetDefaultSampleFlags (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.ToLocalJniHandle (__this.DefaultSampleFlags);
    }
#pragma warning restore 0169

    /// <summary>
    /// Caches the callback for setDefaultSampleFlags, which takes one SampleFlags object reference.
    /// </summary>
    static Delegate cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
#pragma warning disable 0169
    static Delegate GetSetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler ()
    {
      if (cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ == null)
        cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_);
      return cb_setDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
    }

    /// <summary>
    /// The incoming flags handle belongs to the Java caller, so it is wrapped with DoNotTransfer
    /// before being assigned to the managed property.
    /// </summary>
    static void n_SetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ (IntPtr jnienv, IntPtr native__this, IntPtr native_defaultSampleFlags)
    {
      global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Finds the managed SampleFlags wrapper for the raw handle, or creates one, so the property
      // setter receives a typed object.
      global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags defaultSampleFlags = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (native_defaultSampleFlags, JniHandleOwnership.DoNotTransfer);
      __this.DefaultSampleFlags = defaultSampleFlags;
    }
#pragma warning restore 0169

    /// <summary>
    /// Gets or sets the default sample flags as a wrapped Java SampleFlags object, not a number.
    /// </summary>
    public virtual unsafe global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags DefaultSampleFlags {
      [Register ("getDefaultSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;", "GetGetDefaultSampleFlagsHandler")]
      get {
        const string __id = "getDefaultSampleFlags.()Lcom/coremedia/iso/boxes/fragment/SampleFlags;";
        try {
          JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
          // The returned local reference is handed to the wrapper (TransferLocalRef), which
          // releases it. A zero handle comes back as null.
          return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
        }
      }
      [Register ("setDefaultSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V", "GetSetDefaultSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler")]
      set {
        const string __id = "setDefaultSampleFlags.(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V";
        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          // A null value is sent to Java as a zero handle, meaning Java null; otherwise the
          // wrapper's existing handle is passed.
          __args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
          _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        } finally {
          // Keeps value reachable until the Java call has returned, so the collector cannot
          // finalize it and free its handle while Java is still using it.
          GC.KeepAlive (value);
        }
      }
    }

    /// <summary>
    /// Caches the callback for getDefaultSampleFlagsStr, which returns a java.lang.String.
    /// </summary>
    static Delegate cb_getDefaultSampleFlagsStr;
#pragma warning disable 0169
    static Delegate GetGetDefaultSampleFlagsStrHandler ()
    {
      if (cb_getDefaultSampleFlagsStr == null)
        cb_getDefaultSampleFlagsStr = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefaultSampleFlagsStr);
      return cb_getDefaultSampleFlagsStr;
    }

    /// <summary>
    /// Turns the managed string into a new Java string and returns that handle to Java.
    /// </summary>
    static IntPtr n_GetDefaultSampleFlagsStr (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JNIEnv.NewString (__this.DefaultSampleFlagsStr);
    }
#pragma warning restore 0169

    /// <summary>
    /// Read-only text form of the default sample flags as the Java object produces it; no setter is
    /// registered for it.
    /// </summary>
    public virtual unsafe string DefaultSampleFlagsStr {
      [Register ("getDefaultSampleFlagsStr", "()Ljava/lang/String;", "GetGetDefaultSampleFlagsStrHandler")]
      get {
        const string __id = "getDefaultSampleFlagsStr.()Ljava/lang/String;";
        try {
          JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
          // Copies the Java string into a .NET string and releases the local reference.
          return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
        }
      }
    }

    /// <summary>
    /// Callbacks and property for the default sample size follow the same long-valued pattern as
    /// the duration.
    /// </summary>
    static Delegate cb_getDefaultSampleSize;
#pragma warning disable 0169
    static Delegate GetGetDefaultSampleSizeHandler ()
    {
      if (cb_getDefaultSampleSize == null)
        cb_getDefaultSampleSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDefaultSampleSize);
      return cb_getDefaultSampleSize;
    }

    static long n_GetDefaultSampleSize (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.DefaultSampleSize;
    }
#pragma warning restore 0169

    static Delegate cb_setDefaultSampleSize_J;
#pragma warning disable 0169
    static Delegate GetSetDefaultSampleSize_JHandler ()
    {
      if (cb_setDefaultSampleSize_J == null)
        cb_setDefaultSampleSize_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetDefaultSampleSize_J);
      return cb_setDefaultSampleSize_J;
    }

    static void n_SetDefaultSampleSize_J (IntPtr jnienv, IntPtr native__this, long defaultSampleSize)
    {
      global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.DefaultSampleSize = defaultSampleSize;
    }
#pragma warning restore 0169

    /// <summary>
    /// Forwards to Java's getDefaultSampleSize and setDefaultSampleSize; the value is a long in
    /// both directions.
    /// </summary>
    public virtual unsafe long DefaultSampleSize {
      [Register ("getDefaultSampleSize", "()J", "GetGetDefaultSampleSizeHandler")]
      get {
        const string __id = "getDefaultSampleSize.()J";
        try {
          long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
          return __rm;
        } finally {
        }
      }
      [Register ("setDefaultSampleSize", "(J)V", "GetSetDefaultSampleSize_JHandler")]
      set {
        const string __id = "setDefaultSampleSize.(J)V";
        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue (value);
          _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        } finally {
        }
      }
    }

    /// <summary>
    /// Callbacks and property for the track id use the same long-valued pattern again.
    /// </summary>
    static Delegate cb_getTrackId;
#pragma warning disable 0169
    static Delegate GetGetTrackIdHandler ()
    {
      if (cb_getTrackId == null)
        cb_getTrackId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTrackId);
      return cb_getTrackId;
    }

    static long n_GetTrackId (IntPtr jnienv, IntPtr native__this)
    {
      global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return __this.TrackId;
    }
#pragma warning restore 0169

    static Delegate cb_setTrackId_J;
#pragma warning disable 0169
    static Delegate GetSetTrackId_JHandler ()
    {
      if (cb_setTrackId_J == null)
        cb_setTrackId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTrackId_J);
      return cb_setTrackId_J;
    }

    static void n_SetTrackId_J (IntPtr jnienv, IntPtr native__this, long trackId)
    {
      global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      __this.TrackId = trackId;
    }
#pragma warning restore 0169

    /// <summary>
    /// Gets or sets the track id held by the Java object; each access is one JNI call, so the value
    /// is always current.
    /// </summary>
    public virtual unsafe long TrackId {
      [Register ("getTrackId", "()J", "GetGetTrackIdHandler")]
      get {
        const string __id = "getTrackId.()J";
        try {
          long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
          return __rm;
        } finally {
        }
      }
      // Setter for the track id; it sends one long argument, like the other "(J)V" setters.
      [Register ("setTrackId", "(J)V", "GetSetTrackId_JHandler")]
      set {
        const string __id = "setTrackId.(J)V";
        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          __args [0] = new JniArgumentValue (value);
          _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        } finally {
        }
      }
    }

    /// <summary>
    /// Caches the callback through which Java's _parseDetails reaches the managed method.
    /// </summary>
    static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
    static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
    {
      if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
        cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
      return cb__parseDetails_Ljava_nio_ByteBuffer_;
    }

    /// <summary>
    /// Wraps the Java ByteBuffer handle without taking ownership, then calls the managed
    /// _parseDetails, which a managed subclass can override.
    /// </summary>
    static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
    {
      global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
      __this._parseDetails (content);
    }
#pragma warning restore 0169

    /// <summary>
    /// Has the Java object read its fields from content. Signature "(Ljava/nio/ByteBuffer;)V" takes
    /// one buffer and returns nothing.
    /// </summary>
    [Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
    protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
    {
      const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // A null buffer is passed to Java as a zero handle. How the Java side handles that depends
        // on its own code.
        __args [0] = new JniArgumentValue ((object) content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
        _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
      } finally {
        // Keeps the managed buffer wrapper alive until Java has finished with its handle.
        GC.KeepAlive (content);
      }
    }

    /// <summary>
    /// Caches the callback through which Java's getContent reaches the managed method.
    /// </summary>
    static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
    static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
    {
      if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
        cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
      return cb_getContent_Ljava_nio_ByteBuffer_;
    }

    /// <summary>
    /// Wraps the caller's buffer handle without taking ownership and passes the buffer to the
    /// managed GetContent.
    /// </summary>
    static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
    {
      global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackExtendsBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
      __this.GetContent (byteBuffer);
    }
#pragma warning restore 0169

    /// <summary>
    /// Has the Java object write its content into byteBuffer; the result is in the buffer, since
    /// nothing is returned.
    /// </summary>
    [Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
    protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
    {
      const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue ((object) byteBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
        _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
      } finally {
        GC.KeepAlive (byteBuffer);
      }
    }

    /// <summary>
    /// The member table every call in this class uses: it binds the Java class path to the managed
    /// type and caches method IDs by name and signature. Because it is static and readonly, one
    /// table serves all instances.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/fragment/TrackExtendsBox", typeof (TrackExtendsBox));
  }
}
