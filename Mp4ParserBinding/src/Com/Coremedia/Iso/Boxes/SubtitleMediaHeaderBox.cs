/*
 * Exposes a Java box class to C# by forwarding getContentSize, _parseDetails and getContent
 * through JNI. Calls made from C# look up the Java method in the shared _members table by its
 * "name.signature" key and invoke it on the wrapped object. Calls from Java go the other way: the
 * static n_ methods run through delegates handed out by the Get...Handler methods, find the C#
 * wrapper for the Java object and call its override. Creating an instance from C# builds the Java
 * object first and then attaches its handle.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Coremedia.Iso.Boxes
{
    /// <summary>
    /// Ties this class to the named Java class; DoNotGenerateAcw means no Java wrapper class is
    /// produced for it, since the Java class already exists.
    /// </summary>
    [Register("com/coremedia/iso/boxes/SubtitleMediaHeaderBox", DoNotGenerateAcw=true)]
    public class SubtitleMediaHeaderBox : global::Com.Coremedia.Iso.Boxes.AbstractMediaHeaderBox
    {
        /// <summary>
        /// Holds the Java class reference and the cached method lookups for this type, keyed by the
        /// "name.signature" strings used below; one table is shared by all instances.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/SubtitleMediaHeaderBox", typeof (SubtitleMediaHeaderBox));

        /// <summary>
        /// Raw JNI handle of the Java class itself, for code that needs the class rather than an
        /// instance.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the given JNI reference.
        /// </summary>
        protected SubtitleMediaHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
            
        /// <summary>
        /// Creates a new Java object with the no-argument constructor and binds this wrapper to it.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe SubtitleMediaHeaderBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already attached, so a second one must not
            // be created.
            if (Handle != IntPtr.Zero) {
                return;
            }

            try {
                // The order matters: the Java object is allocated, its local reference is handed
                // to SetHandle, which takes ownership, and only then does FinishCreateInstance run
                // the Java constructor on it.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType (), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Delegate for Java-to-C# calls of getContentSize, built on the first request and reused
        /// afterwards.
        /// </summary>
        static Delegate cb_getContentSize;
#pragma warning disable 0169
#pragma warning restore 0169

        static Delegate GetGetContentSizeHandler ()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Java calls this when it dispatches getContentSize to a C# override; the wrapper is
        /// looked up without taking the reference, since Java still owns it.
        /// </summary>
        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.SubtitleMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubtitleMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }

        /// <summary>
        /// Calls the Java getContentSize; the "()J" signature means no arguments and a long result.
        /// </summary>
        protected override unsafe long ContentSize {
            [Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
            get {
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method("getContentSize.()J", this, null);
                    return __rm;
                } finally {
                }
            }
        }

        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
#pragma warning restore 0169

        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java calls this to reach a C# override of _parseDetails; both the object and the buffer
        /// are looked up without taking their references.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            global::Com.Coremedia.Iso.Boxes.SubtitleMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubtitleMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails (content);
        }

        [Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null buffer is passed as a zero handle, which Java receives as null.
                __args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
            } finally {
                // Keeps the buffer wrapper alive until the Java call returns, so its handle is not
                // released while Java is still using it.
                GC.KeepAlive (content);
            }
        }

        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
#pragma warning restore 0169

        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            global::Com.Coremedia.Iso.Boxes.SubtitleMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubtitleMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
            __this.GetContent (byteBuffer);
        }

        /// <summary>
        /// Asks the Java object to write its content into byteBuffer; null handling and lifetime
        /// work as in _parseDetails.
        /// </summary>
        [Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
            } finally {
                GC.KeepAlive (byteBuffer);
            }
        }

    }
}
