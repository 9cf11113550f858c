/*
 * Exposes the Java class com/coremedia/iso/boxes/AuthorBox to managed code, with properties for
 * author and language, a read-only content size, and the buffer methods _parseDetails and
 * getContent. Managed calls go out through the _members table, keyed by "name.signature" ids. Java
 * calls come back through static n_ callbacks, whose delegates are created on demand by the
 * handler methods named in each Register attribute. Java strings arrive and leave as JNI local
 * references. Getters release them through TransferLocalRef, and setters delete them in finally
 * blocks.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='AuthorBox']"
    [global::Android.Runtime.Register("com/coremedia/iso/boxes/AuthorBox", DoNotGenerateAcw = true)]
    public unsafe class AuthorBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
    {
        /// <summary>
        /// Shared by all instances. It resolves every member id in the file against the Java class
        /// named here, so ids and signatures must stay in step with the Java methods.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/AuthorBox", typeof(AuthorBox));

        /// <summary>
        /// Handle for the AuthorBox Java class. The new modifier shadows the inherited member so
        /// the parent's class is not returned.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Points base-class dispatch at this class's member table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// These two report the Java class and managed type of this binding. The runtime uses them
        /// to distinguish AuthorBox itself from managed subclasses.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Binds an already existing Java object. The ownership flag decides whether this wrapper
        /// takes over the reference.
        /// </summary>
        protected AuthorBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='AuthorBox']/constructor[@name='AuthorBox' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public AuthorBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skip creation when the base constructor already attached a Java object, so that
            // exactly one Java peer exists.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Create, attach, then finish, in this order: the wrapper must own the new
                // reference through SetHandle before FinishCreateInstance completes the "()V"
                // constructor.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Lazily built delegate for Java calls of getAuthor, kept for reuse after the first build.
        /// </summary>
        static Delegate? cb_getAuthor;
        static Delegate GetGetAuthorHandler()
        {
            if (cb_getAuthor is null)
                cb_getAuthor = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetAuthor);
            return cb_getAuthor;
        }

        /// <summary>
        /// Java-to-managed path for getAuthor. It finds the wrapper without taking ownership, reads
        /// the virtual Author property, and returns a fresh Java string reference.
        /// </summary>
        static IntPtr n_GetAuthor(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.AuthorBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AuthorBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.Author);
        }

        static Delegate? cb_setAuthor_Ljava_lang_String_;
        static Delegate GetSetAuthor_Ljava_lang_String_Handler()
        {
            if (cb_setAuthor_Ljava_lang_String_ is null)
                cb_setAuthor_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetAuthor_Ljava_lang_String_);
            return cb_setAuthor_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-managed path for setAuthor. It copies the borrowed Java string into managed text
        /// and assigns it through the virtual setter.
        /// </summary>
        static void n_SetAuthor_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_author)
        {
            global::Com.Coremedia.Iso.Boxes.AuthorBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AuthorBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? author = JNIEnv.GetString(native_author, JniHandleOwnership.DoNotTransfer);
            __this.Author = author;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='AuthorBox']/method[@name='getAuthor' and count(parameter)=0]"
        public virtual unsafe string? Author
        {
            [global::Android.Runtime.Register("getAuthor", "()Ljava/lang/String;", "GetGetAuthorHandler")]
            get
            {
                const string __id = "getAuthor.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // GetString takes over the returned local reference and releases it after
                    // copying the characters.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [global::Android.Runtime.Register("setAuthor", "(Ljava/lang/String;)V", "GetSetAuthor_Ljava_lang_String_Handler")]
            set
            {
                // Creates a local reference this setter owns. The finally block below frees it on
                // both success and exception.
                IntPtr native_value = JNIEnv.NewString(value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue(native_value);
                    const string __id = "setAuthor.(Ljava/lang/String;)V";
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static Delegate? cb_getContentSize;
        static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize is null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J) n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Only a getter callback exists because the Java method takes no value and ContentSize has
        /// no setter.
        /// </summary>
        static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.AuthorBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AuthorBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ContentSize;
        }

        protected override unsafe long ContentSize
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='AuthorBox']/method[@name='getContentSize' and count(parameter)=0]"
            [global::Android.Runtime.Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                const string __id = "getContentSize.()J";
                try {
                    // The long comes back by value, with no handle to clean up.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Language follows the same four-part bridge as Author: a cached handler, a getter
        /// callback, a setter callback, and a property that calls getLanguage and setLanguage.
        /// </summary>
        static Delegate? cb_getLanguage;
        static Delegate GetGetLanguageHandler()
        {
            if (cb_getLanguage is null)
                cb_getLanguage = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetLanguage);
            return cb_getLanguage;
        }

        static IntPtr n_GetLanguage(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.AuthorBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AuthorBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.Language);
        }

        static Delegate? cb_setLanguage_Ljava_lang_String_;
        static Delegate GetSetLanguage_Ljava_lang_String_Handler()
        {
            if (cb_setLanguage_Ljava_lang_String_ is null)
                cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetLanguage_Ljava_lang_String_);
            return cb_setLanguage_Ljava_lang_String_;
        }

        /// <summary>
        /// Borrows the incoming Java string, copies it to managed text, and stores it through the
        /// virtual Language setter.
        /// </summary>
        static void n_SetLanguage_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_language)
        {
            global::Com.Coremedia.Iso.Boxes.AuthorBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AuthorBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? language = JNIEnv.GetString(native_language, JniHandleOwnership.DoNotTransfer);
            __this.Language = language;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='AuthorBox']/method[@name='getLanguage' and count(parameter)=0]"
        public virtual unsafe string? Language
        {
            [global::Android.Runtime.Register("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
            get
            {
                const string __id = "getLanguage.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [global::Android.Runtime.Register("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler")]
            set
            {
                IntPtr native_value = JNIEnv.NewString(value);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue(native_value);
                    const string __id = "setLanguage.(Ljava/lang/String;)V";
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ is null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Dispatches Java calls of _parseDetails to the managed override. The buffer argument may
        /// be null and is wrapped without taking ownership.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            global::Com.Coremedia.Iso.Boxes.AuthorBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AuthorBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_content, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails(content);
        }

        [global::Android.Runtime.Register("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void _parseDetails(global::Java.Nio.ByteBuffer? content)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null buffer becomes a Java null. Otherwise the wrapper's own handle is passed
                // and no extra reference is created.
                __args [0] = new JniArgumentValue(content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
                const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Holds the ByteBuffer wrapper alive until Java returns, so its handle cannot be
                // freed mid-call.
                global::System.GC.KeepAlive(content);
            }
        }

        static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ is null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Dispatches Java calls of getContent to the managed override, wrapping the borrowed
        /// ByteBuffer reference.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            global::Com.Coremedia.Iso.Boxes.AuthorBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AuthorBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_byteBuffer, JniHandleOwnership.DoNotTransfer);
            __this.GetContent(byteBuffer);
        }

        [global::Android.Runtime.Register("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void GetContent(global::Java.Nio.ByteBuffer? byteBuffer)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue(byteBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
                const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the buffer wrapper reachable for the whole Java call.
                global::System.GC.KeepAlive(byteBuffer);
            }
        }

    }
}
