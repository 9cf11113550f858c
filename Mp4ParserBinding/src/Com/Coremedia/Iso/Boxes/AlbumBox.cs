/*
 * Exposes the Java class com/coremedia/iso/boxes/AlbumBox to managed code, so callers can create
 * one and read or write its album title, language and track number, and Java can call back into
 * managed overrides. Each managed property or method names its Java method by name and JNI
 * signature. It invokes that method on the Java peer through the shared _members table. For each
 * Java method there is also a static n_ callback, built lazily by a Get...Handler method named in
 * the Register attribute, which turns JNI arguments back into managed objects and calls the
 * managed member. Strings cross the boundary as JNI local references, which the setters release
 * after each call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='AlbumBox']"
    [global::Android.Runtime.Register("com/coremedia/iso/boxes/AlbumBox", DoNotGenerateAcw = true)]
    public unsafe class AlbumBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
    {
        /// <summary>
        /// One lookup table for this Java class, shared by every instance. Each member id string
        /// below, such as "getAlbumTitle.()Ljava/lang/String;", is resolved through it, so the name
        /// and JNI signature in each id must match the Java method exactly or the lookup fails.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/AlbumBox", typeof(AlbumBox));

        /// <summary>
        /// Handle of the Java class object. The new modifier hides the parent's member of the same
        /// name, so AlbumBox.class_ref yields this class rather than the base class.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns the table above, so base-class code that dispatches through JniPeerMembers
        /// reaches AlbumBox's Java methods instead of its parent's.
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
        /// ThresholdClass and ThresholdType report this binding's Java class and managed type. The
        /// binding runtime uses them to tell this exact class apart from managed subclasses of it.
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
        /// Wraps an existing Java object reference instead of creating one. The transfer argument
        /// says whether the wrapper takes ownership of that reference or leaves it with the caller.
        /// </summary>
        protected AlbumBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='AlbumBox']/constructor[@name='AlbumBox' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public AlbumBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means the wrapper was already bound to a Java object during base
            // construction, so creating a second Java object must be skipped.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // StartCreateInstance creates the Java object for the runtime type, which may be a
                // managed subclass. Keep the order start, SetHandle, finish, so the wrapper holds
                // the reference before the "()V" constructor step completes.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
                // TransferLocalRef hands the local reference to the wrapper, which owns it from
                // here on, so it must not be deleted separately.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Delegate for Java-to-managed calls of getAlbumTitle. It is built on the first request by
        /// the method below and reused on every later request.
        /// </summary>
        static Delegate? cb_getAlbumTitle;
        /// <summary>
        /// Named as the connector in the Register attribute on the AlbumTitle getter. The runtime
        /// asks it for the native entry point when a managed subclass must receive Java calls.
        /// </summary>
        static Delegate GetGetAlbumTitleHandler()
        {
            if (cb_getAlbumTitle is null)
                cb_getAlbumTitle = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetAlbumTitle);
            return cb_getAlbumTitle;
        }

        /// <summary>
        /// Entry point Java uses for getAlbumTitle. It finds the managed wrapper for native__this,
        /// reads AlbumTitle through the virtual property so any override runs, and returns the text
        /// as a new Java string reference.
        /// </summary>
        static IntPtr n_GetAlbumTitle(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because native__this belongs to the JNI caller; the wrapper only
            // borrows it.
            global::Com.Coremedia.Iso.Boxes.AlbumBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AlbumBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.AlbumTitle);
        }

        static Delegate? cb_setAlbumTitle_Ljava_lang_String_;
        static Delegate GetSetAlbumTitle_Ljava_lang_String_Handler()
        {
            if (cb_setAlbumTitle_Ljava_lang_String_ is null)
                cb_setAlbumTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetAlbumTitle_Ljava_lang_String_);
            return cb_setAlbumTitle_Ljava_lang_String_;
        }

        /// <summary>
        /// Reverse of n_GetAlbumTitle. It copies the incoming Java string into a managed string and
        /// assigns it through the virtual setter, so an override sees the value.
        /// </summary>
        static void n_SetAlbumTitle_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_albumTitle)
        {
            global::Com.Coremedia.Iso.Boxes.AlbumBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AlbumBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // DoNotTransfer leaves the argument reference with the JNI caller, which still owns
            // and frees it.
            string? albumTitle = JNIEnv.GetString(native_albumTitle, JniHandleOwnership.DoNotTransfer);
            __this.AlbumTitle = albumTitle;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='AlbumBox']/method[@name='getAlbumTitle' and count(parameter)=0]"
        public virtual unsafe string? AlbumTitle
        {
            [global::Android.Runtime.Register("getAlbumTitle", "()Ljava/lang/String;", "GetGetAlbumTitleHandler")]
            get
            {
                // The id has the form "name.signature"; _members uses it to find the Java method.
                const string __id = "getAlbumTitle.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef lets GetString release the returned local reference once
                    // the text is copied, so repeated reads do not pile up local references.
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [global::Android.Runtime.Register("setAlbumTitle", "(Ljava/lang/String;)V", "GetSetAlbumTitle_Ljava_lang_String_Handler")]
            set
            {
                // Java copy of value, as a local reference owned by this setter. The finally block
                // deletes it even if the Java call throws.
                IntPtr native_value = JNIEnv.NewString(value);
                try {
                    // One-slot argument array on the stack. It only has to live for the duration
                    // of the call.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue(native_value);
                    const string __id = "setAlbumTitle.(Ljava/lang/String;)V";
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
        /// Callback for getContentSize. ContentSize is read-only, so unlike the string properties
        /// it has no setter callback.
        /// </summary>
        static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.AlbumBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AlbumBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ContentSize;
        }

        protected override unsafe long ContentSize
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='AlbumBox']/method[@name='getContentSize' and count(parameter)=0]"
            [global::Android.Runtime.Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                const string __id = "getContentSize.()J";
                try {
                    // The Java long returns as a plain 64-bit value, so there is no reference to
                    // release.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Language is bridged the same way as AlbumTitle: a cached handler, a callback returning a
        /// new Java string, a callback assigning an incoming string, and a property invoking
        /// getLanguage and setLanguage.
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
            global::Com.Coremedia.Iso.Boxes.AlbumBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AlbumBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString (__this.Language);
        }

        static Delegate? cb_setLanguage_Ljava_lang_String_;
        static Delegate GetSetLanguage_Ljava_lang_String_Handler()
        {
            if (cb_setLanguage_Ljava_lang_String_ is null)
                cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_SetLanguage_Ljava_lang_String_);
            return cb_setLanguage_Ljava_lang_String_;
        }

        static void n_SetLanguage_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_language)
        {
            global::Com.Coremedia.Iso.Boxes.AlbumBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AlbumBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? language = JNIEnv.GetString(native_language, JniHandleOwnership.DoNotTransfer);
            __this.Language = language;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='AlbumBox']/method[@name='getLanguage' and count(parameter)=0]"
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

        static Delegate? cb_getTrackNumber;
        static Delegate GetGetTrackNumberHandler()
        {
            if (cb_getTrackNumber is null)
                cb_getTrackNumber = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetTrackNumber);
            return cb_getTrackNumber;
        }

        /// <summary>
        /// The track number crosses as a Java int, so it is passed by value with no conversion or
        /// reference cleanup.
        /// </summary>
        static int n_GetTrackNumber(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.AlbumBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AlbumBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.TrackNumber;
        }

        static Delegate? cb_setTrackNumber_I;
        static Delegate GetSetTrackNumber_IHandler()
        {
            if (cb_setTrackNumber_I is null)
                cb_setTrackNumber_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V) n_SetTrackNumber_I);
            return cb_setTrackNumber_I;
        }

        static void n_SetTrackNumber_I(IntPtr jnienv, IntPtr native__this, int trackNumber)
        {
            global::Com.Coremedia.Iso.Boxes.AlbumBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AlbumBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.TrackNumber = trackNumber;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='AlbumBox']/method[@name='getTrackNumber' and count(parameter)=0]"
        public virtual unsafe int TrackNumber
        {
            [global::Android.Runtime.Register("getTrackNumber", "()I", "GetGetTrackNumberHandler")]
            get
            {
                const string __id = "getTrackNumber.()I";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
                    return __rm;
                } finally {
                }
            }
            [global::Android.Runtime.Register("setTrackNumber", "(I)V", "GetSetTrackNumber_IHandler")]
            set
            {
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    // The int goes straight into the argument slot. Unlike the string setters,
                    // nothing needs freeing afterwards.
                    __args [0] = new JniArgumentValue(value);
                    const string __id = "setTrackNumber.(I)V";
                    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
                } finally {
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
        /// Runs when Java calls _parseDetails on an object with a managed type. It wraps the
        /// incoming ByteBuffer reference, which may be null, and dispatches to the managed
        /// override.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            global::Com.Coremedia.Iso.Boxes.AlbumBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AlbumBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_content, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails(content);
        }

        [global::Android.Runtime.Register("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void _parseDetails(global::Java.Nio.ByteBuffer? content)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null buffer is passed as IntPtr.Zero, a Java null. Otherwise the buffer's
                // existing handle is passed, without creating a new reference.
                __args [0] = new JniArgumentValue(content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
                const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the managed ByteBuffer wrapper reachable until the Java call returns, so
                // collection cannot release its handle while Java still uses it.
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
        /// Same dispatch pattern for getContent: Java passes a ByteBuffer reference, and the
        /// managed override receives it as a wrapper.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            global::Com.Coremedia.Iso.Boxes.AlbumBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.AlbumBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
                // As in _parseDetails, this holds the buffer wrapper alive across the Java call so
                // its handle stays valid.
                global::System.GC.KeepAlive(byteBuffer);
            }
        }

    }
}
