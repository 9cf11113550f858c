/*
 * Exposes a Java sample-entry class that carries a VC-1 byte payload to C# as a managed peer.
 * GetBox and Parse forward to the Java implementation in the same way as the other sample-entry
 * bindings. GetVc1Content and SetVc1Content move the payload between a managed byte[] and a Java
 * byte[]. The static n_ callbacks let Java calls reach managed overrides, and each uses a delegate
 * built once by its handler getter and cached in a static field. The setter paths copy array
 * contents back after the call so that both sides see the same bytes.
 */
using System;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Java.Nio.Channels;
using Java.Nio;
using Com.Googlecode.Mp4parser;
using Com.Coremedia.Iso;

namespace Com.Coremedia.Iso.Boxes.Sampleentry;
[Register("com/coremedia/iso/boxes/sampleentry/Ovc1VisualSampleEntryImpl", DoNotGenerateAcw=true)]
public class Ovc1VisualSampleEntryImpl : global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry
{
    /// <summary>
    /// Peer metadata shared by every instance; the class path must match the Register attribute,
    /// because all method calls below are resolved through it.
    /// </summary>
    private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/sampleentry/Ovc1VisualSampleEntryImpl", typeof(Ovc1VisualSampleEntryImpl));

    /// <summary>
    /// The four cached delegates, one per overridable Java method, stay null until their handler
    /// getter first runs.
    /// </summary>
    private static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
    private static Delegate cb_getVc1Content;
    private static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
    private static Delegate cb_setVc1Content_arrayB;

    internal static IntPtr class_ref
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers
    {
        get { return _members; }
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected override Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps an existing Java object; transfer decides who owns the JNI reference after this
    /// constructor returns.
    /// </summary>
    protected Ovc1VisualSampleEntryImpl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    [Register(".ctor", "()V", "")]
    public unsafe Ovc1VisualSampleEntryImpl() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // Handle is nonzero only when a Java object is already bound to this wrapper, so no second
        // object is created.
        if (Handle != IntPtr.Zero)
            return;
        // The Java object is allocated for the runtime type and bound with SetHandle before its
        // constructor runs in FinishCreateInstance.
        var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
        SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance("()V", this, null);
    }

    private static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler()
    {
        if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
            cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_GetBox_Ljava_nio_channels_WritableByteChannel_));
        return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
    }

    /// <summary>
    /// Runs when Java calls getBox and the call reaches managed code. Both references stay owned by
    /// the Java caller (DoNotTransfer), and the virtual call lets a managed override run.
    /// </summary>
    private static void n_GetBox_Ljava_nio_channels_WritableByteChannel_(IntPtr jnienv, IntPtr native__this, IntPtr native_writableByteChannel)
    {
        var self = global::Java.Lang.Object.GetObject<Ovc1VisualSampleEntryImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var writableByteChannel = global::Java.Lang.Object.GetObject<IWritableByteChannel>(native_writableByteChannel, JniHandleOwnership.DoNotTransfer);
        self.GetBox(writableByteChannel);
    }

    [Register("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
    public override unsafe void GetBox(IWritableByteChannel writableByteChannel)
    {
        try
        {
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
            // A null channel becomes a Java null; any other channel must be a Java-backed object
            // so that its Handle can be passed.
            args[0] = new global::Java.Interop.JniArgumentValue(writableByteChannel == null ? IntPtr.Zero : ((global::Java.Lang.Object)writableByteChannel).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("getBox.(Ljava/nio/channels/WritableByteChannel;)V", this, args);
        }
        finally
        {
            // Keeps the channel wrapper reachable until the Java call has finished using its raw
            // handle.
            GC.KeepAlive(writableByteChannel);
        }
    }

    private static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler()
    {
        if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
            cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLJL_V(n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_));
        return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
    }

    /// <summary>
    /// Converts the three Java references to managed wrappers without taking ownership, passes
    /// contentSize through unchanged, and dispatches to the virtual Parse.
    /// </summary>
    private static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_(IntPtr jnienv, IntPtr native__this, IntPtr native_dataSource, IntPtr native_header, long contentSize, IntPtr native_boxParser)
    {
        var self = global::Java.Lang.Object.GetObject<Ovc1VisualSampleEntryImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var dataSource = global::Java.Lang.Object.GetObject<IDataSource>(native_dataSource, JniHandleOwnership.DoNotTransfer);
        var header = global::Java.Lang.Object.GetObject<ByteBuffer>(native_header, JniHandleOwnership.DoNotTransfer);
        var boxParser = global::Java.Lang.Object.GetObject<IBoxParser>(native_boxParser, JniHandleOwnership.DoNotTransfer);
        self.Parse(dataSource, header, contentSize, boxParser);
    }

    [Register("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler")]
    public override unsafe void Parse(IDataSource dataSource, ByteBuffer header, long contentSize, IBoxParser boxParser)
    {
        try
        {
            // Slot order must match the JNI signature exactly: DataSource, ByteBuffer, long (J),
            // BoxParser; a mismatch would hand Java the wrong values.
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[4];
            args[0] = new global::Java.Interop.JniArgumentValue(dataSource == null ? IntPtr.Zero : ((global::Java.Lang.Object)dataSource).Handle);
            args[1] = new global::Java.Interop.JniArgumentValue(header == null ? IntPtr.Zero : header.Handle);
            args[2] = new global::Java.Interop.JniArgumentValue(contentSize);
            args[3] = new global::Java.Interop.JniArgumentValue(boxParser == null ? IntPtr.Zero : ((global::Java.Lang.Object)boxParser).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("parse.(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", this, args);
        }
        finally
        {
            // Each argument wrapper stays alive until parse returns, because JNI holds only its
            // handle.
            GC.KeepAlive(dataSource);
            GC.KeepAlive(header);
            GC.KeepAlive(boxParser);
        }
    }

    private static Delegate GetGetVc1ContentHandler()
    {
        if (cb_getVc1Content == null)
            cb_getVc1Content = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetVc1Content));
        return cb_getVc1Content;
    }

    /// <summary>
    /// The managed result is turned into a new Java byte[] and handed back to the Java caller as
    /// the return value.
    /// </summary>
    private static IntPtr n_GetVc1Content(IntPtr jnienv, IntPtr native__this)
    {
        var self = global::Java.Lang.Object.GetObject<Ovc1VisualSampleEntryImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.NewArray(self.GetVc1Content());
    }

    [Register("getVc1Content", "()[B", "GetGetVc1ContentHandler")]
    public virtual unsafe byte[] GetVc1Content()
    {
        // The Java byte[] comes back as a local reference. GetArray reads it into a managed
        // byte[], and with TransferLocalRef it also releases that reference, so nothing is left to
        // delete.
        var result = _members.InstanceMethods.InvokeVirtualObjectMethod("getVc1Content.()[B", this, null);
        return (byte[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(byte));
    }

    private static Delegate GetSetVc1Content_arrayBHandler()
    {
        if (cb_setVc1Content_arrayB == null)
            cb_setVc1Content_arrayB = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetVc1Content_arrayB));
        return cb_setVc1Content_arrayB;
    }

    /// <summary>
    /// The incoming Java array is read into a managed byte[] without taking ownership of the
    /// reference. After the managed setter runs, any changes it made to the contents are written
    /// back into the Java array so that the Java caller sees them. A null array skips the
    /// write-back.
    /// </summary>
    private static void n_SetVc1Content_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_vc1Content)
    {
        var self = global::Java.Lang.Object.GetObject<Ovc1VisualSampleEntryImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var vc1Content = (byte[])JNIEnv.GetArray(native_vc1Content, JniHandleOwnership.DoNotTransfer, typeof(byte));
        self.SetVc1Content(vc1Content);
        if (vc1Content != null)
            JNIEnv.CopyArray(vc1Content, native_vc1Content);
    }

    [Register("setVc1Content", "([B)V", "GetSetVc1Content_arrayBHandler")]
    public virtual unsafe void SetVc1Content(byte[] vc1Content)
    {
        // A Java byte[] is built from the managed array and passed as the single argument.
        IntPtr nativeVc1Content = JNIEnv.NewArray(vc1Content);
        try
        {
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
            args[0] = new global::Java.Interop.JniArgumentValue(nativeVc1Content);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setVc1Content.([B)V", this, args);
        }
        finally
        {
            // For a non-null array, the Java array's contents are copied back into the managed
            // array after the call, so that in-place changes made by Java show up for the caller.
            // The local reference is then deleted. A null array never had a Java counterpart, so
            // both steps are skipped.
            if (vc1Content != null)
            {
                JNIEnv.CopyArray(nativeVc1Content, vc1Content);
                JNIEnv.DeleteLocalRef(nativeVc1Content);
            }
            GC.KeepAlive(vc1Content);
        }
    }
}
