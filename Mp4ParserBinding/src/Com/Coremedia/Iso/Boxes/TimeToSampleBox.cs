/*
 * Exposes the Java TimeToSampleBox class and its nested Entry class to managed code. Each property
 * and method turns its arguments into JNI values, invokes the Java member of the same name through
 * the class's _members table, and converts the result back. Calls also run from Java into managed
 * code: each Register attribute names a static handler getter that builds and caches a delegate to
 * an n_ method. That method finds the managed peer of the Java object and calls the virtual
 * member, so a managed subclass override answers Java callers. Entry lists cross as java.util.List
 * handles through JavaList<Entry>, and each Entry carries two longs, Count and Delta, stored on
 * the Java object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Com.Googlecode.Mp4parser;
using Java.Interop;
using Java.Lang;
using Java.Nio;

namespace Com.Coremedia.Iso.Boxes
{
    [Register("com/coremedia/iso/boxes/TimeToSampleBox", DoNotGenerateAcw = true)]
    public class TimeToSampleBox : AbstractFullBox
    {
        /// <summary>
        /// Binds this wrapper to its Java class; every invocation string below is looked up on this
        /// table as name followed by JNI signature, so the name and signature must match the Java
        /// member exactly.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/TimeToSampleBox", typeof(TimeToSampleBox));

        /// <summary>
        /// Connector delegates for the overridable members, one per member and null until the
        /// matching handler getter first runs; after that they are reused for the life of the
        /// process.
        /// </summary>
        static Delegate cb_getContentSize;
        static Delegate cb_getEntries;
        static Delegate cb_setEntries_Ljava_util_List_;
        static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
        static Delegate cb_getContent_Ljava_nio_ByteBuffer_;

        /// <summary>
        /// Raw JNI class handle for the bound Java class, read from _members.
        /// </summary>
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
        /// ThresholdClass and ThresholdType identify the Java class and managed type these members
        /// bind, which the runtime uses when a managed subclass calls into this class's Java
        /// implementation.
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
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether
        /// this wrapper takes over the passed reference or leaves it with the caller.
        /// </summary>
        protected TimeToSampleBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe TimeToSampleBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java object is already attached to this wrapper, so
            // creating another one would leave the first unused.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // GetType() is passed rather than this class so a managed subclass is created with
                // its own Java type; SetHandle takes over the returned local reference before
                // FinishCreateInstance runs.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Returns the cached connector for getContentSize, creating it on first use; the Register
        /// attribute on ContentSize names this method so Java calls can be routed here.
        /// </summary>
        static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_J(n_GetContentSize));
            return cb_getContentSize;
        }

        /// <summary>
        /// Java calls arrive here with native__this still owned by Java, hence DoNotTransfer;
        /// reading the virtual property lets a managed override supply the size.
        /// </summary>
        static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<TimeToSampleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }

        protected override unsafe long ContentSize
        {
            [Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                try
                {
                    // The Java long comes back as a plain value, so no reference needs releasing.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method("getContentSize.()J", this, null);
                    return __rm;
                } finally {
                }
            }
        }

        static Delegate GetGetEntriesHandler()
        {
            if (cb_getEntries == null)
                cb_getEntries = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_L(n_GetEntries));
            return cb_getEntries;
        }

        static IntPtr n_GetEntries(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<TimeToSampleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Hands Java a new local reference to a java.util.List built from the managed list;
            // the returning JNI frame, not this method, releases it.
            return JavaList<Entry>.ToLocalJniHandle(__this.Entries);
        }

        static Delegate GetSetEntries_Ljava_util_List_Handler()
        {
            if (cb_setEntries_Ljava_util_List_ == null)
                cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPL_V(n_SetEntries_Ljava_util_List_));
            return cb_setEntries_Ljava_util_List_;
        }

        static void n_SetEntries_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_entries)
        {
            var __this = global::Java.Lang.Object.GetObject<TimeToSampleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The list argument belongs to the Java caller, so the wrapper must not take it over
            // (DoNotTransfer).
            var entries = JavaList<Entry>.FromJniHandle(native_entries, JniHandleOwnership.DoNotTransfer);
            __this.Entries = entries;
        }

        public virtual unsafe IList<Entry> Entries
        {
            [Register("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
            get
            {
                try
                {
                    // The returned list reference is owned by this call until FromJniHandle with
                    // TransferLocalRef passes it to the JavaList wrapper, so nothing else must
                    // delete it.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getEntries.()Ljava/util/List;", this, null);
                    return JavaList<Entry>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
            set
            {
                // The local reference is made before the try, so if conversion throws there is
                // nothing to delete; once made, the finally block deletes it even when the Java
                // call throws.
                var __v = JavaList<Entry>.ToLocalJniHandle(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (__v);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setEntries.(Ljava/util/List;)V", this, __args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(__v);
                    // Keeps the managed list reachable until the Java call has returned.
                    GC.KeepAlive(value);
                }
            }
        }

        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPL_V(n__parseDetails_Ljava_nio_ByteBuffer_));
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            var __this = global::Java.Lang.Object.GetObject<TimeToSampleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var content = global::Java.Lang.Object.GetObject<ByteBuffer>(native_content, JniHandleOwnership.DoNotTransfer);
            __this._parseDetails(content);
        }

        [Register("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void _parseDetails(ByteBuffer content)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null buffer becomes a Java null; otherwise the wrapper's own handle is passed
                // without a new reference, which is why the finally block keeps content alive.
                __args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object)content).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(content);
            }
        }

        /// <summary>
        /// Static, so it runs on the class with no box instance: the entries are converted to a
        /// temporary Java list, the static Java method is called, and the returned Java long[] is
        /// converted to a managed long[] before the temporary list reference is deleted.
        /// </summary>
        [Register("blowupTimeToSamples", "(Ljava/util/List;)[J", "")]
        public static unsafe long[] BlowupTimeToSamples(IList<Entry> entries)
        {
            var native_entries = JavaList<Entry>.ToLocalJniHandle(entries);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_entries);
                var __rm = _members.StaticMethods.InvokeObjectMethod("blowupTimeToSamples.(Ljava/util/List;)[J", __args);
                // TransferLocalRef lets GetArray release the returned array reference after
                // converting it.
                return (long[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(long));
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_entries);
                GC.KeepAlive(entries);
            }
        }

        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPL_V(n_GetContent_Ljava_nio_ByteBuffer_));
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// byteBuffer is looked up without taking ownership, because the reference belongs to the
        /// Java caller.
        /// </summary>
        static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            var __this = global::Java.Lang.Object.GetObject<TimeToSampleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var byteBuffer = global::Java.Lang.Object.GetObject<ByteBuffer>(native_byteBuffer, JniHandleOwnership.DoNotTransfer);
            __this.GetContent(byteBuffer);
        }

        [Register("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void GetContent(ByteBuffer byteBuffer)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null buffer is sent as Java null; a non-null one passes its existing handle,
                // kept valid by the KeepAlive below.
                __args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object)byteBuffer).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
            }
            finally
            {
                GC.KeepAlive(byteBuffer);
            }
        }
        
        // Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='TimeToSampleBox.Entry']"
        [global::Android.Runtime.Register ("com/coremedia/iso/boxes/TimeToSampleBox$Entry", DoNotGenerateAcw=true)]
        public class Entry : global::Java.Lang.Object {
            /// <summary>
            /// Entry keeps its own member table, bound to the nested Java class name (with $),
            /// apart from the outer box's table.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/TimeToSampleBox$Entry", typeof(Entry));

            /// <summary>
            /// Cached connectors for the Count and Delta accessors, created on first request by the
            /// handler getters below.
            /// </summary>
            static Delegate cb_getCount;
            static Delegate cb_setCount_J;
            static Delegate cb_getDelta;
            static Delegate cb_setDelta_J;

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
            /// Wraps an existing Java Entry; used by the runtime, for example when
            /// JavaList&lt;Entry&gt; turns list elements into managed objects.
            /// </summary>
            protected Entry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "(JJ)V", "")]
            public unsafe Entry(long count, long delta) : base(IntPtr.Zero,  JniHandleOwnership.DoNotTransfer)
            {
                // Skips construction when a Java object is already attached to this wrapper.
                if (Handle != IntPtr.Zero)
                    return;
                
                try
                {
                    // count and delta go in the order of the (JJ)V signature, and the same
                    // argument buffer is passed to both creation calls.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (count);
                    __args [1] = new JniArgumentValue (delta);
                    var __r = _members.InstanceMethods.StartCreateInstance ("(JJ)V", GetType (), __args);
                    SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance ("(JJ)V", this, __args);
                } finally {
                }
            }

            static Delegate GetGetCountHandler()
            {
                if (cb_getCount == null)
                    cb_getCount = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_J(n_GetCount));
                return cb_getCount;
            }

            /// <summary>
            /// Java reads Count through here, so a managed override of Count is what Java sees.
            /// </summary>
            static long n_GetCount(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Count;
            }

            static Delegate GetSetCount_JHandler()
            {
                if (cb_setCount_J == null)
                    cb_setCount_J = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPJ_V(n_SetCount_J));
                return cb_setCount_J;
            }

            /// <summary>
            /// The long arrives as a plain value, so only the peer lookup is needed before calling
            /// the setter.
            /// </summary>
            static void n_SetCount_J(IntPtr jnienv, IntPtr native__this, long count)
            {
                var __this = global::Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Count = count;
            }

            public virtual unsafe long Count
            {
                [Register("getCount", "()J", "GetGetCountHandler")]
                get
                {
                    try
                    {
                        // Reads the count stored on the Java Entry; as a primitive, the result
                        // needs no reference handling.
                        var __rm = _members.InstanceMethods.InvokeVirtualInt64Method("getCount.()J", this, null);
                        return __rm;
                    } finally {
                    }
                }
                [Register("setCount", "(J)V", "GetSetCount_JHandler")]
                set
                {
                    try
                    {
                        // The one-slot stack buffer lives only for this call, and a long argument
                        // needs no KeepAlive or reference cleanup.
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (value);
                        _members.InstanceMethods.InvokeVirtualVoidMethod("setCount.(J)V", this, __args);
                    } finally {
                    }
                }
            }

            static Delegate GetGetDeltaHandler()
            {
                if (cb_getDelta == null)
                    cb_getDelta = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PP_J(n_GetDelta));
                return cb_getDelta;
            }

            /// <summary>
            /// Java reads Delta through here, so a managed override of Delta is what Java sees.
            /// </summary>
            static long n_GetDelta(IntPtr jnienv, IntPtr native__this)
            {
                var __this = global::Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                return __this.Delta;
            }

            static Delegate GetSetDelta_JHandler()
            {
                if (cb_setDelta_J == null)
                    cb_setDelta_J = JNINativeWrapper.CreateDelegate((Delegate)new _JniMarshal_PPJ_V(n_SetDelta_J));
                return cb_setDelta_J;
            }

            /// <summary>
            /// Like the count setter, takes the long directly and forwards it to the managed Delta
            /// property.
            /// </summary>
            static void n_SetDelta_J(IntPtr jnienv, IntPtr native__this, long delta)
            {
                var __this = global::Java.Lang.Object.GetObject<Entry>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                __this.Delta = delta;
            }

            public virtual unsafe long Delta
            {
                [Register("getDelta", "()J", "GetGetDeltaHandler")]
                get
                {
                    try
                    {
                        // Reads the delta stored on the Java Entry.
                        var __rm = _members.InstanceMethods.InvokeVirtualInt64Method("getDelta.()J", this, null);
                        return __rm;
                    } finally {
                    }
                }
                [Register("setDelta", "(J)V", "GetSetDelta_JHandler")]
                set
                {
                    try
                    {
                        // Passes the new delta as a single JNI long argument to setDelta.
                        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                        __args [0] = new JniArgumentValue (value);
                        _members.InstanceMethods.InvokeVirtualVoidMethod("setDelta.(J)V", this, __args);
                    } finally {
                    }
                }
            }
        }
    }
}
