/*
 * Exposes a Java box class to .NET, so managed code can create instances, read and write four
 * integer properties, query the content size, and call the parse and write methods through JNI.
 * Each managed member forwards to the Java method of the same name through the shared `_members`
 * lookup. The static `n_` callbacks, built lazily by their handler getters, let Java calls reach
 * overrides in managed subclasses. Box content goes in and out through Java ByteBuffer objects
 * that are passed by handle.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes
{
    /// <summary>
    /// `DoNotGenerateAcw = true` stops the build from generating an Android callable wrapper for
    /// this type, so the existing Java class is the one bound here.
    /// </summary>
    [Register("com/googlecode/mp4parser/boxes/MLPSpecificBox", DoNotGenerateAcw = true)]
    public class MLPSpecificBox : AbstractBox
    {
        /// <summary>
        /// Cached callback delegates, one per overridable Java method. Each stays null until its
        /// handler getter first runs, and later lookups reuse the same delegate.
        /// </summary>
        static System.Delegate? cb_getContentSize;
        static System.Delegate? cb_getFormat_info;
        static System.Delegate? cb_setFormat_info_I;
        static System.Delegate? cb_getPeak_data_rate;
        static System.Delegate? cb_setPeak_data_rate_I;
        static System.Delegate? cb_getReserved;
        static System.Delegate? cb_setReserved_I;
        static System.Delegate? cb_getReserved2;
        static System.Delegate? cb_setReserved2_I;
        static System.Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
        static System.Delegate? cb_getContent_Ljava_nio_ByteBuffer_;

        /// <summary>
        /// Pairs the Java class name with this managed type. Every call below looks up its Java
        /// method through this object with a "name.signature" key, such as "getFormat_info.()I".
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/googlecode/mp4parser/boxes/MLPSpecificBox", typeof(MLPSpecificBox));

        /// <summary>
        /// Raw JNI handle of the bound Java class, taken from the peer type held in `_members`.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            // Hands the binding runtime the member lookup for this exact class, so calls resolve
            // against this class and not the base box.
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // The Java class and the managed type at which this binding level sits. The runtime
            // reads both to tell this class apart from subclasses.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists. `transfer` decides whether this wrapper takes
        /// ownership of `javaReference` or leaves it with the caller.
        /// </summary>
        protected MLPSpecificBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe MLPSpecificBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";

            // A non-zero Handle means a Java peer is already attached, so no second Java object is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // Creation has three steps: allocate the Java instance, attach its local reference to
            // this wrapper, then run the Java `()V` constructor. The handle must be set before
            // `FinishCreateInstance` so that the constructor call targets this peer.
            var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        /// <summary>
        /// Builds the callback delegate on first use and returns the cached one afterwards. The
        /// Register attribute on `ContentSize` names this getter, so the runtime calls it when it
        /// binds the Java method to managed code.
        /// </summary>
        static System.Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetContentSize));
            return cb_getContentSize;
        }

        static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            // Finds the managed peer for the Java `this` without taking ownership of the incoming
            // reference. Reading the property then dispatches to any managed override.
            var self = Java.Lang.Object.GetObject<MLPSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self!.ContentSize;
        }

        protected override unsafe long ContentSize
        {
            [Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                // Virtual Java call that returns a `long`, so Java-side subclass overrides of
                // `getContentSize` apply.
                return _members.InstanceMethods.InvokeVirtualInt64Method("getContentSize.()J", this, null);
            }
        }

        static System.Delegate GetGetFormat_infoHandler()
        {
            if (cb_getFormat_info == null)
                cb_getFormat_info = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetFormat_info));
            return cb_getFormat_info;
        }

        static int n_GetFormat_info(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<MLPSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reading the virtual property reaches a managed override if one exists. Otherwise it
            // calls back into Java.
            return self!.Format_info;
        }

        static System.Delegate GetSetFormat_info_IHandler()
        {
            if (cb_setFormat_info_I == null)
                cb_setFormat_info_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetFormat_info_I));
            return cb_setFormat_info_I;
        }

        static void n_SetFormat_info_I(IntPtr jnienv, IntPtr native__this, int format_info)
        {
            var self = Java.Lang.Object.GetObject<MLPSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Passes the int from Java straight to the managed setter, with no conversion.
            self!.Format_info = format_info;
        }

        public virtual unsafe int Format_info
        {
            [Register("getFormat_info", "()I", "GetGetFormat_infoHandler")]
            get
            {
                // Calls the Java getter virtually and returns its 32-bit result unchanged.
                return _members.InstanceMethods.InvokeVirtualInt32Method("getFormat_info.()I", this, null);
            }
            [Register("setFormat_info", "(I)V", "GetSetFormat_info_IHandler")]
            set
            {
                // A one-slot argument array on the stack holds the int value for the JNI call. It
                // needs no heap allocation and is freed when the setter returns.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setFormat_info.(I)V", this, args);
            }
        }

        static System.Delegate GetGetPeak_data_rateHandler()
        {
            if (cb_getPeak_data_rate == null)
                cb_getPeak_data_rate = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetPeak_data_rate));
            return cb_getPeak_data_rate;
        }

        static int n_GetPeak_data_rate(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<MLPSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same callback pattern as `n_GetFormat_info`, applied to `Peak_data_rate`.
            return self!.Peak_data_rate;
        }

        static System.Delegate GetSetPeak_data_rate_IHandler()
        {
            if (cb_setPeak_data_rate_I == null)
                cb_setPeak_data_rate_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetPeak_data_rate_I));
            return cb_setPeak_data_rate_I;
        }

        static void n_SetPeak_data_rate_I(IntPtr jnienv, IntPtr native__this, int peak_data_rate)
        {
            var self = Java.Lang.Object.GetObject<MLPSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Routes Java's `setPeak_data_rate` call into the managed setter of the peer.
            self!.Peak_data_rate = peak_data_rate;
        }

        public virtual unsafe int Peak_data_rate
        {
            [Register("getPeak_data_rate", "()I", "GetGetPeak_data_rateHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getPeak_data_rate.()I", this, null);
            }
            [Register("setPeak_data_rate", "(I)V", "GetSetPeak_data_rate_IHandler")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                // Forwards the value to Java's `setPeak_data_rate` through the single stack
                // argument above.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setPeak_data_rate.(I)V", this, args);
            }
        }

        static System.Delegate GetGetReservedHandler()
        {
            if (cb_getReserved == null)
                cb_getReserved = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetReserved));
            return cb_getReserved;
        }

        static int n_GetReserved(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<MLPSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same pattern again, for the `Reserved` field.
            return self!.Reserved;
        }

        static System.Delegate GetSetReserved_IHandler()
        {
            if (cb_setReserved_I == null)
                cb_setReserved_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetReserved_I));
            return cb_setReserved_I;
        }

        static void n_SetReserved_I(IntPtr jnienv, IntPtr native__this, int reserved)
        {
            var self = Java.Lang.Object.GetObject<MLPSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self!.Reserved = reserved;
        }

        public virtual unsafe int Reserved
        {
            [Register("getReserved", "()I", "GetGetReservedHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getReserved.()I", this, null);
            }
            [Register("setReserved", "(I)V", "GetSetReserved_IHandler")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                // Sends the new `Reserved` value to Java as its single int argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setReserved.(I)V", this, args);
            }
        }

        static System.Delegate GetGetReserved2Handler()
        {
            if (cb_getReserved2 == null)
                cb_getReserved2 = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetReserved2));
            return cb_getReserved2;
        }

        static int n_GetReserved2(IntPtr jnienv, IntPtr native__this)
        {
            var self = Java.Lang.Object.GetObject<MLPSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same pattern again, for `Reserved2`.
            return self!.Reserved2;
        }

        static System.Delegate GetSetReserved2_IHandler()
        {
            if (cb_setReserved2_I == null)
                cb_setReserved2_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetReserved2_I));
            return cb_setReserved2_I;
        }

        static void n_SetReserved2_I(IntPtr jnienv, IntPtr native__this, int reserved2)
        {
            var self = Java.Lang.Object.GetObject<MLPSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self!.Reserved2 = reserved2;
        }

        public virtual unsafe int Reserved2
        {
            [Register("getReserved2", "()I", "GetGetReserved2Handler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getReserved2.()I", this, null);
            }
            [Register("setReserved2", "(I)V", "GetSetReserved2_IHandler")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                // Sends the new `Reserved2` value to Java as its single int argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod("setReserved2.(I)V", this, args);
            }
        }

        /// <summary>
        /// Delegate for the `_parseDetails` callback. The `PPL_V` marshaller takes the environment,
        /// `this`, and one object reference, and returns nothing.
        /// </summary>
        static System.Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n__parseDetails_Ljava_nio_ByteBuffer_));
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            var self = Java.Lang.Object.GetObject<MLPSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Wraps the buffer without taking ownership, so the Java caller still owns the
            // reference.
            var content = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_content, JniHandleOwnership.DoNotTransfer);
            // Dispatches to the managed `_parseDetails`, which may be a subclass override.
            self!._parseDetails(content!);
        }

        [Register("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void _parseDetails(Java.Nio.ByteBuffer content)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null buffer is sent as `IntPtr.Zero`, which Java receives as null. Otherwise
                // the wrapper's JNI handle is passed.
                args[0] = new JniArgumentValue(content == null ? IntPtr.Zero : content.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, args);
            }
            finally
            {
                // Keeps the buffer wrapper reachable until the Java call returns, so its handle
                // cannot be collected while Java is still using it.
                GC.KeepAlive(content);
            }
        }

        static System.Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_GetContent_Ljava_nio_ByteBuffer_));
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java-to-managed entry for `getContent`. It mirrors the `_parseDetails` callback, taking
        /// the environment, `this`, and the target buffer.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            var self = Java.Lang.Object.GetObject<MLPSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var byteBuffer = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_byteBuffer, JniHandleOwnership.DoNotTransfer);
            // Forwards the wrapped buffer to the managed `GetContent`, which may be a subclass
            // override.
            self!.GetContent(byteBuffer!);
        }

        [Register("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void GetContent(Java.Nio.ByteBuffer byteBuffer)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // As in `_parseDetails`, a null buffer maps to a Java null, and anything else is
                // passed by its handle.
                args[0] = new JniArgumentValue(byteBuffer == null ? IntPtr.Zero : byteBuffer.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("getContent.(Ljava/nio/ByteBuffer;)V", this, args);
            }
            finally
            {
                // Holds the buffer wrapper alive through the virtual Java call, so the handle
                // passed above stays valid.
                GC.KeepAlive(byteBuffer);
            }
        }
    }
}
