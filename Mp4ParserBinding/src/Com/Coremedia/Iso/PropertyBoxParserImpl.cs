/*
 * Wraps a Java box parser subclass that can be built from a string array or from a Properties
 * mapping, and lets CreateBox and Invoke flow in both directions. Calls from .NET marshal the
 * strings and the byte array into JNI local references, call the Java method virtually, copy the
 * Java array back into the managed array, and free the references. Calls from Java into a managed
 * override arrive at the static n_ methods, which find the managed peer, convert the arguments,
 * call the virtual method and copy the byte array back to Java. The callback delegates are created
 * on first request and cached in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso {

  [global::Android.Runtime.Register ("com/coremedia/iso/PropertyBoxParserImpl", DoNotGenerateAcw=true)]
  public partial class PropertyBoxParserImpl : global::Com.Coremedia.Iso.AbstractBoxParser {
    internal static new IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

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
    /// Wraps an existing Java reference; subclasses use it to share an already created Java object.
    /// </summary>
    protected PropertyBoxParserImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    [global::Android.Runtime.Register (".ctor", "([Ljava/lang/String;)V", "")]
    public unsafe PropertyBoxParserImpl (params string[] customProperties) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A non-zero handle means a Java instance is already attached, so no second one is created.
      if (Handle != IntPtr.Zero)
        return;

      // The params array is copied into a new Java String array passed as the single constructor
      // argument.
      IntPtr native_customProperties = JNIEnv.NewArray (customProperties);
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (native_customProperties);
        // Creates the Java object for the runtime type, binds its local reference to this peer,
        // then completes the Java constructor.
        var __r = _members.InstanceMethods.StartCreateInstance ("([Ljava/lang/String;)V", GetType (), __args);
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("([Ljava/lang/String;)V", this, __args);
      } finally {
        // Only when customProperties is non-null is the Java array copied back into it and its
        // local reference deleted.
        if (customProperties != null) {
          JNIEnv.CopyArray (native_customProperties, customProperties);
          JNIEnv.DeleteLocalRef (native_customProperties);
        }
        global::System.GC.KeepAlive (customProperties);
      }
    }

    [global::Android.Runtime.Register (".ctor", "(Ljava/util/Properties;)V", "")]
    public unsafe PropertyBoxParserImpl (global::Java.Util.Properties mapping) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      if (Handle != IntPtr.Zero)
        return;

      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // A null mapping is passed as a null JNI reference; otherwise its own handle is passed.
        __args [0] = new JniArgumentValue ((mapping == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mapping).Handle);
        var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Properties;)V", GetType (), __args);
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Properties;)V", this, __args);
      } finally {
        global::System.GC.KeepAlive (mapping);
      }
    }

    /// <summary>
    /// Cached callback delegate for createBox; null until the handler below first runs.
    /// </summary>
    static Delegate? cb_createBox_Ljava_lang_String_arrayBLjava_lang_String_;
#pragma warning disable 0169
    /// <summary>
    /// Returns the delegate the runtime uses as the native body of createBox when a managed
    /// subclass overrides CreateBox, creating it once and then reusing it.
    /// </summary>
    static Delegate GetCreateBox_Ljava_lang_String_arrayBLjava_lang_String_Handler ()
    {
      if (cb_createBox_Ljava_lang_String_arrayBLjava_lang_String_ == null)
        cb_createBox_Ljava_lang_String_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_CreateBox_Ljava_lang_String_arrayBLjava_lang_String_);
      return cb_createBox_Ljava_lang_String_arrayBLjava_lang_String_;
    }

    /// <summary>
    /// Entry point from Java: gets the managed peer for native__this without taking ownership,
    /// converts type and parent to strings and userType to a byte array, calls the virtual
    /// CreateBox so any managed override runs, and hands the result back as a new local JNI
    /// reference.
    /// </summary>
    static IntPtr n_CreateBox_Ljava_lang_String_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type, IntPtr native_userType, IntPtr native_parent)
    {
      global::Com.Coremedia.Iso.PropertyBoxParserImpl __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.PropertyBoxParserImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
      string? type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
      byte[]? userType = (byte[]?) JNIEnv.GetArray (native_userType, JniHandleOwnership.DoNotTransfer, typeof (byte));
      string? parent = JNIEnv.GetString (native_parent, JniHandleOwnership.DoNotTransfer);
      IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateBox (type, userType, parent));
      // Copies the managed array back into the Java array so Java sees any change the override
      // made to userType.
      if (userType != null)
        JNIEnv.CopyArray (userType, native_userType);
      return __ret;
    }
#pragma warning restore 0169

    /// <summary>
    /// Sends a createBox call to Java with three freshly made local references and returns the
    /// resulting box.
    /// </summary>
    [global::Android.Runtime.Register ("createBox", "(Ljava/lang/String;[BLjava/lang/String;)Lcom/coremedia/iso/boxes/Box;", "GetCreateBox_Ljava_lang_String_arrayBLjava_lang_String_Handler")]
    public override unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateBox (string type, byte[] userType, string parent)
    {
      IntPtr native_type = JNIEnv.NewString (type);
      IntPtr native_userType = JNIEnv.NewArray (userType);
      IntPtr native_parent = JNIEnv.NewString (parent);
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [3];
        __args [0] = new JniArgumentValue (native_type);
        __args [1] = new JniArgumentValue (native_userType);
        __args [2] = new JniArgumentValue (native_parent);
        var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("createBox.(Ljava/lang/String;[BLjava/lang/String;)Lcom/coremedia/iso/boxes/Box;", this, __args);
        // TransferLocalRef lets the returned wrapper own the Java local reference, so it is not
        // deleted here.
        return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
      } finally {
        // All three local references are freed even if the Java call throws; the byte array is
        // copied back first so in-place Java changes reach the caller's array.
        JNIEnv.DeleteLocalRef (native_type);
        if (userType != null) {
          JNIEnv.CopyArray (native_userType, userType);
          JNIEnv.DeleteLocalRef (native_userType);
        }
        JNIEnv.DeleteLocalRef (native_parent);
        global::System.GC.KeepAlive (userType);
      }
    }

    /// <summary>
    /// Cached callback delegate for invoke; null until the handler below first runs.
    /// </summary>
    static Delegate? cb_invoke_Ljava_lang_String_arrayBLjava_lang_String_;
#pragma warning disable 0169
    /// <summary>
    /// Returns the delegate the runtime uses as the native body of invoke when a managed subclass
    /// overrides Invoke, created once and then reused.
    /// </summary>
    static Delegate GetInvoke_Ljava_lang_String_arrayBLjava_lang_String_Handler ()
    {
      if (cb_invoke_Ljava_lang_String_arrayBLjava_lang_String_ == null)
        cb_invoke_Ljava_lang_String_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Invoke_Ljava_lang_String_arrayBLjava_lang_String_);
      return cb_invoke_Ljava_lang_String_arrayBLjava_lang_String_;
    }

    /// <summary>
    /// Entry point from Java for invoke: converts the three arguments like the createBox callback,
    /// calls the virtual Invoke, then copies userType back to the Java array; nothing is returned.
    /// </summary>
    static void n_Invoke_Ljava_lang_String_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type, IntPtr native_userType, IntPtr native_parent)
    {
      global::Com.Coremedia.Iso.PropertyBoxParserImpl __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.PropertyBoxParserImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
      string? type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
      byte[]? userType = (byte[]?) JNIEnv.GetArray (native_userType, JniHandleOwnership.DoNotTransfer, typeof (byte));
      string? parent = JNIEnv.GetString (native_parent, JniHandleOwnership.DoNotTransfer);
      __this.Invoke (type, userType, parent);
      if (userType != null)
        JNIEnv.CopyArray (userType, native_userType);
    }
#pragma warning restore 0169

    /// <summary>
    /// Forwards to the Java invoke with the same marshalling and cleanup as CreateBox, but with no
    /// result.
    /// </summary>
    [global::Android.Runtime.Register ("invoke", "(Ljava/lang/String;[BLjava/lang/String;)V", "GetInvoke_Ljava_lang_String_arrayBLjava_lang_String_Handler")]
    public virtual unsafe void Invoke (string? type, byte[]? userType, string? parent)
    {
      IntPtr native_type = JNIEnv.NewString (type);
      IntPtr native_userType = JNIEnv.NewArray (userType);
      IntPtr native_parent = JNIEnv.NewString (parent);
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [3];
        __args [0] = new JniArgumentValue (native_type);
        __args [1] = new JniArgumentValue (native_userType);
        __args [2] = new JniArgumentValue (native_parent);
        _members.InstanceMethods.InvokeVirtualVoidMethod ("invoke.(Ljava/lang/String;[BLjava/lang/String;)V", this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_type);
        if (userType != null) {
          JNIEnv.CopyArray (native_userType, userType);
          JNIEnv.DeleteLocalRef (native_userType);
        }
        JNIEnv.DeleteLocalRef (native_parent);
        global::System.GC.KeepAlive (userType);
      }
    }

    /// <summary>
    /// Static JNI member table for this Java class, shared by constructors and both forwarding
    /// methods.
    /// </summary>
    static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/coremedia/iso/PropertyBoxParserImpl", typeof (PropertyBoxParserImpl));
  }
}
