/*
 * Exposes a Java MPEG sample-entry class to C# as a managed peer. Each C# call packs its arguments
 * into JNI argument values and invokes the Java method through the shared _members table. The
 * static n_ callbacks work in the other direction: when Java calls getBox or parse on an object
 * whose C# subclass overrides them, the managed override runs. Each handler getter is named in a
 * Register attribute; it builds and caches the marshalling delegate for its callback the first
 * time the runtime asks for it. The constructors create the Java object only when no handle is
 * bound yet, then attach it to this wrapper.
 */
using System;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Java.Nio.Channels;
using Com.Googlecode.Mp4parser;
using Com.Coremedia.Iso;
using Java.Nio;

namespace Com.Coremedia.Iso.Boxes.Sampleentry;
[Register("com/coremedia/iso/boxes/sampleentry/MpegSampleEntry", DoNotGenerateAcw=true)]
public class MpegSampleEntry : global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry{
    /// <summary>
    /// JNI metadata for the Java class named in the string, shared by every instance. All class
    /// handles and method lookups below go through it, so its class path must match the Register
    /// attribute on the type.
    /// </summary>
    private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/sampleentry/MpegSampleEntry", typeof(MpegSampleEntry));

    /// <summary>
    /// These cached callback delegates stay null until their handler getter first runs. After that,
    /// the one delegate is reused for every later request.
    /// </summary>
    private static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
    private static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;

    /// <summary>
    /// Raw JNI handle of the Java class, read from the shared peer members.
    /// </summary>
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

    /// <summary>
    /// ThresholdClass and ThresholdType report the Java class and managed type that this binding
    /// level corresponds to, and the base peer machinery reads them.
    /// </summary>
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
    /// Wraps an existing Java object; transfer states whether this wrapper takes over the JNI
    /// reference or leaves it with the caller.
    /// </summary>
    protected MpegSampleEntry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    [Register(".ctor", "()V", "")]
    public unsafe MpegSampleEntry() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // Handle is nonzero only when a Java object is already bound to this wrapper; creating
        // another here would leave two Java objects behind one wrapper.
        if (Handle != IntPtr.Zero)
            return;
        // Creation takes three steps in this order: allocate the Java object for the runtime type,
        // bind its local reference to this wrapper with SetHandle, then run the no-argument Java
        // constructor in FinishCreateInstance.
        var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
        SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance("()V", this, null);
    }

    [Register(".ctor", "(Ljava/lang/String;)V", "")]
    public unsafe MpegSampleEntry(string type) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        if (Handle != IntPtr.Zero)
            return;
        // The managed string is turned into a Java string local reference; the finally deletes it
        // whether construction succeeds or throws.
        IntPtr nativeType = JNIEnv.NewString(type);
        try
        {
            // The single argument slot lives on the stack and must match the one String parameter
            // in the constructor signature.
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
            args[0] = new global::Java.Interop.JniArgumentValue(nativeType);
            var reference = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", GetType(), args);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nativeType);
        }
    }

    private static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler()
    {
        if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
            cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_GetBox_Ljava_nio_channels_WritableByteChannel_));
        return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
    }

    /// <summary>
    /// Java calls this when getBox reaches managed code. It looks up the managed wrappers for the
    /// receiver and the channel with DoNotTransfer, because those references still belong to the
    /// Java caller, and then calls the virtual GetBox so that an override runs.
    /// </summary>
    private static void n_GetBox_Ljava_nio_channels_WritableByteChannel_(IntPtr jnienv, IntPtr native__this, IntPtr native_writableByteChannel)
    {
        var self = global::Java.Lang.Object.GetObject<MpegSampleEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var writableByteChannel = global::Java.Lang.Object.GetObject<IWritableByteChannel>(native_writableByteChannel, JniHandleOwnership.DoNotTransfer);
        self.GetBox(writableByteChannel);
    }

    [Register("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
    public override unsafe void GetBox(IWritableByteChannel writableByteChannel)
    {
        try
        {
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[1];
            // A null channel is passed as IntPtr.Zero, which is a Java null; any other channel is
            // cast to Java.Lang.Object so its JNI handle can be passed.
            args[0] = new global::Java.Interop.JniArgumentValue(writableByteChannel == null ? IntPtr.Zero : ((global::Java.Lang.Object)writableByteChannel).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("getBox.(Ljava/nio/channels/WritableByteChannel;)V", this, args);
        }
        finally
        {
            // Keeps the channel wrapper reachable until the Java call returns, because only its
            // raw handle was handed to JNI.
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
    /// The long contentSize crosses JNI as a plain value; only the three reference arguments need
    /// wrappers looked up.
    /// </summary>
    private static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_(IntPtr jnienv, IntPtr native__this, IntPtr native_dataSource, IntPtr native_header, long contentSize, IntPtr native_boxParser)
    {
        var self = global::Java.Lang.Object.GetObject<MpegSampleEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
            // The four slots must follow the signature order: DataSource, ByteBuffer, long (J),
            // BoxParser.
            global::Java.Interop.JniArgumentValue* args = stackalloc global::Java.Interop.JniArgumentValue[4];
            args[0] = new global::Java.Interop.JniArgumentValue(dataSource == null ? IntPtr.Zero : ((global::Java.Lang.Object)dataSource).Handle);
            args[1] = new global::Java.Interop.JniArgumentValue(header == null ? IntPtr.Zero : header.Handle);
            args[2] = new global::Java.Interop.JniArgumentValue(contentSize);
            args[3] = new global::Java.Interop.JniArgumentValue(boxParser == null ? IntPtr.Zero : ((global::Java.Lang.Object)boxParser).Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("parse.(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", this, args);
        }
        finally
        {
            // Each reference argument is kept alive until after the Java parse returns, since only
            // raw handles went to JNI.
            GC.KeepAlive(dataSource);
            GC.KeepAlive(header);
            GC.KeepAlive(boxParser);
        }
    }
}
