/*
 * Exposes a Java box class and its nested Entry class to C# through JNI, with one managed peer
 * object for each Java object. Calls go in two directions. Each property or method sends its call
 * to the Java object through _members.InstanceMethods, using a "name.signature" key. Each static
 * n_* method handles calls the other way: it finds the managed peer for a Java handle and calls
 * the managed member, so a managed override runs when Java calls that method. The Get*Handler
 * methods build the delegates for those n_* methods on first request and cache them, and the
 * Register attributes on the members name these handlers.
 */
using System;
using System.Collections.Generic;
using Java.Nio;
using System.Collections;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {
  /// <summary>
  /// Binds this type to the existing Java class of the same path. DoNotGenerateAcw=true means no
  /// Java wrapper class is produced for it.
  /// </summary>
  [global::Android.Runtime.Register ("com/coremedia/iso/boxes/EditListBox", DoNotGenerateAcw=true)]
  public class EditListBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {

    /// <summary>
    /// Callback delegate caches. Each stays null until its Get*Handler first runs, and is then
    /// reused.
    /// </summary>
    static Delegate cb_getContentSize;
    static Delegate cb_getEntries;
    static Delegate cb_setEntries_Ljava_util_List_;
    static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
    static Delegate cb_getContent_Ljava_nio_ByteBuffer_;

    /// <summary>
    /// The JNI class reference and method lookups shared by every member of this type. Methods are
    /// found by the exact "name.signature" strings used below, so a signature that does not match
    /// the Java class fails when the call is made.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/EditListBox", typeof (EditListBox));

    /// <summary>
    /// Raw JNI handle of the Java class, read from the shared _members.
    /// </summary>
    internal static IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get {
        return _members;
      }
    }

    /// <summary>
    /// ThresholdClass and ThresholdType report this class and its managed type. The interop layer
    /// uses them to tell this type apart from managed subclasses.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
      get {
        return _members.ManagedPeerType;
      }
    }

    /// <summary>
    /// Wraps an existing Java reference. transfer decides whether this wrapper takes ownership of
    /// that reference or leaves it with the caller.
    /// </summary>
    protected EditListBox (IntPtr javaReference, JniHandleOwnership transfer)
      : base (javaReference, transfer)
    {
    }

    [global::Android.Runtime.Register (".ctor", "()V", "")]
    public unsafe EditListBox ()
      : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A handle already present means the Java object exists, so this peer is being attached to
      // it. Creating another Java instance here would leave two objects.
      if (Handle != IntPtr.Zero)
        return;

      try {
        // Passing this.GetType() creates the Java object for the actual runtime type, so a
        // registered subclass gets its own Java class. The handle is set before
        // FinishCreateInstance runs the Java constructor, so any callback during construction can
        // resolve this peer.
        var instance = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
        SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
      } finally {
      }
    }

    /// <summary>
    /// Builds the wrapped delegate for n_GetContentSize on first use and returns the cached one
    /// afterwards.
    /// </summary>
    static Delegate GetGetContentSizeHandler ()
    {
      if (cb_getContentSize == null)
        cb_getContentSize = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_J (n_GetContentSize));
      return cb_getContentSize;
    }

    /// <summary>
    /// Called from Java. DoNotTransfer leaves the reference with the JNI caller, and the virtual
    /// ContentSize property means a managed override supplies the value.
    /// </summary>
    static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
    {
      var box = global::Java.Lang.Object.GetObject<EditListBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return box.ContentSize;
    }

    /// <summary>
    /// Calls Java getContentSize ("()J", a Java long) through virtual dispatch and returns the long
    /// unchanged.
    /// </summary>
    protected override unsafe long ContentSize {
      [global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
      get {
        try {
          long result = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
          return result;
        } finally {
        }
      }
    }

    /// <summary>
    /// Same lazy caching as the other handlers, here for the entries getter callback.
    /// </summary>
    static Delegate GetGetEntriesHandler ()
    {
      if (cb_getEntries == null)
        cb_getEntries = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetEntries));
      return cb_getEntries;
    }

    /// <summary>
    /// Converts the managed list to a new local Java reference. That local reference is what the
    /// JNI call hands back to Java.
    /// </summary>
    static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
    {
      var box = global::Java.Lang.Object.GetObject<EditListBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      return JavaList<EditListBox.Entry>.ToLocalJniHandle (box.Entries);
    }

    static Delegate GetSetEntries_Ljava_util_List_Handler ()
    {
      if (cb_setEntries_Ljava_util_List_ == null)
        cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_SetEntries_Ljava_util_List_));
      return cb_setEntries_Ljava_util_List_;
    }

    static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entries)
    {
      var box = global::Java.Lang.Object.GetObject<EditListBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      // Wraps the caller's Java list without taking ownership, then passes it to the virtual
      // setter so an override sees it.
      var entries = JavaList<EditListBox.Entry>.FromJniHandle (native_entries, JniHandleOwnership.DoNotTransfer);
      box.Entries = entries;
    }

    public virtual unsafe IList<EditListBox.Entry> Entries {
      [global::Android.Runtime.Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
      get {
        try {
          var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEntries.()Ljava/util/List;", this, null);
          // TransferLocalRef hands the local reference from the call result over to the returned
          // wrapper, which then owns it.
          return JavaList<EditListBox.Entry>.FromJniHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
        }
      }
      [global::Android.Runtime.Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
      set {
        // native_value is a local reference owned by this setter. The finally block deletes it
        // even if the Java call throws.
        IntPtr native_value = JavaList<EditListBox.Entry>.ToLocalJniHandle (value);
        try {
          JniArgumentValue* args = stackalloc JniArgumentValue [1];
          args [0] = new JniArgumentValue (native_value);
          _members.InstanceMethods.InvokeVirtualVoidMethod ("setEntries.(Ljava/util/List;)V", this, args);
        } finally {
          JNIEnv.DeleteLocalRef (native_value);
          // Keeps value reachable until the Java call has returned, so its Java side is not
          // collected during the call.
          GC.KeepAlive (value);
        }
      }
    }

    /// <summary>
    /// Lazily caches the delegate for the _parseDetails callback from Java.
    /// </summary>
    static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
    {
      if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
        cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n__parseDetails_Ljava_nio_ByteBuffer_));
      return cb__parseDetails_Ljava_nio_ByteBuffer_;
    }

    /// <summary>
    /// Called from Java with a buffer handle. The buffer is wrapped without taking ownership and
    /// passed to the managed _parseDetails, which may be overridden.
    /// </summary>
    static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
    {
      var box = global::Java.Lang.Object.GetObject<EditListBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      var content = global::Java.Lang.Object.GetObject<ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
      box._parseDetails (content);
    }

    /// <summary>
    /// Sends the buffer to Java _parseDetails. A null content becomes IntPtr.Zero, which Java
    /// receives as null.
    /// </summary>
    [global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
    protected override unsafe void _parseDetails (ByteBuffer content)
    {
      try {
        JniArgumentValue* args = stackalloc JniArgumentValue [1];
        args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
        _members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, args);
      } finally {
        // Keeps content alive until Java returns, because only its raw handle was passed.
        GC.KeepAlive (content);
      }
    }

    /// <summary>
    /// Lazily caches the delegate for the box's getContent callback.
    /// </summary>
    static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
    {
      if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
        cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_GetContent_Ljava_nio_ByteBuffer_));
      return cb_getContent_Ljava_nio_ByteBuffer_;
    }

    /// <summary>
    /// Called from Java. Wraps the buffer handle without taking ownership and sends it to the
    /// managed GetContent.
    /// </summary>
    static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
    {
      var box = global::Java.Lang.Object.GetObject<EditListBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      var byteBuffer = global::Java.Lang.Object.GetObject<ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
      box.GetContent (byteBuffer);
    }

    /// <summary>
    /// Sends the buffer to Java getContent, which returns nothing. Any effect is on the Java side,
    /// such as the buffer's contents, not on a return value.
    /// </summary>
    [global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
    protected override unsafe void GetContent (ByteBuffer byteBuffer)
    {
      try {
        JniArgumentValue* args = stackalloc JniArgumentValue [1];
        args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
        _members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, args);
      } finally {
        GC.KeepAlive (byteBuffer);
      }
    }

    /// <summary>
    /// Peer for the nested Java Entry class. It uses the same pattern as the outer box, with its
    /// own _members and its own callback caches.
    /// </summary>
    [global::Android.Runtime.Register ("com/coremedia/iso/boxes/EditListBox$Entry", DoNotGenerateAcw=true)]
    public class Entry : global::Java.Lang.Object {

      /// <summary>
      /// These caches are separate from the outer class's fields of the same names. Each class
      /// registers its own callbacks.
      /// </summary>
      static Delegate cb_getMediaRate;
      static Delegate cb_setMediaRate_D;
      static Delegate cb_getMediaTime;
      static Delegate cb_setMediaTime_J;
      static Delegate cb_getSegmentDuration;
      static Delegate cb_setSegmentDuration_J;
      static Delegate cb_getContent_Ljava_nio_ByteBuffer_;

      /// <summary>
      /// Lookups for the Entry Java class. ManagedPeerType is EditListBox.Entry, not the outer box.
      /// </summary>
      static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/EditListBox$Entry", typeof (EditListBox.Entry));

      internal static IntPtr class_ref {
        get {
          return _members.JniPeerType.PeerReference.Handle;
        }
      }

      [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
      public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        get {
          return _members;
        }
      }

      [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
      protected override IntPtr ThresholdClass {
        get {
          return _members.JniPeerType.PeerReference.Handle;
        }
      }

      [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
      protected override global::System.Type ThresholdType {
        get {
          return _members.ManagedPeerType;
        }
      }

      /// <summary>
      /// Wraps an existing Java Entry reference. transfer decides ownership of that reference.
      /// </summary>
      protected Entry (IntPtr javaReference, JniHandleOwnership transfer)
        : base (javaReference, transfer)
      {
      }

      /// <summary>
      /// Creates a Java Entry from an owning box and a buffer, passing both handles to the Java
      /// constructor. Either argument may be null and is then sent as IntPtr.Zero.
      /// </summary>
      [global::Android.Runtime.Register (".ctor", "(Lcom/coremedia/iso/boxes/EditListBox;Ljava/nio/ByteBuffer;)V", "")]
      public unsafe Entry (global::Com.Coremedia.Iso.Boxes.EditListBox editListBox, global::Java.Nio.ByteBuffer bb)
        : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
      {
        if (Handle != IntPtr.Zero)
          return;

        try {
          // The argument order must match the signature: the box first, then the buffer.
          JniArgumentValue* args = stackalloc JniArgumentValue [2];
          args [0] = new JniArgumentValue ((editListBox == null) ? IntPtr.Zero : editListBox.Handle);
          args [1] = new JniArgumentValue ((bb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
          var instance = _members.InstanceMethods.StartCreateInstance ("(Lcom/coremedia/iso/boxes/EditListBox;Ljava/nio/ByteBuffer;)V", this.GetType (), args);
          // The handle is set before FinishCreateInstance so callbacks made during the Java
          // constructor can resolve this peer.
          SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
          _members.InstanceMethods.FinishCreateInstance ("(Lcom/coremedia/iso/boxes/EditListBox;Ljava/nio/ByteBuffer;)V", this, args);
        } finally {
          // Both reference arguments are kept alive until construction finishes, because only
          // their handles were passed.
          GC.KeepAlive (editListBox);
          GC.KeepAlive (bb);
        }
      }

      /// <summary>
      /// Creates a Java Entry from explicit values. The signature "JJD" means two longs and then a
      /// double, so the arguments go in as segmentDuration, mediaTime, mediaRate, in that order.
      /// </summary>
      [global::Android.Runtime.Register (".ctor", "(Lcom/coremedia/iso/boxes/EditListBox;JJD)V", "")]
      public unsafe Entry (global::Com.Coremedia.Iso.Boxes.EditListBox editListBox, long segmentDuration, long mediaTime, double mediaRate)
        : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
      {
        if (Handle != IntPtr.Zero)
          return;

        try {
          // Four argument slots: the box reference followed by the three primitive values.
          JniArgumentValue* args = stackalloc JniArgumentValue [4];
          args [0] = new JniArgumentValue ((editListBox == null) ? IntPtr.Zero : editListBox.Handle);
          args [1] = new JniArgumentValue (segmentDuration);
          args [2] = new JniArgumentValue (mediaTime);
          args [3] = new JniArgumentValue (mediaRate);
          var instance = _members.InstanceMethods.StartCreateInstance ("(Lcom/coremedia/iso/boxes/EditListBox;JJD)V", this.GetType (), args);
          SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
          _members.InstanceMethods.FinishCreateInstance ("(Lcom/coremedia/iso/boxes/EditListBox;JJD)V", this, args);
        } finally {
          // Only editListBox needs KeepAlive. The other three arguments are primitives whose
          // values were copied into args.
          GC.KeepAlive (editListBox);
        }
      }

      /// <summary>
      /// Lazily caches the delegate that lets Java call the managed MediaRate getter.
      /// </summary>
      static Delegate GetGetMediaRateHandler ()
      {
        if (cb_getMediaRate == null)
          cb_getMediaRate = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_D (n_GetMediaRate));
        return cb_getMediaRate;
      }

      /// <summary>
      /// Called from Java. Returns MediaRate from the managed peer, so a managed override supplies
      /// the value.
      /// </summary>
      static double n_GetMediaRate (IntPtr jnienv, IntPtr native__this)
      {
        var entry = global::Java.Lang.Object.GetObject<EditListBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return entry.MediaRate;
      }

      /// <summary>
      /// Lazily caches the delegate for the MediaRate setter callback.
      /// </summary>
      static Delegate GetSetMediaRate_DHandler ()
      {
        if (cb_setMediaRate_D == null)
          cb_setMediaRate_D = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPD_V (n_SetMediaRate_D));
        return cb_setMediaRate_D;
      }

      /// <summary>
      /// Called from Java with a double. It goes through the virtual MediaRate setter, which calls
      /// Java setMediaRate unless a subclass overrides it.
      /// </summary>
      static void n_SetMediaRate_D (IntPtr jnienv, IntPtr native__this, double mediaRate)
      {
        var entry = global::Java.Lang.Object.GetObject<EditListBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        entry.MediaRate = mediaRate;
      }

      /// <summary>
      /// Reads with "()D" and writes with "(D)V". Values pass unchanged as Java doubles in both
      /// directions.
      /// </summary>
      public virtual unsafe double MediaRate {
        [global::Android.Runtime.Register ("getMediaRate", "()D", "GetGetMediaRateHandler")]
        get {
          try {
            double result = _members.InstanceMethods.InvokeVirtualDoubleMethod ("getMediaRate.()D", this, null);
            return result;
          } finally {
          }
        }
        [global::Android.Runtime.Register ("setMediaRate", "(D)V", "GetSetMediaRate_DHandler")]
        set {
          try {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (value);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setMediaRate.(D)V", this, args);
          } finally {
          }
        }
      }

      /// <summary>
      /// Lazily caches the delegate for the MediaTime getter callback.
      /// </summary>
      static Delegate GetGetMediaTimeHandler ()
      {
        if (cb_getMediaTime == null)
          cb_getMediaTime = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_J (n_GetMediaTime));
        return cb_getMediaTime;
      }

      /// <summary>
      /// Called from Java. Returns MediaTime from the managed peer.
      /// </summary>
      static long n_GetMediaTime (IntPtr jnienv, IntPtr native__this)
      {
        var entry = global::Java.Lang.Object.GetObject<EditListBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return entry.MediaTime;
      }

      /// <summary>
      /// Lazily caches the delegate for the MediaTime setter callback.
      /// </summary>
      static Delegate GetSetMediaTime_JHandler ()
      {
        if (cb_setMediaTime_J == null)
          cb_setMediaTime_J = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPJ_V (n_SetMediaTime_J));
        return cb_setMediaTime_J;
      }

      /// <summary>
      /// Called from Java with a long, which is sent to the virtual MediaTime setter.
      /// </summary>
      static void n_SetMediaTime_J (IntPtr jnienv, IntPtr native__this, long mediaTime)
      {
        var entry = global::Java.Lang.Object.GetObject<EditListBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        entry.MediaTime = mediaTime;
      }

      /// <summary>
      /// Maps to Java getMediaTime and setMediaTime with signatures "()J" and "(J)V". Values pass
      /// unchanged as 64-bit longs.
      /// </summary>
      public virtual unsafe long MediaTime {
        [global::Android.Runtime.Register ("getMediaTime", "()J", "GetGetMediaTimeHandler")]
        get {
          try {
            long result = _members.InstanceMethods.InvokeVirtualInt64Method ("getMediaTime.()J", this, null);
            return result;
          } finally {
          }
        }
        [global::Android.Runtime.Register ("setMediaTime", "(J)V", "GetSetMediaTime_JHandler")]
        set {
          try {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (value);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setMediaTime.(J)V", this, args);
          } finally {
          }
        }
      }

      /// <summary>
      /// Lazily caches the delegate for the SegmentDuration getter callback.
      /// </summary>
      static Delegate GetGetSegmentDurationHandler ()
      {
        if (cb_getSegmentDuration == null)
          cb_getSegmentDuration = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_J (n_GetSegmentDuration));
        return cb_getSegmentDuration;
      }

      /// <summary>
      /// Called from Java. Returns SegmentDuration from the managed peer.
      /// </summary>
      static long n_GetSegmentDuration (IntPtr jnienv, IntPtr native__this)
      {
        var entry = global::Java.Lang.Object.GetObject<EditListBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return entry.SegmentDuration;
      }

      /// <summary>
      /// Lazily caches the delegate for the SegmentDuration setter callback.
      /// </summary>
      static Delegate GetSetSegmentDuration_JHandler ()
      {
        if (cb_setSegmentDuration_J == null)
          cb_setSegmentDuration_J = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPJ_V (n_SetSegmentDuration_J));
        return cb_setSegmentDuration_J;
      }

      /// <summary>
      /// Called from Java with a long, which is sent to the virtual SegmentDuration setter.
      /// </summary>
      static void n_SetSegmentDuration_J (IntPtr jnienv, IntPtr native__this, long segmentDuration)
      {
        var entry = global::Java.Lang.Object.GetObject<EditListBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        entry.SegmentDuration = segmentDuration;
      }

      /// <summary>
      /// Maps to Java getSegmentDuration and setSegmentDuration. The value is a 64-bit long in both
      /// directions.
      /// </summary>
      public virtual unsafe long SegmentDuration {
        [global::Android.Runtime.Register ("getSegmentDuration", "()J", "GetGetSegmentDurationHandler")]
        get {
          try {
            long result = _members.InstanceMethods.InvokeVirtualInt64Method ("getSegmentDuration.()J", this, null);
            return result;
          } finally {
          }
        }
        [global::Android.Runtime.Register ("setSegmentDuration", "(J)V", "GetSetSegmentDuration_JHandler")]
        set {
          try {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (value);
            _members.InstanceMethods.InvokeVirtualVoidMethod ("setSegmentDuration.(J)V", this, args);
          } finally {
          }
        }
      }

      /// <summary>
      /// Entry's own cached getContent delegate, independent of the outer box's handler of the same
      /// name.
      /// </summary>
      static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
      {
        if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
          cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PPL_V (n_GetContent_Ljava_nio_ByteBuffer_));
        return cb_getContent_Ljava_nio_ByteBuffer_;
      }

      /// <summary>
      /// Called from Java. Wraps the buffer without taking ownership and sends it to
      /// Entry.GetContent.
      /// </summary>
      static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
      {
        var entry = global::Java.Lang.Object.GetObject<EditListBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var bb = global::Java.Lang.Object.GetObject<ByteBuffer> (native_bb, JniHandleOwnership.DoNotTransfer);
        entry.GetContent (bb);
      }

      [global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
      public virtual unsafe void GetContent (global::Java.Nio.ByteBuffer bb)
      {
        try {
          JniArgumentValue* args = stackalloc JniArgumentValue [1];
          args [0] = new JniArgumentValue ((bb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
          _members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, args);
        } finally {
          // Keeps bb reachable until the Java call returns, because only its handle was passed.
          GC.KeepAlive (bb);
        }
      }
    }
  }
}
