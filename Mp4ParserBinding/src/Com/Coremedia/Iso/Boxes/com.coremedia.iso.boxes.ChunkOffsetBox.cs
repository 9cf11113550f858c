/*
 * Defines the abstract managed form of a Java chunk-offset box. Subclasses supply getChunkOffsets
 * and setChunkOffsets, and ChunkOffsetBoxInvoker is the concrete type used to wrap Java instances
 * that have no specific managed class. The abstract class carries the Java-to-managed path: Java
 * calls reach the static n_ methods, which look up the managed peer and call its override. The
 * invoker carries the managed-to-Java path: it forwards each abstract member, including
 * ContentSize, _parseDetails and GetContent, to the Java object's own implementation. Long arrays
 * are copied across before each call and copied back afterwards.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
    [Register ("com/coremedia/iso/boxes/ChunkOffsetBox", DoNotGenerateAcw = true)]
    public abstract class ChunkOffsetBox : Com.Googlecode.Mp4parser.AbstractFullBox
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/ChunkOffsetBox", typeof (ChunkOffsetBox));

        static Delegate cb_getChunkOffsets;
        static Delegate cb_setChunkOffsets_arrayJ;

        /// <summary>
        /// Implementations return the offsets as a managed array. When Java calls getChunkOffsets,
        /// n_GetChunkOffsets copies that array into a new Java array.
        /// </summary>
        [Register ("getChunkOffsets", "()[J", "GetGetChunkOffsetsHandler")]
        public abstract long[] GetChunkOffsets ();

        /// <summary>
        /// An implementation may change p0 in place. When the call came from Java,
        /// n_SetChunkOffsets_arrayJ copies those changes back into the Java array afterwards.
        /// </summary>
        [Register ("setChunkOffsets", "([J)V", "GetSetChunkOffsets_arrayJHandler")]
        public abstract void SetChunkOffsets (long[] p0);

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
        /// Wraps an existing Java object without creating a new one.
        /// </summary>
        protected ChunkOffsetBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [Register (".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe ChunkOffsetBox (string type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/String;)V";

            // Creation is skipped when a derived constructor has already bound a Java object to
            // this wrapper.
            if (Handle != IntPtr.Zero)
                return;

            // type is turned into a Java string local reference and passed as the constructor's
            // only argument. The finally block deletes that reference whether or not construction
            // succeeds.
            IntPtr native_type = JNIEnv.NewString (type);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (native_type);
                var created = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
                SetHandle (created.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (signature, this, args);
            } finally {
                JNIEnv.DeleteLocalRef (native_type);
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
            var box = Java.Lang.Object.GetObject<ChunkOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The implementation's array is copied into a new Java long[], whose local reference
            // becomes the result Java receives.
            return JNIEnv.NewArray (box.GetChunkOffsets ());
        }

        static Delegate GetSetChunkOffsets_arrayJHandler ()
        {
            if (cb_setChunkOffsets_arrayJ == null)
                cb_setChunkOffsets_arrayJ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetChunkOffsets_arrayJ));
            return cb_setChunkOffsets_arrayJ;
        }

        static void n_SetChunkOffsets_arrayJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            var box = Java.Lang.Object.GetObject<ChunkOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Borrowed array reference: its elements are copied into a managed array, and the
            // override's in-place edits are copied back below.
            var offsets = (long[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (long));
            box.SetChunkOffsets (offsets);
            if (offsets != null)
                JNIEnv.CopyArray (offsets, native_p0);
        }
    }

    [Register ("com/coremedia/iso/boxes/ChunkOffsetBox", DoNotGenerateAcw = true)]
    internal class ChunkOffsetBoxInvoker : ChunkOffsetBox
    {
        /// <summary>
        /// Keyed by the same Java class name as ChunkOffsetBox, but mapped to ChunkOffsetBoxInvoker
        /// as the managed type, so lookups resolve against the concrete invoker.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/ChunkOffsetBox", typeof (ChunkOffsetBoxInvoker));

        /// <summary>
        /// Public so the runtime can wrap a Java handle in this concrete type, because the abstract
        /// ChunkOffsetBox cannot be instantiated.
        /// </summary>
        public ChunkOffsetBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        [Register ("getChunkOffsets", "()[J", "GetGetChunkOffsetsHandler")]
        public override unsafe long[] GetChunkOffsets ()
        {
            const string id = "getChunkOffsets.()[J";
            try {
                // The abstract invoke dispatches to whichever Java subclass the handle really
                // refers to. The resulting Java array is copied into a new managed array, and its
                // local reference is released.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod (id, this, null);
                return (long[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
            } finally {
            }
        }

        [Register ("setChunkOffsets", "([J)V", "GetSetChunkOffsets_arrayJHandler")]
        public override unsafe void SetChunkOffsets (long[] p0)
        {
            const string id = "setChunkOffsets.([J)V";
            // Copies p0 into a new Java array. The finally block copies Java's edits back and
            // frees that array unless p0 is null.
            IntPtr native_p0 = JNIEnv.NewArray (p0);
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                args [0] = new JniArgumentValue (native_p0);
                _members.InstanceMethods.InvokeAbstractVoidMethod (id, this, args);
            } finally {
                if (p0 != null) {
                    JNIEnv.CopyArray (native_p0, p0);
                    JNIEnv.DeleteLocalRef (native_p0);
                }
                GC.KeepAlive (p0);
            }
        }

        /// <summary>
        /// Forwarded the same way as the offset methods, so every member called on an invoker
        /// reaches the Java object's implementation.
        /// </summary>
        protected override unsafe long ContentSize {
            [Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
            get {
                const string id = "getContentSize.()J";
                try {
                    var size = _members.InstanceMethods.InvokeAbstractInt64Method (id, this, null);
                    return size;
                } finally {
                }
            }
        }

        [Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void _parseDetails (Java.Nio.ByteBuffer p0)
        {
            const string id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                // A null buffer is passed as a null reference, and KeepAlive below keeps the
                // wrapper alive until Java returns.
                args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (id, this, args);
            } finally {
                GC.KeepAlive (p0);
            }
        }

        [Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void GetContent (Java.Nio.ByteBuffer p0)
        {
            const string id = "getContent.(Ljava/nio/ByteBuffer;)V";
            try {
                JniArgumentValue* args = stackalloc JniArgumentValue [1];
                // Same marshalling as _parseDetails: the buffer handle is passed, or a null
                // reference if p0 is null, and the wrapper is kept alive in the finally block.
                args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : p0.Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (id, this, args);
            } finally {
                GC.KeepAlive (p0);
            }
        }
    }
}
