/*
 * Binds the Java box that holds AMR codec settings (vendor, decoder version, mode set, mode change
 * period and frames per sample) so C# can read them and can parse or serialise the box body. Every
 * getter and protected override calls the Java method of the same name through JNI, using method
 * IDs looked up by signature through the shared `_members` table. Each `n_` static method is the
 * reverse path: Java reaches it through a delegate that is built lazily and then cached, it finds
 * the managed peer without taking over the reference, and it calls the virtual C# member so that
 * managed subclasses can override. The public constructor creates a fresh Java instance, and the
 * protected one wraps an existing reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Sampleentry
{
    [Register("com/coremedia/iso/boxes/sampleentry/AmrSpecificBox", DoNotGenerateAcw = true)]
    public class AmrSpecificBox : Com.Googlecode.Mp4parser.AbstractBox
    {
        /// <summary>
        /// Shared by all instances; it maps the Java class name to this type and caches the JNI
        /// class and method IDs.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/sampleentry/AmrSpecificBox", typeof(AmrSpecificBox));

        /// <summary>
        /// These delegates stay null until Java first asks for the matching handler, and are reused
        /// afterwards.
        /// </summary>
        static Delegate cb_getContentSize;
        static Delegate cb_getDecoderVersion;
        static Delegate cb_getFramesPerSample;
        static Delegate cb_getModeChangePeriod;
        static Delegate cb_getModeSet;
        static Delegate cb_getVendor;
        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;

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

        /// <summary>
        /// The JNI class reference that, together with `ThresholdType`, tells the base class how to
        /// dispatch calls into Java.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java reference that already exists; `transfer` decides whether this wrapper
        /// takes over that reference.
        /// </summary>
        protected AmrSpecificBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe AmrSpecificBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // The handle is already set when Java created the object first, so no second Java
            // instance must be made.
            if (Handle != IntPtr.Zero)
                return;

            // `GetType()` lets a managed subclass get its own Java class. The handle is taken over
            // before `FinishCreateInstance` runs the Java no-argument constructor, so callbacks
            // during construction can find this peer.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        /// <summary>
        /// Java asks for this handler, by the name registered on the `ContentSize` getter, when it
        /// binds the native method.
        /// </summary>
        static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetContentSize));
            return cb_getContentSize;
        }

        /// <summary>
        /// Java calls this when its `getContentSize` runs. It returns the managed property, which a
        /// subclass may override, as a 64-bit value.
        /// </summary>
        static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<AmrSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }

        protected override unsafe long ContentSize
        {
            [Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                const string __id = "getContentSize.()J";
                // The Java signature `()J` returns a `long`, so the 64-bit invoke variant is used.
                var __rm = _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                return __rm;
            }
        }

        static Delegate GetGetDecoderVersionHandler()
        {
            if (cb_getDecoderVersion == null)
                cb_getDecoderVersion = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetDecoderVersion));
            return cb_getDecoderVersion;
        }

        /// <summary>
        /// Java calls this to read the decoder version through the virtual managed property.
        /// </summary>
        static int n_GetDecoderVersion(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<AmrSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.DecoderVersion;
        }

        public virtual unsafe int DecoderVersion
        {
            [Register("getDecoderVersion", "()I", "GetGetDecoderVersionHandler")]
            get
            {
                const string __id = "getDecoderVersion.()I";
                // Returns the Java `int` unchanged, with no range check or conversion here.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }
        }

        static Delegate GetGetFramesPerSampleHandler()
        {
            if (cb_getFramesPerSample == null)
                cb_getFramesPerSample = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetFramesPerSample));
            return cb_getFramesPerSample;
        }

        /// <summary>
        /// Java calls this for the frames-per-sample value and reads the managed property.
        /// </summary>
        static int n_GetFramesPerSample(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<AmrSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.FramesPerSample;
        }

        public virtual unsafe int FramesPerSample
        {
            [Register("getFramesPerSample", "()I", "GetGetFramesPerSampleHandler")]
            get
            {
                const string __id = "getFramesPerSample.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }
        }

        static Delegate GetGetModeChangePeriodHandler()
        {
            if (cb_getModeChangePeriod == null)
                cb_getModeChangePeriod = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetModeChangePeriod));
            return cb_getModeChangePeriod;
        }

        /// <summary>
        /// Java calls this for the mode change period and reads the managed property.
        /// </summary>
        static int n_GetModeChangePeriod(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<AmrSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ModeChangePeriod;
        }

        public virtual unsafe int ModeChangePeriod
        {
            [Register("getModeChangePeriod", "()I", "GetGetModeChangePeriodHandler")]
            get
            {
                const string __id = "getModeChangePeriod.()I";
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }
        }

        static Delegate GetGetModeSetHandler()
        {
            if (cb_getModeSet == null)
                cb_getModeSet = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetModeSet));
            return cb_getModeSet;
        }

        /// <summary>
        /// Java calls this for the mode set and reads the managed property.
        /// </summary>
        static int n_GetModeSet(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<AmrSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ModeSet;
        }

        public virtual unsafe int ModeSet
        {
            [Register("getModeSet", "()I", "GetGetModeSetHandler")]
            get
            {
                const string __id = "getModeSet.()I";
                // The `int` comes straight from the Java getter and is not converted, so any bit
                // layout it carries is kept as Java holds it.
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                return __rm;
            }
        }

        static Delegate GetGetVendorHandler()
        {
            if (cb_getVendor == null)
                cb_getVendor = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetVendor));
            return cb_getVendor;
        }

        /// <summary>
        /// Java calls this for the vendor. The managed string is turned into a new Java string
        /// whose local reference goes back to Java as the return value.
        /// </summary>
        static IntPtr n_GetVendor(IntPtr jnienv, IntPtr native__this)
        {
            var __this = Java.Lang.Object.GetObject<AmrSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Vendor);
        }

        public virtual unsafe string Vendor
        {
            [Register("getVendor", "()Ljava/lang/String;", "GetGetVendorHandler")]
            get
            {
                const string __id = "getVendor.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // Copies the returned Java string into a .NET string. `TransferLocalRef` also
                // releases the local reference, so it must not be used after this line.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n__parseDetails_Ljava_nio_ByteBuffer_));
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java calls this while parsing. The body buffer is wrapped without taking over the
        /// reference and passed to the virtual `_parseDetails`.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            var __this = Java.Lang.Object.GetObject<AmrSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var content = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_content, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails(content);
        }

        /// <summary>
        /// Forwards to the Java `_parseDetails`, which reads the box body from `content`.
        /// </summary>
        [Register("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void _parseDetails(Java.Nio.ByteBuffer content)
        {
            const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null buffer is passed to Java as a null reference.
                __args[0] = new JniArgumentValue(content == null ? IntPtr.Zero : content.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the buffer wrapper alive until the Java call returns, so its handle stays
                // valid during the call.
                GC.KeepAlive(content);
            }
        }

        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_GetContent_Ljava_nio_ByteBuffer_));
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java calls this while writing the box. The target buffer is wrapped and handed to the
        /// virtual `GetContent`.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            var __this = Java.Lang.Object.GetObject<AmrSpecificBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var byteBuffer = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_byteBuffer, JniHandleOwnership.DoNotTransfer);
            __this.GetContent(byteBuffer);
        }

        /// <summary>
        /// Forwards to the Java `getContent`, which writes the box body into `byteBuffer`.
        /// </summary>
        [Register("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void GetContent(Java.Nio.ByteBuffer byteBuffer)
        {
            const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(byteBuffer == null ? IntPtr.Zero : byteBuffer.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Holds the buffer wrapper until Java has finished with its raw handle.
                GC.KeepAlive(byteBuffer);
            }
        }
    }
}
