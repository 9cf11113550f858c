/*
 * Exposes a Java MP4 sample-entry box class to C# so managed code can read and set its data
 * reference index, write it to a byte channel and parse it from a data source. Each managed member
 * forwards through JNI to the Java object, finding the Java method by name and signature through
 * the shared `_members` table. Each `n_` static method runs the other way: Java calls it through a
 * lazily cached delegate, it finds the managed peer for the Java reference, and it calls the
 * matching C# member so that subclass overrides take effect. `AbstractSampleEntryInvoker` stands
 * in for Java instances that have no managed subclass, and sends the two abstract methods straight
 * to Java.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Sampleentry
{
    [Register("com/coremedia/iso/boxes/sampleentry/AbstractSampleEntry", DoNotGenerateAcw = true)]
    public abstract class AbstractSampleEntry : Com.Googlecode.Mp4parser.AbstractContainerBox, ISampleEntry, IBox, IJavaObject, IDisposable, IJavaPeerable, IContainer
    {
        /// <summary>
        /// Binds the Java class name to this managed type; every instance shares this table, which
        /// looks up and caches the JNI class and method IDs used below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/sampleentry/AbstractSampleEntry", typeof(AbstractSampleEntry));

        /// <summary>
        /// Each delegate below stays null until its handler getter first runs, and is then reused
        /// for every later callback from Java.
        /// </summary>
        static Delegate cb_getDataReferenceIndex;
        static Delegate cb_setDataReferenceIndex_I;
        static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
        static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;

        /// <summary>
        /// The JNI class reference for the Java class, taken from the shared peer table.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed type this binding stands for; the base class uses it together with
        /// `ThresholdClass` when it decides how to dispatch calls into Java.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java reference that already exists; `transfer` says whether this wrapper takes
        /// over the reference or leaves it with the caller.
        /// </summary>
        protected AbstractSampleEntry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object, passing `type` to the Java constructor that takes one string.
        /// </summary>
        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        protected unsafe AbstractSampleEntry(string type) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Ljava/lang/String;)V";

            // A handle is already set when the Java side created this object first, so no second
            // Java instance must be made.
            if (Handle != IntPtr.Zero)
                return;

            // This local reference to a Java string is freed in the `finally` block, whether or
            // not construction throws.
            IntPtr native_type = JNIEnv.NewString(type);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_type);
                // Passing `GetType()` lets a managed subclass get its own Java class. The handle
                // is set before `FinishCreateInstance` runs the Java constructor, so any callback
                // during construction can already find this managed peer.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_type);
            }
        }

        /// <summary>
        /// Java asks for this handler, by the name registered on the getter, when it binds the
        /// native method; the delegate is built once and cached.
        /// </summary>
        static Delegate GetGetDataReferenceIndexHandler()
        {
            if (cb_getDataReferenceIndex == null)
                cb_getDataReferenceIndex = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetDataReferenceIndex));
            return cb_getDataReferenceIndex;
        }

        /// <summary>
        /// Java calls this when its `getDataReferenceIndex` is invoked. It looks up the managed
        /// peer without taking over the reference, then reads the virtual property, so an override
        /// in a subclass answers.
        /// </summary>
        static int n_GetDataReferenceIndex(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<AbstractSampleEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DataReferenceIndex;
        }

        static Delegate GetSetDataReferenceIndex_IHandler()
        {
            if (cb_setDataReferenceIndex_I == null)
                cb_setDataReferenceIndex_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetDataReferenceIndex_I));
            return cb_setDataReferenceIndex_I;
        }

        /// <summary>
        /// The counterpart for the Java setter; the `int` arrives unboxed and is stored through the
        /// virtual property.
        /// </summary>
        static void n_SetDataReferenceIndex_I(IntPtr jnienv, IntPtr native__this, int dataReferenceIndex)
        {
            var __this = Java.Lang.Object.GetObject<AbstractSampleEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.DataReferenceIndex = dataReferenceIndex;
        }

        public virtual unsafe int DataReferenceIndex
        {
            [Register("getDataReferenceIndex", "()I", "GetGetDataReferenceIndexHandler")]
            get
            {
                const string __id = "getDataReferenceIndex.()I";
                // The getter takes no parameters, so `null` is passed as the argument array.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }
            [Register("setDataReferenceIndex", "(I)V", "GetSetDataReferenceIndex_IHandler")]
            set
            {
                const string __id = "setDataReferenceIndex.(I)V";
                // One stack slot holds the single `int` argument; `stackalloc` memory lasts only
                // until this call returns.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler()
        {
            if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
                cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_GetBox_Ljava_nio_channels_WritableByteChannel_));
            return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
        }

        /// <summary>
        /// The channel argument is wrapped as `IWritableByteChannel` without taking over the
        /// reference before `GetBox` is called on the managed peer.
        /// </summary>
        static void n_GetBox_Ljava_nio_channels_WritableByteChannel_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var __this = Java.Lang.Object.GetObject<AbstractSampleEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<Java.Nio.Channels.IWritableByteChannel>(native_p0, JniHandleOwnership.DoNotTransfer);
            __this.GetBox(p0);
        }

        [Register("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
        public abstract void GetBox(Java.Nio.Channels.IWritableByteChannel p0);

        static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler()
        {
            if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
                cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPLLJL_V(n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_));
            return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
        }

        /// <summary>
        /// The `long` argument `p2` arrives as a plain value and needs no wrapping; only the three
        /// object references are turned into managed peers.
        /// </summary>
        static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2, IntPtr native_p3)
        {
            var __this = Java.Lang.Object.GetObject<AbstractSampleEntry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var p0 = Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.IDataSource>(native_p0, JniHandleOwnership.DoNotTransfer);
            var p1 = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_p1, JniHandleOwnership.DoNotTransfer);
            var p3 = Java.Lang.Object.GetObject<IBoxParser>(native_p3, JniHandleOwnership.DoNotTransfer);
            __this.Parse(p0, p1, p2, p3);
        }

        [Register("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler")]
        public abstract void Parse(Com.Googlecode.Mp4parser.IDataSource p0, Java.Nio.ByteBuffer p1, long p2, IBoxParser p3);
    }

    [Register("com/coremedia/iso/boxes/sampleentry/AbstractSampleEntry", DoNotGenerateAcw = true)]
    internal class AbstractSampleEntryInvoker : AbstractSampleEntry
    {
        /// <summary>
        /// This table is keyed to the invoker type, so `ThresholdType` reports the invoker and not
        /// the abstract base.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/sampleentry/AbstractSampleEntry", typeof(AbstractSampleEntryInvoker));

        public AbstractSampleEntryInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        [Register("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
        public override unsafe void GetBox(Java.Nio.Channels.IWritableByteChannel p0)
        {
            const string __id = "getBox.(Ljava/nio/channels/WritableByteChannel;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null channel becomes a null JNI reference. Otherwise the interface is cast to
                // `Java.Lang.Object` to read its handle.
                __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the wrapper reachable until the Java call returns, so its handle cannot be
                // released while Java still uses it.
                GC.KeepAlive(p0);
            }
        }

        [Register("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler")]
        public override unsafe void Parse(Com.Googlecode.Mp4parser.IDataSource p0, Java.Nio.ByteBuffer p1, long p2, IBoxParser p3)
        {
            const string __id = "parse.(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V";
            try
            {
                // The four slots follow the order of the JNI signature: data source, buffer,
                // `long`, parser.
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : ((Java.Lang.Object)p0).Handle);
                __args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
                __args[2] = new JniArgumentValue(p2);
                __args[3] = new JniArgumentValue(p3 == null ? IntPtr.Zero : ((Java.Lang.Object)p3).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                // Each object argument whose raw handle was passed is kept alive until the call
                // ends; `p2` is a value and needs none.
                GC.KeepAlive(p0);
                GC.KeepAlive(p1);
                GC.KeepAlive(p3);
            }
        }
    }
}
