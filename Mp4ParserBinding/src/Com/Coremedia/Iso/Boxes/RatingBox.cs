/*
 * Wraps the Java class com/coremedia/iso/boxes/RatingBox, exposing its content size, four string
 * properties and its parse and serialize methods to managed code. Each member works in two
 * directions. The managed property or method calls into Java through the _members table using a
 * name-and-descriptor key. A matching static n_ callback, handed to JNI by a lazily built
 * connector delegate named in the Register attribute, lets Java call back into a managed override.
 * Strings cross the boundary as JNI local references that each side creates and releases
 * explicitly, and ByteBuffer arguments are passed by handle and kept alive for the length of the
 * call.
 */
using Android.Runtime;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
    [Register("com/coremedia/iso/boxes/RatingBox", DoNotGenerateAcw = true)]
    public class RatingBox : Com.Googlecode.Mp4parser.AbstractFullBox
    {
        /// <summary>
        /// Resolves the Java class by its JNI name and caches method IDs keyed by strings such as
        /// "getLanguage.()Ljava/lang/String;". A key that does not match the Java method's name and
        /// descriptor fails when the method is looked up.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/RatingBox", typeof(RatingBox));

        /// <summary>
        /// Connector delegates, one per overridable Java method, each built on first request.
        /// Holding them in static fields means each is created once and stays referenced while JNI
        /// may call through it.
        /// </summary>
        private static Delegate cb_getContentSize;
        private static Delegate cb_getLanguage;
        private static Delegate cb_setLanguage_Ljava_lang_String_;
        private static Delegate cb_getRatingCriteria;
        private static Delegate cb_setRatingCriteria_Ljava_lang_String_;
        private static Delegate cb_getRatingEntity;
        private static Delegate cb_setRatingEntity_Ljava_lang_String_;
        private static Delegate cb_getRatingInfo;
        private static Delegate cb_setRatingInfo_Ljava_lang_String_;
        private static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
        private static Delegate cb_getContent_Ljava_nio_ByteBuffer_;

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
        /// Reports the Java class handle that the base associates with this binding type;
        /// ThresholdType below gives the matching managed type.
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
        /// Used when a Java reference already exists, such as when Java hands this object to
        /// managed code; transfer says whether the wrapper takes ownership of that reference.
        /// </summary>
        protected RatingBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe RatingBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If Handle is already set, the Java object exists, for example when Java constructed
            // it and is attaching this peer, so the creation steps are skipped.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance allocates the Java object for the runtime type and SetHandle
            // adopts its local reference. Only after that does FinishCreateInstance run the ()V
            // constructor, since that step works on this wrapper's handle.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Named in the Register attribute on ContentSize. Returns the delegate that JNI binds to
        /// getContentSize, so Java can reach a managed override through n_GetContentSize.
        /// </summary>
        private static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetContentSize));
            return cb_getContentSize;
        }

        private static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer: native__this belongs to the Java caller, so the wrapper only looks it
            // up and never frees it. The read of ContentSize then dispatches to any managed
            // override.
            RatingBox box = Java.Lang.Object.GetObject<RatingBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return box.ContentSize;
        }

        protected override unsafe long ContentSize
        {
            [Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                // Calls the Java getContentSize on this object and returns its 64-bit result as
                // is.
                return _members.InstanceMethods.InvokeVirtualInt64Method("getContentSize.()J", this, null);
            }
        }

        private static Delegate GetGetLanguageHandler()
        {
            if (cb_getLanguage == null)
                cb_getLanguage = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetLanguage));
            return cb_getLanguage;
        }

        private static IntPtr n_GetLanguage(IntPtr jnienv, IntPtr native__this)
        {
            RatingBox box = Java.Lang.Object.GetObject<RatingBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString makes a fresh local reference for the managed string, and that reference
            // is the return value Java receives.
            return JNIEnv.NewString(box.Language);
        }

        private static Delegate GetSetLanguage_Ljava_lang_String_Handler()
        {
            if (cb_setLanguage_Ljava_lang_String_ == null)
                cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetLanguage_Ljava_lang_String_));
            return cb_setLanguage_Ljava_lang_String_;
        }

        private static void n_SetLanguage_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_language)
        {
            RatingBox box = Java.Lang.Object.GetObject<RatingBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming string reference stays owned by the Java caller, hence DoNotTransfer;
            // the setter then runs with the converted managed string.
            string language = JNIEnv.GetString(native_language, JniHandleOwnership.DoNotTransfer);
            box.Language = language;
        }

        /// <summary>
        /// Language, RatingCriteria, RatingEntity and RatingInfo follow one pattern: the getter
        /// reads through a Java call and the setter writes through one. No value is cached on the
        /// managed side.
        /// </summary>
        public virtual unsafe string Language
        {
            [Register("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
            get
            {
                // InvokeVirtualObjectMethod returns a local reference. TransferLocalRef lets
                // GetString convert it and release it, so repeated reads do not pile up local
                // references.
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getLanguage.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler")]
            set
            {
                // The Java string is created before the try, so the finally only runs once there
                // is a reference to delete.
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    // One slot for the single String argument; stackalloc keeps the argument array
                    // on the stack for the duration of the call.
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setLanguage.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    // Released even when the Java call throws, because the setter owns this local
                    // reference and the JNI local reference table is limited.
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        /// <summary>
        /// Connector for getRatingCriteria, built on first request and reused afterwards.
        /// </summary>
        private static Delegate GetGetRatingCriteriaHandler()
        {
            if (cb_getRatingCriteria == null)
                cb_getRatingCriteria = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetRatingCriteria));
            return cb_getRatingCriteria;
        }

        private static IntPtr n_GetRatingCriteria(IntPtr jnienv, IntPtr native__this)
        {
            RatingBox box = Java.Lang.Object.GetObject<RatingBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a new local reference holding the managed value, as n_GetLanguage does.
            return JNIEnv.NewString(box.RatingCriteria);
        }

        private static Delegate GetSetRatingCriteria_Ljava_lang_String_Handler()
        {
            if (cb_setRatingCriteria_Ljava_lang_String_ == null)
                cb_setRatingCriteria_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetRatingCriteria_Ljava_lang_String_));
            return cb_setRatingCriteria_Ljava_lang_String_;
        }

        private static void n_SetRatingCriteria_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_ratingCriteria)
        {
            RatingBox box = Java.Lang.Object.GetObject<RatingBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string ratingCriteria = JNIEnv.GetString(native_ratingCriteria, JniHandleOwnership.DoNotTransfer);
            box.RatingCriteria = ratingCriteria;
        }

        /// <summary>
        /// Same string marshaling as Language: the getter's local reference is transferred to
        /// GetString, and the setter's is deleted in finally.
        /// </summary>
        public virtual unsafe string RatingCriteria
        {
            [Register("getRatingCriteria", "()Ljava/lang/String;", "GetGetRatingCriteriaHandler")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getRatingCriteria.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setRatingCriteria", "(Ljava/lang/String;)V", "GetSetRatingCriteria_Ljava_lang_String_Handler")]
            set
            {
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setRatingCriteria.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        private static Delegate GetGetRatingEntityHandler()
        {
            if (cb_getRatingEntity == null)
                cb_getRatingEntity = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetRatingEntity));
            return cb_getRatingEntity;
        }

        private static IntPtr n_GetRatingEntity(IntPtr jnienv, IntPtr native__this)
        {
            RatingBox box = Java.Lang.Object.GetObject<RatingBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(box.RatingEntity);
        }

        private static Delegate GetSetRatingEntity_Ljava_lang_String_Handler()
        {
            if (cb_setRatingEntity_Ljava_lang_String_ == null)
                cb_setRatingEntity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetRatingEntity_Ljava_lang_String_));
            return cb_setRatingEntity_Ljava_lang_String_;
        }

        private static void n_SetRatingEntity_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_ratingEntity)
        {
            RatingBox box = Java.Lang.Object.GetObject<RatingBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string ratingEntity = JNIEnv.GetString(native_ratingEntity, JniHandleOwnership.DoNotTransfer);
            box.RatingEntity = ratingEntity;
        }

        /// <summary>
        /// Read and written only through the Java getRatingEntity and setRatingEntity calls.
        /// </summary>
        public virtual unsafe string RatingEntity
        {
            [Register("getRatingEntity", "()Ljava/lang/String;", "GetGetRatingEntityHandler")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getRatingEntity.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setRatingEntity", "(Ljava/lang/String;)V", "GetSetRatingEntity_Ljava_lang_String_Handler")]
            set
            {
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setRatingEntity.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeValue);
                }
            }
        }

        private static Delegate GetGetRatingInfoHandler()
        {
            if (cb_getRatingInfo == null)
                cb_getRatingInfo = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetRatingInfo));
            return cb_getRatingInfo;
        }

        private static IntPtr n_GetRatingInfo(IntPtr jnienv, IntPtr native__this)
        {
            RatingBox box = Java.Lang.Object.GetObject<RatingBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.NewString(box.RatingInfo);
        }

        private static Delegate GetSetRatingInfo_Ljava_lang_String_Handler()
        {
            if (cb_setRatingInfo_Ljava_lang_String_ == null)
                cb_setRatingInfo_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetRatingInfo_Ljava_lang_String_));
            return cb_setRatingInfo_Ljava_lang_String_;
        }

        private static void n_SetRatingInfo_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_ratingInfo)
        {
            // As in the other setter callbacks, the string argument is read without taking
            // ownership.
            RatingBox box = Java.Lang.Object.GetObject<RatingBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string ratingInfo = JNIEnv.GetString(native_ratingInfo, JniHandleOwnership.DoNotTransfer);
            box.RatingInfo = ratingInfo;
        }

        public virtual unsafe string RatingInfo
        {
            [Register("getRatingInfo", "()Ljava/lang/String;", "GetGetRatingInfoHandler")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getRatingInfo.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setRatingInfo", "(Ljava/lang/String;)V", "GetSetRatingInfo_Ljava_lang_String_Handler")]
            set
            {
                IntPtr nativeValue = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeValue);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setRatingInfo.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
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

        /// <summary>
        /// Lets Java reach a managed override of _parseDetails. Both this and the ByteBuffer are
        /// wrapped with DoNotTransfer, so the Java references stay with the caller.
        /// </summary>
        private static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            RatingBox box = Java.Lang.Object.GetObject<RatingBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.Nio.ByteBuffer content = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_content, JniHandleOwnership.DoNotTransfer);
            box._parseDetails(content);
        }

        /// <summary>
        /// Forwards the buffer to the Java _parseDetails on this object; the managed side reads no
        /// bytes itself.
        /// </summary>
        [Register("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void _parseDetails(Java.Nio.ByteBuffer content)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null buffer is passed as a zero handle, which JNI sees as Java null.
                args[0] = new JniArgumentValue(content == null ? IntPtr.Zero : content.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, args);
            }
            finally
            {
                // Keeps the managed ByteBuffer wrapper reachable until the Java call returns, so
                // its handle cannot be released by a finalizer mid-call.
                GC.KeepAlive(content);
            }
        }

        private static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_GetContent_Ljava_nio_ByteBuffer_));
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Mirror of n__parseDetails for getContent: both references are borrowed, not owned.
        /// </summary>
        private static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            RatingBox box = Java.Lang.Object.GetObject<RatingBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.Nio.ByteBuffer byteBuffer = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_byteBuffer, JniHandleOwnership.DoNotTransfer);
            box.GetContent(byteBuffer);
        }

        /// <summary>
        /// Forwards to the Java getContent on this object, passing the buffer by handle; the
        /// managed side writes nothing into it itself.
        /// </summary>
        [Register("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void GetContent(Java.Nio.ByteBuffer byteBuffer)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(byteBuffer == null ? IntPtr.Zero : byteBuffer.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("getContent.(Ljava/nio/ByteBuffer;)V", this, args);
            }
            finally
            {
                // Same reason as in _parseDetails: the buffer wrapper must outlive the JNI call
                // that uses its handle.
                GC.KeepAlive(byteBuffer);
            }
        }
    }
}
