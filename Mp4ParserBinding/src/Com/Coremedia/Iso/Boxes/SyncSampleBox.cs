/*
 * Exposes a Java full-box class to C#, forwarding getContentSize, _parseDetails, getContent and a
 * getter and setter for the sample numbers through JNI. C# callers reach Java through the shared
 * _members table by "name.signature" keys. Java reaches C# overrides through the static n_
 * methods, whose delegates the Get...Handler methods create on first use and then reuse. The
 * sample numbers cross the boundary as long arrays copied in each direction: a read returns a new
 * managed array, and a write copies the array into Java and then copies Java's contents back, so a
 * change made by either side is seen by the caller.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
    /// <summary>
    /// Ties this class to the named Java class; DoNotGenerateAcw means no Java wrapper class is
    /// produced for it.
    /// </summary>
    [Register("com/coremedia/iso/boxes/SyncSampleBox", DoNotGenerateAcw=true)]
    public class SyncSampleBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
    {
        /// <summary>
        /// Class reference and cached method lookups for this type, shared by every instance.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/SyncSampleBox", typeof (SyncSampleBox));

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
        /// Wraps an existing Java object; transfer decides whether this wrapper owns the passed
        /// reference.
        /// </summary>
        protected SyncSampleBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
            
        /// <summary>
        /// Creates a new Java object with the no-argument constructor and binds this wrapper to it.
        /// </summary>
        [Register (".ctor", "()V", "")]
        public unsafe SyncSampleBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java object is already attached.
            if (Handle != IntPtr.Zero) {
                return;
            }

            try {
                // The Java object is allocated, then this wrapper takes ownership of its local
                // reference, and only then is the Java constructor run on it.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType (), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Delegate for Java-to-C# getContentSize calls, created on the first request and reused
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
        /// Java calls this to reach a C# override of getContentSize; the reference stays owned by
        /// Java.
        /// </summary>
        static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.SyncSampleBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SyncSampleBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }

        /// <summary>
        /// Calls the Java getContentSize, which takes no arguments and returns a long.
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
        /// Java calls this to reach a C# override of _parseDetails; neither reference is taken
        /// over.
        /// </summary>
        static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            global::Com.Coremedia.Iso.Boxes.SyncSampleBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SyncSampleBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails (content);
        }

        [Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null buffer becomes a zero handle, which Java receives as null.
                __args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
            } finally {
                // Keeps the buffer wrapper alive until Java has returned, so its handle stays
                // valid for the whole call.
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
            global::Com.Coremedia.Iso.Boxes.SyncSampleBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SyncSampleBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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

        /// <summary>
        /// Delegate for Java-to-C# getSampleNumber calls, built once on demand.
        /// </summary>
        static Delegate cb_getSampleNumber;
#pragma warning disable 0169
#pragma warning restore 0169

        static Delegate GetGetSampleNumberHandler ()
        {
            if (cb_getSampleNumber == null)
                cb_getSampleNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleNumber);
            return cb_getSampleNumber;
        }

        /// <summary>
        /// Java calls this when getSampleNumber is overridden in C#.
        /// </summary>
        static IntPtr n_GetSampleNumber (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Coremedia.Iso.Boxes.SyncSampleBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SyncSampleBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed result is copied into a new Java long array, whose handle is returned to
            // Java.
            return JNIEnv.NewArray (__this.GetSampleNumber ());
        }

        /// <summary>
        /// Reads the sample numbers from Java; "()[J" means no arguments and a long-array result.
        /// </summary>
        [Register ("getSampleNumber", "()[J", "GetGetSampleNumberHandler")]
        public virtual unsafe long[] GetSampleNumber ()
        {
            try {
                // The result handle refers to a Java long array.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleNumber.()[J", this, null);
                // Copies the Java array into a new managed long[] and releases the local
                // reference; the returned array is a copy, so editing it does not change the box
                // until SetSampleNumber is called.
                return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
            } finally {
            }
        }

        /// <summary>
        /// Delegate for Java-to-C# setSampleNumber calls, built once on demand.
        /// </summary>
        static Delegate cb_setSampleNumber_arrayJ;
#pragma warning disable 0169
#pragma warning restore 0169

        static Delegate GetSetSampleNumber_arrayJHandler ()
        {
            if (cb_setSampleNumber_arrayJ == null)
                cb_setSampleNumber_arrayJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSampleNumber_arrayJ);
            return cb_setSampleNumber_arrayJ;
        }

        /// <summary>
        /// Java calls this to reach a C# override of setSampleNumber.
        /// </summary>
        static void n_SetSampleNumber_arrayJ (IntPtr jnienv, IntPtr native__this, IntPtr native_sampleNumber)
        {
            global::Com.Coremedia.Iso.Boxes.SyncSampleBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SyncSampleBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java array into a managed long[]; the Java reference is not taken over,
            // as Java still owns it.
            long[] sampleNumber = (long[]) JNIEnv.GetArray (native_sampleNumber, JniHandleOwnership.DoNotTransfer, typeof (long));
            __this.SetSampleNumber (sampleNumber);
            // Writes the managed contents back into the Java array, so edits made by the override
            // reach the Java caller; for example, if Java passes [1, 5, 9] and the override sets
            // element 0 to 2, Java then sees [2, 5, 9].
            if (sampleNumber != null)
                JNIEnv.CopyArray (sampleNumber, native_sampleNumber);
        }

        /// <summary>
        /// Passes the sample numbers to the Java setter as a Java long array copied from
        /// sampleNumber.
        /// </summary>
        [Register ("setSampleNumber", "([J)V", "GetSetSampleNumber_arrayJHandler")]
        public virtual unsafe void SetSampleNumber (long[] sampleNumber)
        {
            // Creates a Java array holding a copy of sampleNumber.
            IntPtr native_sampleNumber = JNIEnv.NewArray (sampleNumber);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_sampleNumber);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("setSampleNumber.([J)V", this, __args);
            } finally {
                // For a null input there is nothing to copy back and no array to release.
                if (sampleNumber != null) {
                    // Copies the Java array back into sampleNumber, so any change Java made during
                    // the call shows up in the caller's array.
                    JNIEnv.CopyArray (native_sampleNumber, sampleNumber);
                    // Frees the local reference to the Java array once its contents have been
                    // copied back.
                    JNIEnv.DeleteLocalRef (native_sampleNumber);
                }
                // Keeps the managed array reachable until the native copy-back has finished.
                GC.KeepAlive (sampleNumber);
            }
        }
    }
}
