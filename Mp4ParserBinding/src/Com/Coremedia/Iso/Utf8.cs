/*
 * Exposes the static UTF-8 helpers of a Java class: two Convert overloads, bytes to string and
 * string to bytes, plus a UTF-8 byte-length count. Each method turns its argument into a JNI local
 * reference, calls the static Java method through _members, converts the result back to a managed
 * value, and releases the local reference in a finally block. The constructors only create or wrap
 * an instance; none of the helpers needs one.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso {
  [global::Android.Runtime.Register ("com/coremedia/iso/Utf8", DoNotGenerateAcw=true)]
  public sealed partial class Utf8 : global::Java.Lang.Object {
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
    /// Wraps an existing Java reference; only code in this assembly can call it.
    /// </summary>
    internal Utf8 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    [global::Android.Runtime.Register (".ctor", "()V", "")]
    public unsafe Utf8 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A non-zero handle means a Java instance is already attached, so construction stops here.
      if (Handle != IntPtr.Zero)
        return;

      try {
        var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
      } finally {
      }
    }

    [global::Android.Runtime.Register ("convert", "([B)Ljava/lang/String;", "")]
    public static unsafe string Convert (byte[] b)
    {
      // The managed bytes are copied into a new Java byte array passed as the only argument.
      IntPtr native_b = JNIEnv.NewArray (b);
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (native_b);
        var __rm = _members.StaticMethods.InvokeObjectMethod ("convert.([B)Ljava/lang/String;", __args);
        // TransferLocalRef releases the returned Java string reference once it has been turned
        // into a managed string.
        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
      } finally {
        // When b is non-null, the Java array is copied back into b and its local reference is
        // deleted.
        if (b != null) {
          JNIEnv.CopyArray (native_b, b);
          JNIEnv.DeleteLocalRef (native_b);
        }
        global::System.GC.KeepAlive (b);
      }
    }

    [global::Android.Runtime.Register ("convert", "(Ljava/lang/String;)[B", "")]
    public static unsafe byte[] Convert (string? s)
    {
      IntPtr native_s = JNIEnv.NewString (s);
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (native_s);
        var __rm = _members.StaticMethods.InvokeObjectMethod ("convert.(Ljava/lang/String;)[B", __args);
        // The returned Java byte array is copied into a new managed array and its local reference
        // is released.
        return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
      } finally {
        JNIEnv.DeleteLocalRef (native_s);
      }
    }

    [global::Android.Runtime.Register ("utf8StringLengthInBytes", "(Ljava/lang/String;)I", "")]
    public static unsafe int Utf8StringLengthInBytes (string? utf8)
    {
      // The string becomes a local Java string reference that the finally block deletes.
      IntPtr native_utf8 = JNIEnv.NewString (utf8);
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (native_utf8);
        // The count comes back as a plain int, so no result reference needs releasing.
        var __rm = _members.StaticMethods.InvokeInt32Method ("utf8StringLengthInBytes.(Ljava/lang/String;)I", __args);
        return __rm;
      } finally {
        JNIEnv.DeleteLocalRef (native_utf8);
      }
    }

    /// <summary>
    /// Static JNI member table for this Java class; every static helper resolves through it.
    /// </summary>
    static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/coremedia/iso/Utf8", typeof (Utf8));
  }
}
