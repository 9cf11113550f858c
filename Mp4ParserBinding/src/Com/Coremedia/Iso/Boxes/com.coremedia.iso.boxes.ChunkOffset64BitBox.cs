/*
 * Lets managed code use a Java chunk-offset box that stores offsets as 64-bit values, and lets
 * Java call back into managed overrides. Calls made from C# go through _members, which finds the
 * Java method by name and signature and invokes it virtually on the Java object held in Handle.
 * Calls made from Java come in through the static n_ methods: each Register attribute names a
 * Get...Handler method, that method returns a cached delegate to an n_ method, and the n_ method
 * finds the managed peer and calls its C# override. Long arrays are copied to the other side
 * before each call and copied back afterwards, so edits made in place are seen by the caller.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
    [Register ("com/coremedia/iso/boxes/ChunkOffset64BitBox", DoNotGenerateAcw = true)]
    public class ChunkOffset64BitBox : ChunkOffsetBox
    {
        /// <summary>
        /// JNI lookup table for this class, keyed by the Java class name. Every property,
        /// constructor and invocation below uses it, so the string must match the Java class
        /// exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/ChunkOffset64BitBox", typeof (ChunkOffset64BitBox));

        /// <summary>
        /// Each field is filled the first time its Get...Handler method runs, and later calls reuse
        /// the same delegate instead of building a new one.
        /// </summary>
        static Delegate cb_getContentSize;
        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
        static Delegate cb_getChunkOffsets;
        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
        static Delegate cb_setChunkOffsets_arrayJ;

        /// <summary>
        /// Raw JNI class handle of the Java peer type, for code that needs a jclass value.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists. transfer says whether this wrapper takes over
        /// the JNI reference it is given.
        /// </summary>
        protected ChunkOffset64BitBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "()V", "")]
        public unsafe ChunkOffset64BitBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";

            // The base call passes IntPtr.Zero, so normally no Java object exists yet. If Handle
            // is already set, for example by a derived constructor, this return prevents a second
            // Java object from being created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Creation is split into two steps and uses GetType(), so a managed subclass gets
                // a Java object matching its own type. SetHandle with TransferLocalRef makes this
                // wrapper the owner of the returned local reference before the "()V" constructor
                // is finished.
                var created = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
                SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (signature, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Supplies the callback that Java uses to reach a managed override of getContentSize. The
        /// Register attribute on ContentSize refers to this method by name.
        /// </summary>
        static Delegate GetGetContentSizeHandler ()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetContentSize));
            return cb_getContentSize;
        }

        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because the reference belongs to the current JNI call, so
            // looking up the wrapper must neither take it over nor release it.
            var box = Java.Lang.Object.GetObject<ChunkOffset64BitBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return box.ContentSize;
        }

        protected override unsafe long ContentSize {
            [Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
            get {
                const string id = "getContentSize.()J";
                try {
                    // The call is virtual, so a Java subclass that overrides getContentSize is the
                    // one that answers.
                    var size = _members.InstanceMethods.InvokeVirtualInt64Method (id, this, null);
                    return size;
                } finally {
                }
            }
        }

        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n__parseDetails_Ljava_nio_ByteBuffer_));
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            var box = Java.Lang.Object.GetObject<ChunkOffset64BitBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The buffer reference is also borrowed from the Java caller, so it is wrapped without
            // taking ownership.
            var content = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
            box._parseDetails (content);
        }

        [Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void _parseDetails (Java.Nio.ByteBuffer content)
        {
            const string id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                // A null buffer reaches Java as a null reference (IntPtr.Zero) instead of failing
                // on the managed side.
                args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : content.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
            } finally {
                // Keeps the managed buffer wrapper, and with it the handle, from being collected
                // while Java still uses it during the call.
                GC.KeepAlive (content);
            }
        }

        static Delegate GetGetChunkOffsetsHandler ()
        {
            if (cb_getChunkOffsets == null)
                cb_getChunkOffsets = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetChunkOffsets));
            return cb_getChunkOffsets;
        }

        static IntPtr n_GetChunkOffsets (IntPtr jnienv, IntPtr native__this)
        {
            var box = Java.Lang.Object.GetObject<ChunkOffset64BitBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed result is copied into a new Java long[], and its local reference is
            // returned to Java as the method's result.
            return JNIEnv.NewArray (box.GetChunkOffsets ());
        }

        [Register ("getChunkOffsets", "()[J", "GetGetChunkOffsetsHandler")]
        public override unsafe long[] GetChunkOffsets ()
        {
            const string id = "getChunkOffsets.()[J";
            try {
                var result = _members.InstanceMethods.InvokeVirtualObjectMethod (id, this, null);
                // The Java array's elements are copied into a new managed long[], and
                // TransferLocalRef releases the local reference afterwards. The returned array is
                // therefore a copy, and later writes to it do not reach the Java object.
                return (long[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
            } finally {
            }
        }

        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_GetContent_Ljava_nio_ByteBuffer_));
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            var box = Java.Lang.Object.GetObject<ChunkOffset64BitBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var byteBuffer = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
            // Hands the buffer that Java passed in to the managed override of GetContent.
            box.GetContent (byteBuffer);
        }

        [Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void GetContent (Java.Nio.ByteBuffer byteBuffer)
        {
            const string id = "getContent.(Ljava/nio/ByteBuffer;)V";
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : byteBuffer.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
            } finally {
                GC.KeepAlive (byteBuffer);
            }
        }

        static Delegate GetSetChunkOffsets_arrayJHandler ()
        {
            if (cb_setChunkOffsets_arrayJ == null)
                cb_setChunkOffsets_arrayJ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetChunkOffsets_arrayJ));
            return cb_setChunkOffsets_arrayJ;
        }

        static void n_SetChunkOffsets_arrayJ (IntPtr jnienv, IntPtr native__this, IntPtr native_chunkOffsets)
        {
            var box = Java.Lang.Object.GetObject<ChunkOffset64BitBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java array is copied into a managed array before the override runs. Because that
            // is a copy, any edits the override makes must be written back explicitly.
            var chunkOffsets = (long[]) JNIEnv.GetArray (native_chunkOffsets, JniHandleOwnership.DoNotTransfer, typeof (long));
            box.SetChunkOffsets (chunkOffsets);
            // Writes the override's in-place edits back into the Java caller's array. When Java
            // passed no array, the lookup gives null and the copy-back is skipped.
            if (chunkOffsets != null)
                JNIEnv.CopyArray (chunkOffsets, native_chunkOffsets);
        }

        [Register ("setChunkOffsets", "([J)V", "GetSetChunkOffsets_arrayJHandler")]
        public override unsafe void SetChunkOffsets (long[] chunkOffsets)
        {
            const string id = "setChunkOffsets.([J)V";
            // Copies the managed offsets into a new Java long[] before the call, because Java
            // cannot read a managed array directly.
            IntPtr native_chunkOffsets = JNIEnv.NewArray (chunkOffsets);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (native_chunkOffsets);
                _members.InstanceMethods.InvokeVirtualVoidMethod (id, this, args);
            } finally {
                // After Java returns, its possibly edited elements are copied back into the
                // caller's array, and then the local reference is freed. For example, if {0, 4096}
                // is passed in and Java rewrites element 1 to 8192, chunkOffsets holds {0, 8192}
                // afterwards. When chunkOffsets is null, both steps are skipped.
                if (chunkOffsets != null) {
                    JNIEnv.CopyArray (native_chunkOffsets, chunkOffsets);
                    JNIEnv.DeleteLocalRef (native_chunkOffsets);
                }
                GC.KeepAlive (chunkOffsets);
            }
        }
    }
}
