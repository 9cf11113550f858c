/*
 * Binds a Java XML box to .NET, exposing its XML text as a string property along with its
 * content-size, parse and write hooks. Managed calls go out through the shared _members table by
 * name and JNI signature. Java calls to those hooks come back through the static n_ methods, which
 * find the managed peer and call its virtual member, so a managed subclass override runs. The
 * delegates for that return path are made on first request by the Get...Handler methods and cached
 * in the static cb_ fields. Strings are converted to Java strings and back at each crossing, and a
 * local reference is freed wherever the call owns it.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Nio;
namespace Com.Coremedia.Iso.Boxes
{
    /// <summary>
    /// Binds to the existing Java class by its JNI name, without generating a Java callable wrapper
    /// for this type.
    /// </summary>
    [Register("com/coremedia/iso/boxes/XmlBox", DoNotGenerateAcw = true)]
    public class XmlBox : Com.Googlecode.Mp4parser.AbstractFullBox
    {
        /// <summary>
        /// Per-type table of the Java class and its method lookups; the constructor and every
        /// outgoing call go through it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/XmlBox", typeof(XmlBox));

        /// <summary>
        /// Cached marshalling delegates, filled lazily by the matching Get...Handler methods.
        /// </summary>
        private static Delegate cb_getContentSize;
        private static Delegate cb_getXml;
        private static Delegate cb_setXml_Ljava_lang_String_;
        private static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
        private static Delegate cb_getContent_Ljava_nio_ByteBuffer_;

        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the binding runtime this type's member table and, below, its Java class and
        /// managed type in place of the base box's.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this wrapper takes over the
        /// reference.
        /// </summary>
        protected XmlBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe XmlBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle already present means a Java object is attached, so no second one is
            // created.
            if (Handle != IntPtr.Zero)
                return;
            // Allocate, bind the local reference to this wrapper, then run the Java constructor;
            // the handle is set before FinishCreateInstance so the object is bound while it is
            // constructed.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        private static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetContentSize));
            return cb_getContentSize;
        }

        private static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            // The Java caller keeps its reference, hence DoNotTransfer; the virtual property lets
            // a managed override report the size.
            XmlBox self = Java.Lang.Object.GetObject<XmlBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.ContentSize;
        }

        protected override unsafe long ContentSize
        {
            [Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                // Virtual Java dispatch returning a 64-bit long.
                return _members.InstanceMethods.InvokeVirtualInt64Method("getContentSize.()J", this, null);
            }
        }

        private static Delegate GetGetXmlHandler()
        {
            if (cb_getXml == null)
                cb_getXml = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetXml));
            return cb_getXml;
        }

        private static IntPtr n_GetXml(IntPtr jnienv, IntPtr native__this)
        {
            XmlBox self = Java.Lang.Object.GetObject<XmlBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed string into a new Java string, whose reference is returned to
            // the Java caller.
            return JNIEnv.NewString(self.Xml);
        }

        private static Delegate GetSetXml_Ljava_lang_String_Handler()
        {
            if (cb_setXml_Ljava_lang_String_ == null)
                cb_setXml_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetXml_Ljava_lang_String_));
            return cb_setXml_Ljava_lang_String_;
        }

        private static void n_SetXml_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_xml)
        {
            XmlBox self = Java.Lang.Object.GetObject<XmlBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming string handle is borrowed from Java, so it is read without releasing
            // it, then assigned through the virtual property.
            string xml = JNIEnv.GetString(native_xml, JniHandleOwnership.DoNotTransfer);
            self.Xml = xml;
        }

        public virtual unsafe string Xml
        {
            [Register("getXml", "()Ljava/lang/String;", "GetGetXmlHandler")]
            get
            {
                // The returned local reference is converted to a managed string and released, as
                // TransferLocalRef directs.
                JniObjectReference reference = _members.InstanceMethods.InvokeVirtualObjectMethod("getXml.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(reference.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setXml", "(Ljava/lang/String;)V", "GetSetXml_Ljava_lang_String_Handler")]
            set
            {
                // Creates a Java string local reference that this setter owns.
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setXml.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    // The reference is deleted in finally so it is freed whether or not the Java
                    // call throws.
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        private static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n__parseDetails_Ljava_nio_ByteBuffer_));
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        private static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            // Both handles belong to the Java caller and are looked up with DoNotTransfer.
            XmlBox self = Java.Lang.Object.GetObject<XmlBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ByteBuffer content = Java.Lang.Object.GetObject<ByteBuffer>(native_content, JniHandleOwnership.DoNotTransfer);
            self._parseDetails(content);
        }

        [Register("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected unsafe override void _parseDetails(ByteBuffer content)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null buffer becomes a zero handle, which Java sees as null.
                args[0] = new JniArgumentValue(content == null ? IntPtr.Zero : content.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, args);
            }
            finally
            {
                // Keeps the buffer wrapper alive until the Java call returns, so its handle stays
                // valid meanwhile.
                GC.KeepAlive(content);
            }
        }

        private static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_GetContent_Ljava_nio_ByteBuffer_));
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        private static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            // Java-to-managed path for getContent; the lookups borrow both references without
            // releasing them.
            XmlBox self = Java.Lang.Object.GetObject<XmlBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ByteBuffer byteBuffer = Java.Lang.Object.GetObject<ByteBuffer>(native_byteBuffer, JniHandleOwnership.DoNotTransfer);
            self.GetContent(byteBuffer);
        }

        [Register("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected unsafe override void GetContent(ByteBuffer byteBuffer)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // Same null-to-zero-handle rule as _parseDetails.
                args[0] = new JniArgumentValue(byteBuffer == null ? IntPtr.Zero : byteBuffer.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("getContent.(Ljava/nio/ByteBuffer;)V", this, args);
            }
            finally
            {
                // Keeps the buffer reachable until Java has finished writing into it.
                GC.KeepAlive(byteBuffer);
            }
        }
    }
}
