/*
 * Gives C# access to a Java full box whose sequence number can be read and written, whose content
 * size can be read, and which can parse itself from a ByteBuffer or write itself into one. Managed
 * calls travel to Java through the static _members table, keyed by method name and JNI signature.
 * The static n_ methods with their lazily built handler delegates carry Java's calls back into C#,
 * so managed overrides take part when Java drives parsing or writing. The wrapper holds no copies
 * of box values; every read and write goes to the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Fragment
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieFragmentHeaderBox']"
    [global::Android.Runtime.Register("com/coremedia/iso/boxes/fragment/MovieFragmentHeaderBox", DoNotGenerateAcw = true)]
    public partial class MovieFragmentHeaderBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
    {

        /// <summary>
        /// Raw JNI class handle from _members, the same value ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Supplies this type's _members to base-class code, so that code resolves methods against
        /// this Java class and not the full-box base class.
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
        /// JNI class handle of this binding's Java class; both it and ThresholdType come from
        /// _members.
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
        /// Managed type that _members binds to the Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }


        /// <summary>
        /// Wraps an existing Java object; transfer tells whether the wrapper now owns the JNI
        /// reference it receives.
        /// </summary>
        protected MovieFragmentHeaderBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieFragmentHeaderBox']/constructor[@name='MovieFragmentHeaderBox' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe MovieFragmentHeaderBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Stops here when a Java instance is already bound to this object, so no second one is
            // created.
            if (Handle != IntPtr.Zero)
                return;

            // Creation starts with the runtime type, so a managed subclass gets a Java object of
            // its own registered class; "()V" is the no-argument constructor.
            try {
                var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType (), null);
                // The wrapper takes over the local reference, which keeps the Java object
                // reachable past the current JNI frame.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction through this object's handle, which SetHandle has just
                // set.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Delegate for Java reading the content size through a managed peer; null until first
        /// needed.
        /// </summary>
        static Delegate? cb_getContentSize;
#pragma warning disable 0169
        /// <summary>
        /// Looked up by name from the Register attribute on ContentSize; it creates the delegate
        /// once.
        /// </summary>
        static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J) n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Routes Java's getContentSize on a managed peer to the C# ContentSize, letting a managed
        /// override report the size.
        /// </summary>
        static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ContentSize;
        }
#pragma warning restore 0169

        /// <summary>
        /// Content size as the Java getContentSize reports it, asked for afresh on every read.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
        protected override unsafe long ContentSize
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieFragmentHeaderBox']/method[@name='getContentSize' and count(parameter)=0]"
            [Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
            get {
                try {
                    // Virtual JNI call keyed by "name.signature"; a Java subclass override answers
                    // if present, and its long is returned unchanged.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java reading the sequence number through a managed peer.
        /// </summary>
        static Delegate? cb_getSequenceNumber;
#pragma warning disable 0169
        static Delegate GetGetSequenceNumberHandler()
        {
            if (cb_getSequenceNumber == null)
                cb_getSequenceNumber = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J) n_GetSequenceNumber);
            return cb_getSequenceNumber;
        }

        /// <summary>
        /// Routes Java's getSequenceNumber to the C# SequenceNumber getter.
        /// </summary>
        static long n_GetSequenceNumber(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.SequenceNumber;
        }
#pragma warning restore 0169

        /// <summary>
        /// Delegate for the setter direction, built on first request.
        /// </summary>
        static Delegate? cb_setSequenceNumber_J;
#pragma warning disable 0649
        static Delegate GetSetSequenceNumber_JHandler()
        {
            if (cb_setSequenceNumber_J == null)
                cb_setSequenceNumber_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V) n_SetSequenceNumber_J);
            return cb_setSequenceNumber_J;
        }

        /// <summary>
        /// Routes Java's setSequenceNumber, with the long Java passed, to the C# setter.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
        static void n_SetSequenceNumber_J(IntPtr jnienv, IntPtr native__this, long sequenceNumber)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.SequenceNumber = sequenceNumber;
        }
#pragma warning restore 0649

        /// <summary>
        /// Sequence number held by the Java object as a 64-bit long; the getter and setter both
        /// call Java, and the wrapper keeps no copy.
        /// </summary>
        public virtual unsafe long SequenceNumber
        {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieFragmentHeaderBox']/method[@name='getSequenceNumber' and count(parameter)=0]"
            [Register ("getSequenceNumber", "()J", "GetGetSequenceNumberHandler")]
            get {
                try {
                    // Reads the current value from Java; neither side of the call checks its
                    // range.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getSequenceNumber.()J", this, null);
                    return __rm;
                } finally {
                }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieFragmentHeaderBox']/method[@name='setSequenceNumber' and count(parameter)=1 and parameter[1][@type='long']]"
            [Register ("setSequenceNumber", "(J)V", "GetSetSequenceNumber_JHandler")]
            set {
                try {
                    // Packs the long into a one-slot stack array, which lasts for the whole JNI
                    // call.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setSequenceNumber.(J)V", this, __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java's _parseDetails on a managed peer.
        /// </summary>
        static Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java-to-managed parse path: it wraps the box and the buffer without taking ownership,
        /// because the references belong to Java's frame, then calls _parseDetails.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
        static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var content = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_content, JniHandleOwnership.DoNotTransfer)!;
            __this._parseDetails(content);
        }
#pragma warning restore 0169

        /// <summary>
        /// Has the Java object read its fields from content; a null buffer passes to Java as a null
        /// reference.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieFragmentHeaderBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
        [Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void _parseDetails(global::Java.Nio.ByteBuffer content)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
            } finally {
                // Holds the managed buffer wrapper until Java returns, so its reference cannot be
                // released while Java uses the handle.
                global::System.GC.KeepAlive (content);
            }
        }

        /// <summary>
        /// Cached delegate for Java's getContent on a managed peer.
        /// </summary>
        static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java-to-managed write path: the incoming buffer is wrapped and handed to GetContent.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
        static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var byteBuffer = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
            __this.GetContent(byteBuffer);
        }
#pragma warning restore 0169

        /// <summary>
        /// Has the Java object write its content into byteBuffer; null and lifetime handling match
        /// _parseDetails.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieFragmentHeaderBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
        [Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void GetContent(global::Java.Nio.ByteBuffer byteBuffer)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
            } finally {
                // Keeps byteBuffer's wrapper alive until the Java write has finished with its
                // handle.
                global::System.GC.KeepAlive (byteBuffer);
            }
        }

        /// <summary>
        /// Per-type table shared by all instances; the class name must match the class's Register
        /// attribute.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/fragment/MovieFragmentHeaderBox", typeof (MovieFragmentHeaderBox));
    }
}
