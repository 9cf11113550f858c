/*
 * Exposes a Java class to .NET through JNI as an abstract managed peer, plus an internal concrete
 * subclass so a Java instance of this type can still be wrapped even though the base class is
 * abstract. The abstract class supplies the JNI peer metadata and two constructors: one wraps an
 * existing Java reference and one creates a new Java object from a type string. The invoker
 * subclass forwards ContentSize, _parseDetails and GetContent to the Java implementations through
 * abstract-method calls on its own _members table. Both classes keep a separate static _members,
 * bound to the same Java class name but to different managed types.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {

  [global::Android.Runtime.Register ("com/coremedia/iso/boxes/AbstractMediaHeaderBox", DoNotGenerateAcw=true)]
  public abstract partial class AbstractMediaHeaderBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
    /// <summary>
    /// Hides the inherited class_ref so lookups here resolve to this Java class rather than the
    /// parent's, reading the handle from _members.
    /// </summary>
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

    /// <summary>
    /// Reported to the base Java.Lang.Object machinery so it knows which Java class this peer
    /// corresponds to.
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
    /// Wraps an existing Java reference; transfer tells the base class whether this object takes
    /// ownership of that handle.
    /// </summary>
    protected AbstractMediaHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    [global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
    protected unsafe AbstractMediaHeaderBox (string? type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A non-zero handle means a Java instance is already attached, so no second Java object is
      // created.
      if (Handle != IntPtr.Zero)
        return;

      // The type string becomes a JNI local reference, which the finally block deletes whether or
      // not construction throws.
      IntPtr native_type = JNIEnv.NewString (type);
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (native_type);
        // StartCreateInstance yields the new Java reference for the runtime type, SetHandle takes
        // ownership of that local reference, and FinishCreateInstance completes construction, so
        // the managed peer is bound before construction finishes.
        var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
      } finally {
        JNIEnv.DeleteLocalRef (native_type);
      }
    }

    /// <summary>
    /// Static JNI member table for this Java class, used for every constructor and method lookup in
    /// the abstract class.
    /// </summary>
    static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/coremedia/iso/boxes/AbstractMediaHeaderBox", typeof (AbstractMediaHeaderBox));

  }

  [global::Android.Runtime.Register ("com/coremedia/iso/boxes/AbstractMediaHeaderBox", DoNotGenerateAcw=true)]
  internal partial class AbstractMediaHeaderBoxInvoker : AbstractMediaHeaderBox {

    /// <summary>
    /// Used to wrap an existing Java reference; this is the only way the invoker is constructed.
    /// </summary>
    public AbstractMediaHeaderBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
    protected override global::System.Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    protected override unsafe long ContentSize {
      [global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
      get {
        try {
          // Dispatches virtually to the Java getContentSize, since the method has no body on the
          // Java base class.
          long __rm = _members.InstanceMethods.InvokeAbstractInt64Method ("getContentSize.()J", this, null);
          return __rm;
        } finally {
        }
      }
    }

    [global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
    protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? p0)
    {
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // A null buffer is passed as a null JNI reference; otherwise the buffer's own handle is
        // passed.
        __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
        _members.InstanceMethods.InvokeAbstractVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
      } finally {
        // Only the raw handle sits in __args, so KeepAlive stops p0 from being collected, and its
        // handle released, before the Java call returns.
        global::System.GC.KeepAlive (p0);
      }
    }

    [global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
    protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? p0)
    {
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
        _members.InstanceMethods.InvokeAbstractVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
      } finally {
        global::System.GC.KeepAlive (p0);
      }
    }

    /// <summary>
    /// Same Java class name as the base table, but keyed to the invoker type so calls resolve on
    /// the invoker.
    /// </summary>
    static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/coremedia/iso/boxes/AbstractMediaHeaderBox", typeof (AbstractMediaHeaderBoxInvoker));
  }
}
