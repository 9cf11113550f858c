/*
 * Exposes a Java SampleToChunkBox object and its nested Entry records to managed code through JNI.
 * Each managed member calls a Java method looked up on the shared static _members table by a
 * name-plus-signature string, converting lists, byte buffers and long arrays between the two
 * sides. Calls in the other direction go through the static n_ methods: when a managed subclass
 * overrides a member, Java calls the n_ method, which finds the managed wrapper for the Java
 * object and calls the override. Each n_ method reaches Java through a delegate that its
 * Get...Handler method creates on first use and caches in a static field.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Nio;

namespace Com.Coremedia.Iso.Boxes
{
 // Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleToChunkBox']"
 [global::Android.Runtime.Register ("com/coremedia/iso/boxes/SampleToChunkBox", DoNotGenerateAcw=true)]
 public class SampleToChunkBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
 {
  /// <summary>
  /// Raw JNI class handle for the Java SampleToChunkBox type, read from _members; the `new`
  /// modifier hides the base class's own class_ref, so code in this assembly gets the handle for
  /// this class and not for AbstractFullBox.
  /// </summary>
  internal static new global::System.IntPtr class_ref {
   get {
    return _members.JniPeerType.PeerReference.Handle;
   }
  }
  /// <summary>
  /// Returns the member table of this class instead of the base class's, so lookups done through
  /// JniPeerMembers resolve against the Java SampleToChunkBox class.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ApiDesign", "CS0809:ObsoleteMemberOverridesNonObsoleteMember", Justification="<Pending>")]
  [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
  [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
  public override global::Java.Interop.JniPeerMembers JniPeerMembers {
   get { return _members; }
  }
  /// <summary>
  /// Both this handle and ThresholdType below come from the same _members, so they always describe
  /// the same class pair: the Java class and the managed type bound to it.
  /// </summary>
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ApiDesign", "CS0809:ObsoleteMemberOverridesNonObsoleteMember", Justification="<Pending>")]
  [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
  [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
  protected override global::System.IntPtr ThresholdClass {
   get { return _members.JniPeerType.PeerReference.Handle; }
  }

  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ApiDesign", "CS0809:ObsoleteMemberOverridesNonObsoleteMember", Justification="<Pending>")]
  [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
  [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
  protected override global::System.Type ThresholdType {
   get { return _members.ManagedPeerType; }
  }

  /// <summary>
  /// Used by the runtime to wrap a Java object that already exists; transfer says whether this
  /// wrapper takes ownership of javaReference or only borrows it.
  /// </summary>
  protected SampleToChunkBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

  // Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleToChunkBox']/constructor[@name='SampleToChunkBox' and count(parameter)=0]"
  [Register (".ctor", "()V", "")]
  public unsafe SampleToChunkBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
  {
   // A handle is already set when the runtime is wrapping an existing Java object, so creating a
   // second Java instance here would leave two Java objects for one wrapper.
   if (Handle != IntPtr.Zero)
    return;

   try {
    JniObjectReference o;
    // Passing the runtime type, rather than SampleToChunkBox, lets a managed subclass be matched
    // to its own Java peer class; the "()V" signature selects the Java no-argument constructor.
    o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
    // The local reference from StartCreateInstance becomes this wrapper's handle, and the wrapper
    // takes over releasing it.
    SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
    // Attaching the handle between the start and finish steps lets Java callbacks raised while the
    // Java constructor runs find this wrapper.
    _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
   } finally {
   }
  }
  
  /// <summary>
  /// Cached delegate for the getContentSize callback; it stays null until the first request and is
  /// reused after that.
  /// </summary>
  static Delegate cb_getContentSize;
#pragma warning disable 0169
  /// <summary>
  /// Named in the Register attribute on ContentSize, so the runtime calls it when it binds a
  /// managed override of getContentSize to Java.
  /// </summary>
  static Delegate GetGetContentSizeHandler ()
  {
   if (cb_getContentSize == null)
    cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
   return cb_getContentSize;
  }

  /// <summary>
  /// Entry point for Java when a managed subclass overrides ContentSize. DoNotTransfer leaves
  /// ownership of native__this with Java, and the call dispatches virtually to the override.
  /// </summary>
  static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
  {
   global::Com.Coremedia.Iso.Boxes.SampleToChunkBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
   return __this.ContentSize;
  }
#pragma warning restore 0169

  /// <summary>
  /// Calls the Java getContentSize method and returns its 64-bit result unchanged.
  /// </summary>
  protected override unsafe long ContentSize {
   [Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
   get {
    // The lookup key is the Java method name and its JNI signature; "()J" means no arguments and a
    // Java long result.
    const string __id = "getContentSize.()J";
    try {
     var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
     return __rm;
    } finally {
    }
   }
  }

  /// <summary>
  /// Cached delegate for the getEntries callback, filled on first request.
  /// </summary>
  static Delegate cb_getEntries;
#pragma warning disable 0169
  static Delegate GetGetEntriesHandler ()
  {
   if (cb_getEntries == null)
    cb_getEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEntries);
   return cb_getEntries;
  }

  /// <summary>
  /// Converts the managed Entries list into a new local JNI reference and returns it to Java, which
  /// receives the reference as the method result.
  /// </summary>
  static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
  {
   global::Com.Coremedia.Iso.Boxes.SampleToChunkBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
   return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry>.ToLocalJniHandle (__this.Entries);
  }
#pragma warning restore 0169

  /// <summary>
  /// Cached delegate for the setEntries callback, filled on first request.
  /// </summary>
  static Delegate cb_setEntries_Ljava_util_List_;
#pragma warning disable 0169
  static Delegate GetSetEntries_Ljava_util_List_Handler ()
  {
   if (cb_setEntries_Ljava_util_List_ == null)
    cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEntries_Ljava_util_List_);
   return cb_setEntries_Ljava_util_List_;
  }

  static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entries)
  {
   global::Com.Coremedia.Iso.Boxes.SampleToChunkBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
   // The incoming Java list is wrapped as an IList of Entry without taking ownership of
   // native_entries, because Java still owns that argument reference.
   global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> entries = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry>.FromJniHandle (native_entries, JniHandleOwnership.DoNotTransfer);
   __this.Entries = entries;
  }
#pragma warning restore 0169

  // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleToChunkBox']/method[@name='getEntries' and count(parameter)=0]"
  public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> Entries {
   // The getter calls Java getEntries, and the setter calls setEntries with a Java list built from
   // the managed value.
   [Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
   get {
    const string __id = "getEntries.()Ljava/util/List;";
    try {
     var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
     // TransferLocalRef hands the local reference returned by Java to the list wrapper, which
     // releases it, so the getter keeps no extra reference.
     return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    } finally {
    }
   }
   [Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
   set {
    const string __id = "setEntries.(Ljava/util/List;)V";
    // Turns the managed list into a local JNI reference for the call; the finally block deletes
    // that reference once the call returns.
    IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry>.ToLocalJniHandle (value);
    try {
     JniArgumentValue* __args = stackalloc JniArgumentValue [1];
     __args [0] = new JniArgumentValue (native_value);
     _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
    } finally {
    	// Deleting the local reference right away keeps repeated setter calls from filling the
    	// current JNI local reference table.
    	global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
        // Keeps the managed list reachable until the Java call has finished with the reference
        // made from it.
        GC.KeepAlive (value);
    }
   }
  }

  /// <summary>
  /// Cached delegate for the _parseDetails callback, filled on first request.
  /// </summary>
  static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
  static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
  {
   if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
    cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
   return cb__parseDetails_Ljava_nio_ByteBuffer_;
  }

  static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
  {
   global::Com.Coremedia.Iso.Boxes.SampleToChunkBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
   // Wraps the incoming Java ByteBuffer without taking ownership of it, so the override reads the
   // same buffer Java passed in.
   global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
   __this._parseDetails (content);
  }
#pragma warning restore 0169

  // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleToChunkBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
  [Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
  protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
  {
   const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
   try {
    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    // A null content is passed to Java as a zero handle, which Java receives as null.
    __args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
   } finally {
        // Keeps the buffer wrapper reachable until the Java call returns, so its handle is not
        // released while Java is still using it.
        GC.KeepAlive (content);
   }
  }

  /// <summary>
  /// Cached delegate for the blowup callback, filled on first request.
  /// </summary>
  static Delegate cb_blowup_I;
#pragma warning disable 0169
  static Delegate GetBlowup_IHandler ()
  {
   if (cb_blowup_I == null)
    cb_blowup_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Blowup_I);
   return cb_blowup_I;
  }

  static IntPtr n_Blowup_I (IntPtr jnienv, IntPtr native__this, int chunkCount)
  {
   global::Com.Coremedia.Iso.Boxes.SampleToChunkBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
   // The managed long[] returned by the override is turned into a new Java long array so that Java
   // receives a Java object as the result.
   return global::Android.Runtime.JNIEnv.NewArray (__this.Blowup (chunkCount));
  }
#pragma warning restore 0169

  // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleToChunkBox']/method[@name='blowup' and count(parameter)=1 and parameter[1][@type='int']]"
  [Register ("blowup", "(I)[J", "GetBlowup_IHandler")]
  public virtual unsafe long[] Blowup (int chunkCount)
  {
   const string __id = "blowup.(I)[J";
   try {
    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    // chunkCount is passed as a Java int, matching the "I" in the "(I)[J" signature; the "[J"
    // means Java returns a long array.
    __args [0] = new JniArgumentValue (chunkCount);
    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
    // Converts the Java long array into a managed long[] and takes ownership of the returned local
    // reference.
    return (long[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
   } finally {
   }
  }

  /// <summary>
  /// Cached delegate for the getContent callback, filled on first request.
  /// </summary>
  static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
  static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
  {
   if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
    cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
   return cb_getContent_Ljava_nio_ByteBuffer_;
  }

  static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
  {
   global::Com.Coremedia.Iso.Boxes.SampleToChunkBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
   // Wraps the Java ByteBuffer passed in by Java without taking ownership, then forwards it to the
   // managed GetContent override.
   global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
   __this.GetContent (byteBuffer);
  }
#pragma warning restore 0169

  // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleToChunkBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
  [Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
  protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
  {
   const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
   try {
    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
    // A null byteBuffer is passed to Java as a zero handle; the finally block keeps a non-null
    // buffer alive until the call completes.
    __args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
   } finally {
        GC.KeepAlive (byteBuffer);
   }
  }

  /// <summary>
  /// Binds every JNI lookup in SampleToChunkBox to the Java class
  /// com/coremedia/iso/boxes/SampleToChunkBox; this name must match the Register attribute on the
  /// class, or method lookups will fail.
  /// </summary>
  static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/SampleToChunkBox", typeof (global::Com.Coremedia.Iso.Boxes.SampleToChunkBox));

  // Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleToChunkBox']/class[@name='Entry']"
  [global::Android.Runtime.Register ("com/coremedia/iso/boxes/SampleToChunkBox$Entry", DoNotGenerateAcw=true)]
  public class Entry : global::Java.Lang.Object
  {
   /// <summary>
   /// JNI class handle for the nested Java class; it hides the base class_ref in the same way as
   /// the outer class.
   /// </summary>
   internal static new global::System.IntPtr class_ref {
    get {
     return _members.JniPeerType.PeerReference.Handle;
    }
   }
   [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ApiDesign", "CS0809:ObsoleteMemberOverridesNonObsoleteMember", Justification="<Pending>")]
   [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
   [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
   public override global::Java.Interop.JniPeerMembers JniPeerMembers {
    get { return _members; }
   }
   [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ApiDesign", "CS0809:ObsoleteMemberOverridesNonObsoleteMember", Justification="<Pending>")]
   [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
   [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
   protected override global::System.IntPtr ThresholdClass {
    get { return _members.JniPeerType.PeerReference.Handle; }
   }

   [global::System.Diagnostics.CodeAnalysis.SuppressMessage("ApiDesign", "CS0809:ObsoleteMemberOverridesNonObsoleteMember", Justification="<Pending>")]
   [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
   [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
   protected override global::System.Type ThresholdType {
    get { return _members.ManagedPeerType; }
   }

   /// <summary>
   /// Wraps an existing Java Entry object; transfer decides whether this wrapper owns
   /// javaReference.
   /// </summary>
   protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

   // Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleToChunkBox']/class[@name='Entry']/constructor[@name='Entry' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
   [Register (".ctor", "(JJJ)V", "")]
   public unsafe Entry (long firstChunk, long samplesPerChunk, long sampleDescriptionIndex) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
   {
    // Skips creation when the runtime is already wrapping a Java Entry, which prevents a second
    // Java object.
    if (Handle != IntPtr.Zero)
     return;

    try {
     // The three values go into the argument array in the order of the Java constructor's "(JJJ)V"
     // signature: firstChunk, samplesPerChunk, then sampleDescriptionIndex. Changing this order
     // would assign the values to the wrong Java parameters without any error.
     JniArgumentValue* __args = stackalloc JniArgumentValue [3];
     __args [0] = new JniArgumentValue (firstChunk);
     __args [1] = new JniArgumentValue (samplesPerChunk);
     __args [2] = new JniArgumentValue (sampleDescriptionIndex);
     // The same argument array is passed to both the start and finish steps so that both steps
     // pick the same three-long constructor.
     var __o = _members.InstanceMethods.StartCreateInstance ("(JJJ)V", ((object) this).GetType (), __args);
     SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
     _members.InstanceMethods.FinishCreateInstance ("(JJJ)V", this, __args);
    } finally {
    }
   }
   
   /// <summary>
   /// Cached delegate for the getFirstChunk callback, filled on first request.
   /// </summary>
   static Delegate cb_getFirstChunk;
#pragma warning disable 0169
   static Delegate GetGetFirstChunkHandler ()
   {
    if (cb_getFirstChunk == null)
     cb_getFirstChunk = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetFirstChunk);
    return cb_getFirstChunk;
   }

   /// <summary>
   /// Called from Java when a managed subclass overrides FirstChunk; it reads the property on the
   /// wrapper found for native__this.
   /// </summary>
   static long n_GetFirstChunk (IntPtr jnienv, IntPtr native__this)
   {
    global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
    return __this.FirstChunk;
   }
#pragma warning restore 0169

   static Delegate cb_setFirstChunk_J;
#pragma warning disable 0169
   static Delegate GetSetFirstChunk_JHandler ()
   {
    if (cb_setFirstChunk_J == null)
     cb_setFirstChunk_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetFirstChunk_J);
    return cb_setFirstChunk_J;
   }

   /// <summary>
   /// Called from Java when setFirstChunk is overridden in managed code; it assigns the Java long
   /// to the managed property.
   /// </summary>
   static void n_SetFirstChunk_J (IntPtr jnienv, IntPtr native__this, long firstChunk)
   {
    global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
    __this.FirstChunk = firstChunk;
   }
#pragma warning restore 0169

   // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleToChunkBox']/class[@name='Entry']/method[@name='getFirstChunk' and count(parameter)=0]"
   public virtual unsafe long FirstChunk {
    // Gets and sets the Java firstChunk value as a 64-bit long through getFirstChunk and
    // setFirstChunk.
    [Register ("getFirstChunk", "()J", "GetGetFirstChunkHandler")]
    get {
     const string __id = "getFirstChunk.()J";
     try {
      var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
      return __rm;
     } finally {
     }
    }
    [Register ("setFirstChunk", "(J)V", "GetSetFirstChunk_JHandler")]
    set {
     const string __id = "setFirstChunk.(J)V";
     try {
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (value);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
     } finally {
     }
    }
   }

   static Delegate cb_getSampleDescriptionIndex;
#pragma warning disable 0169
   static Delegate GetGetSampleDescriptionIndexHandler ()
   {
    if (cb_getSampleDescriptionIndex == null)
     cb_getSampleDescriptionIndex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSampleDescriptionIndex);
    return cb_getSampleDescriptionIndex;
   }

   static long n_GetSampleDescriptionIndex (IntPtr jnienv, IntPtr native__this)
   {
    global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
    return __this.SampleDescriptionIndex;
   }
#pragma warning restore 0169

   static Delegate cb_setSampleDescriptionIndex_J;
#pragma warning disable 0169
   static Delegate GetSetSampleDescriptionIndex_JHandler ()
   {
    if (cb_setSampleDescriptionIndex_J == null)
     cb_setSampleDescriptionIndex_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSampleDescriptionIndex_J);
    return cb_setSampleDescriptionIndex_J;
   }

   static void n_SetSampleDescriptionIndex_J (IntPtr jnienv, IntPtr native__this, long sampleDescriptionIndex)
   {
    global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
    __this.SampleDescriptionIndex = sampleDescriptionIndex;
   }
#pragma warning restore 0169

   // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleToChunkBox']/class[@name='Entry']/method[@name='getSampleDescriptionIndex' and count(parameter)=0]"
   public virtual unsafe long SampleDescriptionIndex {
    // Gets and sets sampleDescriptionIndex through the Java getter and setter; "(J)V" means the
    // setter takes one long and returns nothing.
    [Register ("getSampleDescriptionIndex", "()J", "GetGetSampleDescriptionIndexHandler")]
    get {
     const string __id = "getSampleDescriptionIndex.()J";
     try {
      var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
      return __rm;
     } finally {
     }
    }
    [Register ("setSampleDescriptionIndex", "(J)V", "GetSetSampleDescriptionIndex_JHandler")]
    set {
     const string __id = "setSampleDescriptionIndex.(J)V";
     try {
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (value);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
     } finally {
     }
    }
   }

   static Delegate cb_getSamplesPerChunk;
#pragma warning disable 0169
   static Delegate GetGetSamplesPerChunkHandler ()
   {
    if (cb_getSamplesPerChunk == null)
     cb_getSamplesPerChunk = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSamplesPerChunk);
    return cb_getSamplesPerChunk;
   }

   static long n_GetSamplesPerChunk (IntPtr jnienv, IntPtr native__this)
   {
    global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
    return __this.SamplesPerChunk;
   }
#pragma warning restore 0169

   static Delegate cb_setSamplesPerChunk_J;
#pragma warning disable 0169
   static Delegate GetSetSamplesPerChunk_JHandler ()
   {
    if (cb_setSamplesPerChunk_J == null)
     cb_setSamplesPerChunk_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSamplesPerChunk_J);
    return cb_setSamplesPerChunk_J;
   }

   static void n_SetSamplesPerChunk_J (IntPtr jnienv, IntPtr native__this, long samplesPerChunk)
   {
    global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
    __this.SamplesPerChunk = samplesPerChunk;
   }
#pragma warning restore 0169

   // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleToChunkBox']/class[@name='Entry']/method[@name='getSamplesPerChunk' and count(parameter)=0]"
   public virtual unsafe long SamplesPerChunk {
    // Gets and sets samplesPerChunk through the Java getter and setter, which work the same way as
    // the FirstChunk pair.
    [Register ("getSamplesPerChunk", "()J", "GetGetSamplesPerChunkHandler")]
    get {
     const string __id = "getSamplesPerChunk.()J";
     try {
      var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
      return __rm;
     } finally {
     }
    }
    [Register ("setSamplesPerChunk", "(J)V", "GetSetSamplesPerChunk_JHandler")]
    set {
     const string __id = "setSamplesPerChunk.(J)V";
     try {
      JniArgumentValue* __args = stackalloc JniArgumentValue [1];
      __args [0] = new JniArgumentValue (value);
      _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
     } finally {
     }
    }
   }

   /// <summary>
   /// The Java class name contains $, which is the JNI form for the nested class Entry inside
   /// SampleToChunkBox; all lookups for Entry members go through this table.
   /// </summary>
   static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/SampleToChunkBox$Entry", typeof (global::Com.Coremedia.Iso.Boxes.SampleToChunkBox.Entry));
  }
 }
}
