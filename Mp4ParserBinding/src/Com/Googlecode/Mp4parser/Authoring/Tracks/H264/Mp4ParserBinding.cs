/*
 * Wraps four Java classes so .NET code on Android can use them: a slice header built from a stream
 * and two Integer-keyed parameter-set maps, two list types that expose the samples of one track,
 * and a factory that builds a movie from a path or a data source. Each wrapper has a static
 * JniPeerMembers table keyed by its Java class name. Every property, method and constructor
 * forwards to that table using a "name.signature" string. Arguments are turned into JNI handles
 * before the call, and returned handles are wrapped as managed peers afterwards. The list types
 * also register static callbacks, so Java calls to get and size on a managed subclass reach its
 * overrides.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.H264
{
    /// <summary>
    /// DoNotGenerateAcw = true binds this type to the existing Java class named here, rather than
    /// creating a new Java class for it.
    /// </summary>
    [Register("com/googlecode/mp4parser/authoring/tracks/h264/SliceHeader", DoNotGenerateAcw = true)]
    public class SliceHeader : Java.Lang.Object
    {
        /// <summary>
        /// Returns the JNI class handle held by the members table, for code that needs the jclass
        /// itself rather than an instance.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns this type's own table, so lookups made by the base Java.Lang.Object resolve
        /// against SliceHeader and not against a base class.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType tell the base runtime which Java class and managed type
        /// this wrapper binds. That lets calls made on a managed subclass be told apart from calls
        /// on this exact type.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Activation constructor, used when an existing Java SliceHeader reference is wrapped.
        /// transfer decides whether the new peer takes over the given reference; with
        /// TransferLocalRef the local reference is released once the peer holds its own.
        /// </summary>
        protected SliceHeader(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// One table per type, created when the type is first initialized; every field and method
        /// key in this class is resolved through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/googlecode/mp4parser/authoring/tracks/h264/SliceHeader", typeof(SliceHeader));
        /// <summary>
        /// Wraps a Java enum nested in SliceHeader. Each constant property reads the Java static
        /// field anew on every access and wraps the result.
        /// </summary>
        [Register("com/googlecode/mp4parser/authoring/tracks/h264/SliceHeader$SliceType", DoNotGenerateAcw = true)]
        public sealed class SliceType : Java.Lang.Enum
        {
            /// <summary>
            /// The key is the Java field name, then a dot, then the JNI type descriptor of the
            /// field; TransferLocalRef frees the local reference returned by the read once the
            /// wrapper exists.
            /// </summary>
            [Register("B")]
            public static SliceType B
            {
                get
                {
                    return Java.Lang.Object.GetObject<SliceType>(_members.StaticFields.GetObjectValue("B.Lcom/googlecode/mp4parser/authoring/tracks/h264/SliceHeader$SliceType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("I")]
            public static SliceType I
            {
                get
                {
                    return Java.Lang.Object.GetObject<SliceType>(_members.StaticFields.GetObjectValue("I.Lcom/googlecode/mp4parser/authoring/tracks/h264/SliceHeader$SliceType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("P")]
            public static SliceType P
            {
                get
                {
                    return Java.Lang.Object.GetObject<SliceType>(_members.StaticFields.GetObjectValue("P.Lcom/googlecode/mp4parser/authoring/tracks/h264/SliceHeader$SliceType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// The Java constant is named "SI" while the property is Si, so the key must keep the
            /// Java spelling; the same holds for Sp below.
            /// </summary>
            [Register("SI")]
            public static SliceType Si
            {
                get
                {
                    return Java.Lang.Object.GetObject<SliceType>(_members.StaticFields.GetObjectValue("SI.Lcom/googlecode/mp4parser/authoring/tracks/h264/SliceHeader$SliceType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            [Register("SP")]
            public static SliceType Sp
            {
                get
                {
                    return Java.Lang.Object.GetObject<SliceType>(_members.StaticFields.GetObjectValue("SP.Lcom/googlecode/mp4parser/authoring/tracks/h264/SliceHeader$SliceType;").Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// The nested enum has its own class handle, taken from its own members table, which is
            /// separate from the outer class's.
            /// </summary>
            internal static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Only the runtime creates these peers from existing Java constants; no public
            /// constructor exists, because Java enum instances cannot be made by callers.
            /// </summary>
            internal SliceType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// The nested Java class name uses '$' between outer and inner names, as JNI requires.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/googlecode/mp4parser/authoring/tracks/h264/SliceHeader$SliceType", typeof(SliceType));
            /// <summary>
            /// Turns the .NET string into a Java string local reference and calls the static
            /// valueOf. Java's Enum.valueOf throws IllegalArgumentException for a name that matches
            /// no constant, and it matches the Java names, so "SI" succeeds where "Si" does not.
            /// </summary>
            [Register("valueOf", "(Ljava/lang/String;)Lcom/googlecode/mp4parser/authoring/tracks/h264/SliceHeader$SliceType;", "")]
            public static unsafe global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.SliceHeader.SliceType ValueOf(string p0)
            {
                IntPtr native_p0 = JNIEnv.NewString(p0);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_p0);
                    var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/googlecode/mp4parser/authoring/tracks/h264/SliceHeader$SliceType;", __args);
                    return Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.SliceHeader.SliceType>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Deleting in finally frees the string reference even when valueOf throws,
                    // which keeps local references from piling up in long-running native frames.
                    JNIEnv.DeleteLocalRef (native_p0);
                }
            }

            /// <summary>
            /// Calls the Java static values() and turns the returned Java array into a managed
            /// SliceType[]; TransferLocalRef releases the Java array's local reference afterwards.
            /// </summary>
            [Register("values", "()[Lcom/googlecode/mp4parser/authoring/tracks/h264/SliceHeader$SliceType;", "")]
            public static unsafe global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.SliceHeader.SliceType[] Values()
            {
                try
                {
                    var __rm = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/googlecode/mp4parser/authoring/tracks/h264/SliceHeader$SliceType;", null);
                    return (global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.SliceHeader.SliceType[])JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Googlecode.Mp4parser.Authoring.Tracks.H264.SliceHeader.SliceType));
                }
                finally
                {
                }
            }

        }

        /// <summary>
        /// Each get and set is a direct JNI field access on the Java object, so nothing is cached
        /// on the managed side and changes made by Java code show up on the next read; ".Z" is the
        /// JNI descriptor for boolean.
        /// </summary>
        [Register("bottom_field_flag")]
        public bool BottomFieldFlag
        {
            get
            {
                var __v = _members.InstanceFields.GetBooleanValue("bottom_field_flag.Z", this);
                return __v;
            }
            set
            {
                try
                {
                    _members.InstanceFields.SetValue("bottom_field_flag.Z", this, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// ".I" is the JNI descriptor for int; the key's descriptor must match the Java field's
        /// declared type, or the field lookup fails.
        /// </summary>
        [Register("colour_plane_id")]
        public int ColourPlaneId
        {
            get
            {
                var __v = _members.InstanceFields.GetInt32Value("colour_plane_id.I", this);
                return __v;
            }
            set
            {
                try
                {
                    _members.InstanceFields.SetValue("colour_plane_id.I", this, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Same direct field access as the properties above; the managed int maps one-to-one onto
        /// the Java int field named in the key.
        /// </summary>
        [Register("delta_pic_order_cnt_0")]
        public int DeltaPicOrderCnt0
        {
            get
            {
                var __v = _members.InstanceFields.GetInt32Value("delta_pic_order_cnt_0.I", this);
                return __v;
            }
            set
            {
                try
                {
                    _members.InstanceFields.SetValue("delta_pic_order_cnt_0.I", this, value);
                }
                finally
                {
                }
            }
        }

        [Register("delta_pic_order_cnt_1")]
        public int DeltaPicOrderCnt1
        {
            get
            {
                var __v = _members.InstanceFields.GetInt32Value("delta_pic_order_cnt_1.I", this);
                return __v;
            }
            set
            {
                try
                {
                    _members.InstanceFields.SetValue("delta_pic_order_cnt_1.I", this, value);
                }
                finally
                {
                }
            }
        }

        [Register("delta_pic_order_cnt_bottom")]
        public int DeltaPicOrderCntBottom
        {
            get
            {
                var __v = _members.InstanceFields.GetInt32Value("delta_pic_order_cnt_bottom.I", this);
                return __v;
            }
            set
            {
                try
                {
                    _members.InstanceFields.SetValue("delta_pic_order_cnt_bottom.I", this, value);
                }
                finally
                {
                }
            }
        }

        [Register("field_pic_flag")]
        public bool FieldPicFlag
        {
            get
            {
                var __v = _members.InstanceFields.GetBooleanValue("field_pic_flag.Z", this);
                return __v;
            }
            set
            {
                try
                {
                    _members.InstanceFields.SetValue("field_pic_flag.Z", this, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Plain int field access, like the others: nothing here checks ranges when setting, so any
        /// int is written through as given.
        /// </summary>
        [Register("first_mb_in_slice")]
        public int FirstMbInSlice
        {
            get
            {
                var __v = _members.InstanceFields.GetInt32Value("first_mb_in_slice.I", this);
                return __v;
            }
            set
            {
                try
                {
                    _members.InstanceFields.SetValue("first_mb_in_slice.I", this, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Reads and writes the Java int field directly; the value is whatever the Java object
        /// currently holds.
        /// </summary>
        [Register("frame_num")]
        public int FrameNum
        {
            get
            {
                var __v = _members.InstanceFields.GetInt32Value("frame_num.I", this);
                return __v;
            }
            set
            {
                try
                {
                    _members.InstanceFields.SetValue("frame_num.I", this, value);
                }
                finally
                {
                }
            }
        }

        [Register("idr_pic_id")]
        public int IdrPicId
        {
            get
            {
                var __v = _members.InstanceFields.GetInt32Value("idr_pic_id.I", this);
                return __v;
            }
            set
            {
                try
                {
                    _members.InstanceFields.SetValue("idr_pic_id.I", this, value);
                }
                finally
                {
                }
            }
        }

        [Register("pic_order_cnt_lsb")]
        public int PicOrderCntLsb
        {
            get
            {
                var __v = _members.InstanceFields.GetInt32Value("pic_order_cnt_lsb.I", this);
                return __v;
            }
            set
            {
                try
                {
                    _members.InstanceFields.SetValue("pic_order_cnt_lsb.I", this, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Direct int field access, like the others; nothing is read from the dictionaries passed
        /// to the constructor here.
        /// </summary>
        [Register("pic_parameter_set_id")]
        public int PicParameterSetId
        {
            get
            {
                var __v = _members.InstanceFields.GetInt32Value("pic_parameter_set_id.I", this);
                return __v;
            }
            set
            {
                try
                {
                    _members.InstanceFields.SetValue("pic_parameter_set_id.I", this, value);
                }
                finally
                {
                }
            }
        }

        /// <summary>
        /// Creates the Java SliceHeader from a .NET stream, two dictionaries keyed by Java Integer,
        /// and a bool. The header values are then read back through the field properties above.
        /// </summary>
        [Register(".ctor", "(Ljava/io/InputStream;Ljava/util/Map;Ljava/util/Map;Z)V", "")]
        public unsafe SliceHeader(global::System.IO.Stream @is, global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, global::Com.Googlecode.Mp4parser.H264.Model.SeqParameterSet> spss, global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, global::Com.Googlecode.Mp4parser.H264.Model.PictureParameterSet> ppss, bool IdrPicFlag) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // When a managed subclass is activated from Java, the handle is already set before
            // this body runs, so a second Java object must not be created.
            if (Handle != IntPtr.Zero)
                return;

            // InputStreamAdapter presents the .NET Stream as a java.io.InputStream, and
            // JavaDictionary gives each dictionary a java.util.Map handle; all three are local
            // references freed below.
            IntPtr native__is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(@is);
            IntPtr native_spss = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, global::Com.Googlecode.Mp4parser.H264.Model.SeqParameterSet>.ToLocalJniHandle(spss);
            IntPtr native_ppss = global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, global::Com.Googlecode.Mp4parser.H264.Model.PictureParameterSet>.ToLocalJniHandle(ppss);
            try
            {
                // The four slots must follow the order of the JNI signature: InputStream, Map,
                // Map, then the boolean (Z).
                JniArgumentValue* __args = stackalloc JniArgumentValue[4];
                __args [0] = new JniArgumentValue (native__is);
                __args [1] = new JniArgumentValue (native_spss);
                __args [2] = new JniArgumentValue (native_ppss);
                __args [3] = new JniArgumentValue (IdrPicFlag);
                // SetHandle sits between StartCreateInstance and FinishCreateInstance so the peer
                // is bound to the new Java object before creation completes; GetType() passes the
                // actual runtime type, which may be a managed subclass.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;Ljava/util/Map;Ljava/util/Map;Z)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;Ljava/util/Map;Ljava/util/Map;Z)V", this, __args);
            }
            finally
            {
                // Runs even if the Java constructor throws. GC.KeepAlive keeps the managed
                // arguments reachable until the JNI calls above have returned, so the objects
                // behind the passed handles stay alive during the call.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native__is);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_spss);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_ppss);
                global::System.GC.KeepAlive(@is);
                global::System.GC.KeepAlive(spss);
                global::System.GC.KeepAlive(ppss);
            }
        }

    }
}

namespace Com.Googlecode.Mp4parser.Authoring.Samples
{
    /// <summary>
    /// Extends Java's AbstractList, so it can be used as a java.util.List; Get returns
    /// Java.Lang.Object because the override must match AbstractList.Get, even though the Java
    /// method returns a Sample.
    /// </summary>
    [Register("com/googlecode/mp4parser/authoring/samples/DefaultMp4SampleList", DoNotGenerateAcw = true)]
    public class DefaultMp4SampleList : Java.Util.AbstractList
    {
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        protected DefaultMp4SampleList(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static readonly JniPeerMembers _members = new XAPeerMembers("com/googlecode/mp4parser/authoring/samples/DefaultMp4SampleList", typeof(DefaultMp4SampleList));
        /// <summary>
        /// track travels as a Java long (J). topLevel is cast to Java.Lang.Object to reach its
        /// handle, so it must be a Java-backed object; null is passed as a null reference
        /// (IntPtr.Zero).
        /// </summary>
        [Register(".ctor", "(JLcom/coremedia/iso/boxes/Container;)V", "")]
        public unsafe DefaultMp4SampleList(long track, global::Com.Coremedia.Iso.Boxes.IContainer topLevel) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args [0] = new JniArgumentValue (track);
                __args [1] = new JniArgumentValue ((topLevel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) topLevel).Handle);
                var __r = _members.InstanceMethods.StartCreateInstance ("(JLcom/coremedia/iso/boxes/Container;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(JLcom/coremedia/iso/boxes/Container;)V", this, __args);
            }
            finally
            {
                // No local references are created here, so the only cleanup is keeping topLevel
                // reachable until the constructor call has finished.
                global::System.GC.KeepAlive(topLevel);
            }
        }

        /// <summary>
        /// Cached delegate, created on the first request. The Register attribute on Get names
        /// GetGet_IHandler, and the runtime calls it when it binds native methods for a managed
        /// subclass.
        /// </summary>
        static Delegate cb_get_I;
#pragma warning disable 0169
        static Delegate GetGet_IHandler()
        {
            if (cb_get_I == null)
                cb_get_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_Get_I);
            return cb_get_I;
        }

        /// <summary>
        /// Entry point from Java into managed code. It finds the managed peer for the Java this
        /// without taking ownership (DoNotTransfer), calls the virtual Get so a subclass override
        /// runs, and returns a new local reference as the JNI result.
        /// </summary>
        static IntPtr n_Get_I(IntPtr jnienv, IntPtr native__this, int index)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Samples.DefaultMp4SampleList>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Get(index));
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// InvokeVirtualObjectMethod calls the Java get non-virtually when this instance is a
        /// managed subclass, so base.Get inside an override does not loop back through n_Get_I.
        /// </summary>
        [Register("get", "(I)Lcom/googlecode/mp4parser/authoring/Sample;", "GetGet_IHandler")]
        public override unsafe global::Java.Lang.Object Get(int index)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue (index);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("get.(I)Lcom/googlecode/mp4parser/authoring/Sample;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }
#pragma warning restore 0169

        /// <summary>
        /// Same lazy caching as cb_get_I. It is found through the "GetSizeHandler" name in the
        /// Register attribute on Size, and warning 0169 is silenced around these members because
        /// nothing in C# refers to them by name.
        /// </summary>
        static Delegate cb_size;
#pragma warning disable 0169
        static Delegate GetSizeHandler()
        {
            if (cb_size == null)
                cb_size = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_Size);
            return cb_size;
        }

        /// <summary>
        /// Java-to-managed bridge for size: it resolves the peer the same way as n_Get_I and
        /// returns the int directly, since no handle conversion is needed.
        /// </summary>
        static int n_Size(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Samples.DefaultMp4SampleList>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Size();
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Same dispatch rule as Get: a non-virtual Java call when a managed subclass overrides
        /// Size, and a virtual one otherwise.
        /// </summary>
        [Register("size", "()I", "GetSizeHandler")]
        public override unsafe int Size()
        {
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("size.()I", this, null);
                return __rm;
            }
            finally
            {
            }
        }
#pragma warning restore 0169

    }
}

namespace Com.Googlecode.Mp4parser.Authoring.Samples
{
    /// <summary>
    /// Same list binding as DefaultMp4SampleList, but its constructor also takes an array of
    /// IsoFile fragments; its callback caches are separate statics from the other list's.
    /// </summary>
    [Register("com/googlecode/mp4parser/authoring/samples/FragmentedMp4SampleList", DoNotGenerateAcw = true)]
    public class FragmentedMp4SampleList : Java.Util.AbstractList
    {
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        protected FragmentedMp4SampleList(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static readonly JniPeerMembers _members = new XAPeerMembers("com/googlecode/mp4parser/authoring/samples/FragmentedMp4SampleList", typeof(FragmentedMp4SampleList));
        /// <summary>
        /// Because fragments is params, calling with only track and topLevel passes a zero-length
        /// array, not null, so Java receives an empty IsoFile[]; null reaches here only when passed
        /// explicitly.
        /// </summary>
        [Register(".ctor", "(JLcom/coremedia/iso/boxes/Container;[Lcom/coremedia/iso/IsoFile;)V", "")]
        public unsafe FragmentedMp4SampleList(long track, global::Com.Coremedia.Iso.Boxes.IContainer topLevel, params global::Com.Coremedia.Iso.IsoFile[] fragments) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            // Creates a Java array holding the handles of the fragment elements; it is a local
            // reference freed in the finally block.
            IntPtr native_fragments = JNIEnv.NewArray(fragments);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args [0] = new JniArgumentValue (track);
                __args [1] = new JniArgumentValue ((topLevel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) topLevel).Handle);
                // Slot order follows the signature: long (J), Container, then the IsoFile array.
                __args [2] = new JniArgumentValue (native_fragments);
                var __r = _members.InstanceMethods.StartCreateInstance ("(JLcom/coremedia/iso/boxes/Container;[Lcom/coremedia/iso/IsoFile;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(JLcom/coremedia/iso/boxes/Container;[Lcom/coremedia/iso/IsoFile;)V", this, __args);
            }
            finally
            {
                // The guard skips both the copy-back and the delete when fragments is null.
                // Otherwise CopyArray writes the Java array's elements back into the managed
                // array, so element changes made by Java are seen by the caller.
                if (fragments != null) {
                    JNIEnv.CopyArray(native_fragments, fragments);
                    JNIEnv.DeleteLocalRef (native_fragments);
                }
                global::System.GC.KeepAlive(topLevel);
                global::System.GC.KeepAlive(fragments);
            }
        }

        /// <summary>
        /// Separate from DefaultMp4SampleList's cache, because each class registers its own native
        /// callbacks.
        /// </summary>
        static Delegate cb_get_I;
#pragma warning disable 0169
        static Delegate GetGet_IHandler()
        {
            if (cb_get_I == null)
                cb_get_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_L)n_Get_I);
            return cb_get_I;
        }

        /// <summary>
        /// Resolves the peer as FragmentedMp4SampleList and calls the virtual Get, so a subclass
        /// override answers Java's get.
        /// </summary>
        static IntPtr n_Get_I(IntPtr jnienv, IntPtr native__this, int index)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Samples.FragmentedMp4SampleList>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Get(index));
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Same non-virtual dispatch for managed subclasses as DefaultMp4SampleList.Get; the
        /// returned Sample is wrapped as a plain Java.Lang.Object.
        /// </summary>
        [Register("get", "(I)Lcom/googlecode/mp4parser/authoring/Sample;", "GetGet_IHandler")]
        public override unsafe global::Java.Lang.Object Get(int index)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue (index);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("get.(I)Lcom/googlecode/mp4parser/authoring/Sample;", this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }
#pragma warning restore 0169

        static Delegate cb_size;
#pragma warning disable 0169
        static Delegate GetSizeHandler()
        {
            if (cb_size == null)
                cb_size = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_Size);
            return cb_size;
        }

        /// <summary>
        /// Forwards Java's size call to the managed Size, which may be a subclass override.
        /// </summary>
        static int n_Size(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Samples.FragmentedMp4SampleList>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Size();
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// Asks the Java object for its element count through a JNI int call.
        /// </summary>
        [Register("size", "()I", "GetSizeHandler")]
        public override unsafe int Size()
        {
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualInt32Method("size.()I", this, null);
                return __rm;
            }
            finally
            {
            }
        }
#pragma warning restore 0169

    }
}

namespace Com.Googlecode.Mp4parser.Authoring.Container.Mp4
{
    /// <summary>
    /// Offers a public parameterless constructor and two static Build overloads that return a Movie
    /// wrapper.
    /// </summary>
    [Register("com/googlecode/mp4parser/authoring/container/mp4/MovieCreator", DoNotGenerateAcw = true)]
    public class MovieCreator : Java.Lang.Object
    {
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        protected MovieCreator(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        static readonly JniPeerMembers _members = new XAPeerMembers("com/googlecode/mp4parser/authoring/container/mp4/MovieCreator", typeof(MovieCreator));
        /// <summary>
        /// The ()V signature has no arguments, so null is passed where an argument array would go.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe MovieCreator() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Passes the data source's Java handle, or a null reference when channel is null, to the
        /// static Java build. The returned Movie reference is wrapped with TransferLocalRef.
        /// </summary>
        [Register("build", "(Lcom/googlecode/mp4parser/DataSource;)Lcom/googlecode/mp4parser/authoring/Movie;", "")]
        public static unsafe global::Com.Googlecode.Mp4parser.Authoring.Movie Build(global::Com.Googlecode.Mp4parser.IDataSource channel)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue ((channel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) channel).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("build.(Lcom/googlecode/mp4parser/DataSource;)Lcom/googlecode/mp4parser/authoring/Movie;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps channel reachable until the static call returns, because only its raw
                // handle was passed across.
                global::System.GC.KeepAlive(channel);
            }
        }

        /// <summary>
        /// A literal null argument matches both the IDataSource and the string overload, so C#
        /// reports the call as ambiguous; callers must cast null to choose one.
        /// </summary>
        [Register("build", "(Ljava/lang/String;)Lcom/googlecode/mp4parser/authoring/Movie;", "")]
        public static unsafe global::Com.Googlecode.Mp4parser.Authoring.Movie Build(string file)
        {
            IntPtr native_file = JNIEnv.NewString(file);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args [0] = new JniArgumentValue (native_file);
                var __rm = _members.StaticMethods.InvokeObjectMethod("build.(Ljava/lang/String;)Lcom/googlecode/mp4parser/authoring/Movie;", __args);
                return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Frees the path string's local reference even when build throws.
                JNIEnv.DeleteLocalRef (native_file);
            }
        }
    }
}
