/*
 * Wraps a sealed Java class whose static Write takes a long value, a ByteBuffer and an int byte
 * count, forwarding the call over JNI through the static _members table. A public constructor
 * creates a new Java instance, and an internal one wraps an existing reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso {
  [global::Android.Runtime.Register ("com/coremedia/iso/IsoTypeWriterVariable", DoNotGenerateAcw=true)]
  public sealed partial class IsoTypeWriterVariable : global::Java.Lang.Object {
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
    internal IsoTypeWriterVariable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    [global::Android.Runtime.Register (".ctor", "()V", "")]
    public unsafe IsoTypeWriterVariable () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A non-zero handle means a Java instance is already attached, so construction stops here.
      if (Handle != IntPtr.Zero)
        return;

      try {
        // The Java object is created for the runtime type, SetHandle takes ownership of its local
        // reference, then FinishCreateInstance completes construction.
        var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
      } finally {
      }
    }

    [global::Android.Runtime.Register ("write", "(JLjava/nio/ByteBuffer;I)V", "")]
    public static unsafe void Write (long v, global::Java.Nio.ByteBuffer? bb, int bytes)
    {
      try {
        // Arguments are packed in the order of the Java signature: the long value, the buffer,
        // then the int count.
        JniArgumentValue* __args = stackalloc JniArgumentValue [3];
        __args [0] = new JniArgumentValue (v);
        // A null buffer is passed as a null JNI reference; otherwise the buffer's own handle is
        // used.
        __args [1] = new JniArgumentValue ((bb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
        __args [2] = new JniArgumentValue (bytes);
        _members.StaticMethods.InvokeVoidMethod ("write.(JLjava/nio/ByteBuffer;I)V", __args);
      } finally {
        // Keeps bb alive until the static Java call returns, because only its raw handle is held
        // in __args.
        global::System.GC.KeepAlive (bb);
      }
    }

    /// <summary>
    /// Static JNI member table bound to this Java class; the static Write call resolves through it.
    /// </summary>
    static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/coremedia/iso/IsoTypeWriterVariable", typeof (IsoTypeWriterVariable));
  }
}
