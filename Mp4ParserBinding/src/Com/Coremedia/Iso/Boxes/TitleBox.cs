/*
 * Exposes the Java TitleBox class to managed code: Language and Title are string properties, and
 * ContentSize, _parseDetails and GetContent are overrides, each forwarding to the Java member of
 * the same name. Strings cross JNI as java.lang.String local references: getters turn the returned
 * reference into a managed string and release it, and setters create a temporary Java string that
 * is deleted once the call returns. As in TimeToSampleBox, each Register attribute points Java at
 * a handler getter whose cached delegate routes calls into an n_ method, which finds the managed
 * peer and calls the virtual member so managed overrides take effect.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Googlecode.Mp4parser;
using Java.Interop;
using Java.Lang;
using Java.Nio;

namespace Com.Coremedia.Iso.Boxes
{
    [Register("com/coremedia/iso/boxes/TitleBox", DoNotGenerateAcw = true)]
    public class TitleBox : AbstractFullBox
    {
        /// <summary>
        /// Member table for the bound Java class; invocation strings below are looked up on it as
        /// name plus JNI signature.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/TitleBox", typeof(TitleBox));

        /// <summary>
        /// Connector delegates for the overridable members, created lazily by the handler getters
        /// and then reused.
        /// </summary>
        static Delegate cb_getContentSize;
        static Delegate cb_getLanguage;
        static Delegate cb_setLanguage_Ljava_lang_String_;
        static Delegate cb_getTitle;
        static Delegate cb_setTitle_Ljava_lang_String_;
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
        /// Wraps a Java TitleBox that already exists; transfer decides whether the passed reference
        /// is taken over.
        /// </summary>
        protected TitleBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe TitleBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A wrapper that already has a Java object must not create a second one.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // SetHandle sits between the two creation calls so this wrapper owns the new
                // reference before FinishCreateInstance runs.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            } finally {
            }
        }

        static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_J(n_GetContentSize));
            return cb_getContentSize;
        }

        /// <summary>
        /// Route for Java calls to getContentSize; it returns the managed ContentSize so a subclass
        /// override is used.
        /// </summary>
        static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<TitleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }

        protected override unsafe long ContentSize
        {
            [Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                try
                {
                    // The long result is a plain value, so there is nothing to release.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method("getContentSize.()J", this, null);
                    return __rm;
                } finally {
                }
            }
        }

        static Delegate GetGetLanguageHandler()
        {
            if (cb_getLanguage == null)
                cb_getLanguage = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_L(n_GetLanguage));
            return cb_getLanguage;
        }

        /// <summary>
        /// NewString creates a new Java string reference that is returned to the Java caller, whose
        /// JNI frame releases it.
        /// </summary>
        static IntPtr n_GetLanguage(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<TitleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(__this.Language);
        }

        static Delegate GetSetLanguage_Ljava_lang_String_Handler()
        {
            if (cb_setLanguage_Ljava_lang_String_ == null)
                cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPL_V(n_SetLanguage_Ljava_lang_String_));
            return cb_setLanguage_Ljava_lang_String_;
        }

        static void n_SetLanguage_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_language)
        {
            var __this = global::Java.Lang.Object.GetObject<TitleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming string reference belongs to the Java caller, so it is read without
            // taking it over.
            var language = JNIEnv.GetString(native_language, JniHandleOwnership.DoNotTransfer);
            __this.Language = language;
        }

        public virtual unsafe string Language
        {
            [Register("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
            get
            {
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getLanguage.()Ljava/lang/String;", this, null);
                    // TransferLocalRef lets GetString release the returned reference once it has
                    // been read into a managed string.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler")]
            set
            {
                // The Java string is made before the try, so a failure there leaves nothing to
                // delete; after that, finally deletes it whether or not setLanguage throws.
                var __v = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (__v);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setLanguage.(Ljava/lang/String;)V", this, __args);
                }
                finally
                {
                    // No KeepAlive is needed here, because the Java string made from value is
                    // passed to Java, not the managed string.
                    JNIEnv.DeleteLocalRef(__v);
                }
            }
        }

        static Delegate GetGetTitleHandler()
        {
            if (cb_getTitle == null)
                cb_getTitle = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_L(n_GetTitle));
            return cb_getTitle;
        }

        static IntPtr n_GetTitle(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<TitleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // As with Language, the title is returned to Java as a new string reference for the
            // caller's frame to release.
            return JNIEnv.NewString(__this.Title);
        }

        static Delegate GetSetTitle_Ljava_lang_String_Handler()
        {
            if (cb_setTitle_Ljava_lang_String_ == null)
                cb_setTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPL_V(n_SetTitle_Ljava_lang_String_));
            return cb_setTitle_Ljava_lang_String_;
        }

        static void n_SetTitle_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_title)
        {
            var __this = global::Java.Lang.Object.GetObject<TitleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reads the Java string argument without taking ownership, then assigns through the
            // virtual Title setter.
            var title = JNIEnv.GetString(native_title, JniHandleOwnership.DoNotTransfer);
            __this.Title = title;
        }
        
        public virtual unsafe string Title
        {
            [Register("getTitle", "()Ljava/lang/String;", "GetGetTitleHandler")]
            get
            {
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getTitle.()Ljava/lang/String;", this, null);
                    // The returned title reference is released by GetString after it is read into
                    // a managed string.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register("setTitle", "(Ljava/lang/String;)V", "GetSetTitle_Ljava_lang_String_Handler")]
            set
            {
                // Same lifetime pattern as the Language setter: create the Java string, invoke
                // setTitle, delete the reference in finally.
                var __v = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (__v);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setTitle.(Ljava/lang/String;)V", this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(__v);
                }
            }
        }

        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            // Returns the cached connector for _parseDetails, creating it on first use.
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPL_V(n__parseDetails_Ljava_nio_ByteBuffer_));
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            // Java passes the buffer it owns; the managed ByteBuffer wrapper is obtained without
            // taking over that reference.
            var __this = global::Java.Lang.Object.GetObject<TitleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var content = global::Java.Lang.Object.GetObject<ByteBuffer>(native_content, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails(content);
        }

        [Register("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void _parseDetails(ByteBuffer content)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null buffer is sent to Java as null; otherwise the buffer's existing handle is
                // passed directly.
                __args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object)content).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
            }
            finally
            {
                // Keeps the ByteBuffer wrapper, and so its handle, alive until the Java call
                // returns.
                GC.KeepAlive(content);
            }
        }

        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPL_V(n_GetContent_Ljava_nio_ByteBuffer_));
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            // Resolves both the box and the buffer peers without ownership, then calls the virtual
            // GetContent so a managed override handles the buffer.
            var __this = global::Java.Lang.Object.GetObject<TitleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var byteBuffer = global::Java.Lang.Object.GetObject<ByteBuffer>(native_byteBuffer, JniHandleOwnership.DoNotTransfer);
            __this.GetContent(byteBuffer);
        }

        [Register("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void GetContent(ByteBuffer byteBuffer)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Same null handling as _parseDetails: null becomes Java null, otherwise the
                // wrapper's handle is used and kept alive in finally.
                __args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object)byteBuffer).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(byteBuffer);
            }
        }
    }
}
