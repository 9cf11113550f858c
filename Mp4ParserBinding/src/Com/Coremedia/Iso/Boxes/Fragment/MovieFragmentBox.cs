/*
 * Exposes a Java container box to C#. Through it callers read the data source it reads from, its
 * track count, its lists of track fragment header boxes and track run boxes, its track numbers,
 * and the sync samples worked out against a sample dependency box. Every member forwards over JNI
 * through _members, and results are converted on the way back: a single object through GetObject,
 * lists through JavaList wrappers and the long array through JNIEnv.GetArray. Static n_ methods
 * and their cached handler delegates carry Java's calls into C# when a managed subclass overrides
 * a member. They turn managed results into new local JNI references for Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Fragment
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieFragmentBox']"
    [global::Android.Runtime.Register("com/coremedia/iso/boxes/fragment/MovieFragmentBox", DoNotGenerateAcw = true)]
    public partial class MovieFragmentBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox
    {

        /// <summary>
        /// Raw JNI handle of the bound Java class from _members; ThresholdClass returns the same
        /// handle.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Gives base-class code this type's _members, so calls it makes on this object resolve
        /// methods against this Java class and not against the container base class.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It's junk. It's actively wrong: it suggests that `JniPeerMembers.ManagedPeerType` can be trimmed separately from `JniPeerMembers` which is... not true.")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// JNI class handle of this binding's Java class, taken from _members like ThresholdType,
        /// so the two cannot disagree.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It's junk. It's actively wrong: it suggests that `JniPeerMembers.ManagedPeerType` can be trimmed separately from `JniPeerMembers` which is... not true.")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        
        /// <summary>
        /// Managed type that _members registered for the Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }


        /// <summary>
        /// Wraps an existing Java object; transfer decides whether the wrapper takes over the given
        /// JNI reference.
        /// </summary>
        protected MovieFragmentBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieFragmentBox']/constructor[@name='MovieFragmentBox' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe MovieFragmentBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java instance is already bound to this object, nothing more is created here.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // GetType() makes a managed subclass get an instance of its own registered Java
                // class; "()V" picks the no-argument Java constructor.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType (), null);
                // The wrapper takes over the local reference returned by creation, so the Java
                // object outlives the current JNI frame.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Finishes construction on the handle set just above; calling it before SetHandle
                // would leave it without a target.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Delegate used when Java calls getFileChannel on a managed peer; created on first request
        /// and then reused.
        /// </summary>
        static Delegate? cb_getFileChannel;
#pragma warning disable 0169
        /// <summary>
        /// Referenced by name from the Register attribute on FileChannel; it builds the delegate
        /// once.
        /// </summary>
        static Delegate GetGetFileChannelHandler()
        {
            if (cb_getFileChannel == null)
                cb_getFileChannel = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetFileChannel);
            return cb_getFileChannel;
        }

        /// <summary>
        /// Java-to-managed getFileChannel: it treats the managed data source as an IJavaObject and
        /// returns a new local reference to it, valid for the rest of Java's call.
        /// </summary>
        static IntPtr n_GetFileChannel(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(((IJavaObject) __this.FileChannel));
        }
#pragma warning restore 0169

        /// <summary>
        /// Data source behind this box, fetched from Java on each read and never cached here.
        /// </summary>
        public virtual unsafe global::Com.Googlecode.Mp4parser.IDataSource FileChannel
        {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieFragmentBox']/method[@name='getFileChannel' and count(parameter)=0]"
            [Register ("getFileChannel", "()Lcom/googlecode/mp4parser/DataSource;", "GetGetFileChannelHandler")]
            get {
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getFileChannel.()Lcom/googlecode/mp4parser/DataSource;", this, null);
                    // The wrapper takes over the returned local reference; the `!` only quiets
                    // nullability analysis and does not check that Java returned an object.
                    return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java reading the track count through a managed peer.
        /// </summary>
        static Delegate? cb_getTrackCount;
#pragma warning disable 0169
        static Delegate GetGetTrackCountHandler()
        {
            if (cb_getTrackCount == null)
                cb_getTrackCount = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I) n_GetTrackCount);
            return cb_getTrackCount;
        }

        /// <summary>
        /// Routes Java's getTrackCount to the C# TrackCount getter, so a managed override decides
        /// the count.
        /// </summary>
        static int n_GetTrackCount(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.TrackCount;
        }
#pragma warning restore 0169

        /// <summary>
        /// Track count as a 32-bit int straight from Java; nothing is stored in the wrapper.
        /// </summary>
        public virtual unsafe int TrackCount
        {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieFragmentBox']/method[@name='getTrackCount' and count(parameter)=0]"
            [Register ("getTrackCount", "()I", "GetGetTrackCountHandler")]
            get {
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getTrackCount.()I", this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java asking a managed peer for its track fragment header boxes.
        /// </summary>
        static Delegate? cb_getTrackFragmentHeaderBoxes;
#pragma warning disable 0169
        static Delegate GetGetTrackFragmentHeaderBoxesHandler()
        {
            if (cb_getTrackFragmentHeaderBoxes == null)
                cb_getTrackFragmentHeaderBoxes = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetTrackFragmentHeaderBoxes);
            return cb_getTrackFragmentHeaderBoxes;
        }

        /// <summary>
        /// Turns the managed list, which an override may supply as any IList, into a local Java
        /// list reference for the caller.
        /// </summary>
        static IntPtr n_GetTrackFragmentHeaderBoxes(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JavaList<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox>.ToLocalJniHandle (__this.TrackFragmentHeaderBoxes);
        }
#pragma warning restore 0169

        /// <summary>
        /// Each read calls Java again and wraps the returned java.util.List in a new JavaList, so
        /// two reads give two different wrapper objects.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> TrackFragmentHeaderBoxes
        {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieFragmentBox']/method[@name='getTrackFragmentHeaderBoxes' and count(parameter)=0]"
            [Register ("getTrackFragmentHeaderBoxes", "()Ljava/util/List;", "GetGetTrackFragmentHeaderBoxesHandler")]
            get {
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrackFragmentHeaderBoxes.()Ljava/util/List;", this, null);
                    // FromJniHandle takes ownership of the local reference and exposes the
                    // elements as TrackFragmentHeaderBox wrappers.
                    return JavaList<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java asking a managed peer for its track run boxes.
        /// </summary>
        static Delegate? cb_getTrackRunBoxes;
#pragma warning disable 0169
        static Delegate GetGetTrackRunBoxesHandler()
        {
            if (cb_getTrackRunBoxes == null)
                cb_getTrackRunBoxes = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetTrackRunBoxes);
            return cb_getTrackRunBoxes;
        }

        /// <summary>
        /// Converts the managed track run list into a local Java list reference for the Java
        /// caller.
        /// </summary>
        static IntPtr n_GetTrackRunBoxes(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JavaList<Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox>.ToLocalJniHandle (__this.TrackRunBoxes);
        }
#pragma warning restore 0169

        /// <summary>
        /// Track run boxes, fetched and wrapped the same way as TrackFragmentHeaderBoxes.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> TrackRunBoxes
        {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieFragmentBox']/method[@name='getTrackRunBoxes' and count(parameter)=0]"
            [Register ("getTrackRunBoxes", "()Ljava/util/List;", "GetGetTrackRunBoxesHandler")]
            get {
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrackRunBoxes.()Ljava/util/List;", this, null);
                    // The new JavaList owns the returned reference; its elements appear as
                    // TrackRunBox wrappers.
                    return JavaList<Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java calling getSyncSamples on a managed peer.
        /// </summary>
        static Delegate? cb_getSyncSamples_Lcom_coremedia_iso_boxes_SampleDependencyTypeBox_;
#pragma warning disable 0169
        static Delegate GetGetSyncSamples_Lcom_coremedia_iso_boxes_SampleDependencyTypeBox_Handler()
        {
            if (cb_getSyncSamples_Lcom_coremedia_iso_boxes_SampleDependencyTypeBox_ == null)
                cb_getSyncSamples_Lcom_coremedia_iso_boxes_SampleDependencyTypeBox_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_L) n_GetSyncSamples_Lcom_coremedia_iso_boxes_SampleDependencyTypeBox_);
            return cb_getSyncSamples_Lcom_coremedia_iso_boxes_SampleDependencyTypeBox_;
        }

        /// <summary>
        /// Java-to-managed getSyncSamples: it wraps the incoming dependency box without taking its
        /// reference and calls the managed method.
        /// </summary>
        static IntPtr n_GetSyncSamples_Lcom_coremedia_iso_boxes_SampleDependencyTypeBox_(IntPtr jnienv, IntPtr native__this, IntPtr native_sdtp)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var sdtp = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox>(native_sdtp, JniHandleOwnership.DoNotTransfer)!;
            // The managed list of Java Long values becomes a local Java list reference that Java
            // receives as the result.
            IntPtr __ret = JavaList<Java.Lang.Long>.ToLocalJniHandle (__this.GetSyncSamples (sdtp));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieFragmentBox']/method[@name='getSyncSamples' and count(parameter)=1 and parameter[1][@type='com.coremedia.iso.boxes.SampleDependencyTypeBox']]"
        [Register ("getSyncSamples", "(Lcom/coremedia/iso/boxes/SampleDependencyTypeBox;)Ljava/util/List;", "GetGetSyncSamples_Lcom_coremedia_iso_boxes_SampleDependencyTypeBox_Handler")]
        public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Long> GetSyncSamples(global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox sdtp)
        {
            // Passes sdtp to Java's getSyncSamples and wraps the list it returns; the elements
            // stay Java Long objects, not C# long values, so callers read each one through its
            // wrapper.
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null sdtp is sent to Java as a null reference; this wrapper does not check it.
                __args [0] = new JniArgumentValue ((sdtp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sdtp).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSyncSamples.(Lcom/coremedia/iso/boxes/SampleDependencyTypeBox;)Ljava/util/List;", this, __args);
                return JavaList<Java.Lang.Long>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                // Keeps the sdtp wrapper alive until Java returns, so its Java reference is not
                // released while the handle is in use.
                global::System.GC.KeepAlive (sdtp);
            }
        }

        /// <summary>
        /// Cached delegate for Java calling getTrackNumbers on a managed peer.
        /// </summary>
        static Delegate? cb_getTrackNumbers;
#pragma warning disable 0169
        static Delegate GetGetTrackNumbersHandler()
        {
            if (cb_getTrackNumbers == null)
                cb_getTrackNumbers = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L) n_GetTrackNumbers);
            return cb_getTrackNumbers;
        }

        /// <summary>
        /// Java-to-managed getTrackNumbers: NewArray builds a Java long[] from the managed result
        /// to hand back.
        /// </summary>
        static IntPtr n_GetTrackNumbers(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewArray(__this.GetTrackNumbers ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieFragmentBox']/method[@name='getTrackNumbers' and count(parameter)=0]"
        [Register ("getTrackNumbers", "()[J", "GetGetTrackNumbersHandler")]
        public virtual unsafe long[] GetTrackNumbers()
        {
            // Java returns the long[] as an object handle; GetArray reads it into a managed long[]
            // and takes over the local reference, and the cast is needed because GetArray is typed
            // to return Array.
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrackNumbers.()[J", this, null);
                return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
            } finally {
            }
        }

        /// <summary>
        /// Shared per-type table; the class name here must match the Register attribute on the
        /// class so member lookups reach the same Java class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/fragment/MovieFragmentBox", typeof (MovieFragmentBox));
    }
}
