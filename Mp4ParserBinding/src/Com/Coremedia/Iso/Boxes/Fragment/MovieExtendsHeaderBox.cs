/*
 * Exposes a Java box object to C#. Callers can create it, read its content size, read and set its
 * fragment duration, and have it parse from or write into a Java ByteBuffer. Each managed member
 * forwards to the matching Java method over JNI through the static _members table, which ties the
 * Java class name to this managed type. Calls also run the other way: each Register attribute
 * names a handler factory that builds one delegate for a static n_ method, so a C# override in a
 * managed subclass runs when Java calls that virtual method. The managed side stores no box state;
 * every value lives in the Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Fragment
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieExtendsHeaderBox']"
    [global::Android.Runtime.Register("com/coremedia/iso/boxes/fragment/MovieExtendsHeaderBox", DoNotGenerateAcw = true)]
    public partial class MovieExtendsHeaderBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
    {

        /// <summary>
        /// Raw JNI handle of the bound Java class, read from _members; it is the same handle
        /// ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }
        /// <summary>
        /// Hands the shared _members table to the base-class JNI plumbing, so instance calls made
        /// there resolve methods against this Java class and not the base class.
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
        /// JNI class handle of the bound Java class; it comes from the same _members table as
        /// ThresholdType, so the two always describe the same class.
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
        /// Managed type registered in _members for the Java class, which is this class itself.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }


        /// <summary>
        /// Wraps a Java object that already exists; transfer says whether this wrapper takes over
        /// the JNI reference it is given or leaves it with the caller.
        /// </summary>
        protected MovieExtendsHeaderBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieExtendsHeaderBox']/constructor[@name='MovieExtendsHeaderBox' and count(parameter)=0]"
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe MovieExtendsHeaderBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java instance is already bound to this object by this point, no second Java
            // object is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passing GetType() instead of this class lets a managed subclass get a Java
                // instance of its own registered Java class; "()V" selects the no-argument Java
                // constructor.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType (), null);
                // The wrapper takes over the local reference from creation, so the Java object
                // stays reachable after the current JNI frame ends.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction of the instance bound above; it works through this
                // object's handle, so it must run after SetHandle.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached delegate for Java's calls to getContentSize on a managed peer; it stays null
        /// until the handler factory first runs.
        /// </summary>
        static Delegate? cb_getContentSize;
#pragma warning disable 0169
        /// <summary>
        /// Named by string in the Register attribute on ContentSize and looked up by that name, so
        /// its name must not change; the delegate is built on the first call and reused after that.
        /// </summary>
        static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J) n_GetContentSize);
            return cb_getContentSize;
        }

        /// <summary>
        /// Entry point when Java calls getContentSize on an object with a managed peer: it finds
        /// the peer without taking ownership of the incoming reference and returns its ContentSize,
        /// so a C# override supplies the value.
        /// </summary>
        static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieExtendsHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ContentSize;
        }
#pragma warning restore 0169

        /// <summary>
        /// Size reported by the Java object's getContentSize; every read asks Java again and keeps
        /// no copy.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
        protected override unsafe long ContentSize
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieExtendsHeaderBox']/method[@name='getContentSize' and count(parameter)=0]"
            [Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
            get {
                try {
                    // The lookup key is the method name plus its JNI signature; dispatch is
                    // virtual, so an override in a Java subclass is used, and its long comes back
                    // unchanged.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached delegate for Java reading the fragment duration through a managed peer; built on
        /// first request.
        /// </summary>
        static Delegate? cb_getFragmentDuration;
#pragma warning disable 0169
        static Delegate GetGetFragmentDurationHandler()
        {
            if (cb_getFragmentDuration == null)
                cb_getFragmentDuration = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J) n_GetFragmentDuration);
            return cb_getFragmentDuration;
        }

        /// <summary>
        /// Routes Java's getFragmentDuration on a managed peer to the C# FragmentDuration getter,
        /// so a managed override decides the result.
        /// </summary>
        static long n_GetFragmentDuration(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieExtendsHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.FragmentDuration;
        }
#pragma warning restore 0169

        static Delegate? cb_setFragmentDuration_J;
#pragma warning disable 0649
        /// <summary>
        /// Handler factory for the setter side; the Register attribute on the set accessor points
        /// to it, and it wraps n_SetFragmentDuration_J.
        /// </summary>
        static Delegate GetSetFragmentDuration_JHandler()
        {
            if (cb_setFragmentDuration_J == null)
                cb_setFragmentDuration_J = JNINativeWrapper.CreateDelegate((_JniMarshal_PPJ_V) n_SetFragmentDuration_J);
            return cb_setFragmentDuration_J;
        }

        /// <summary>
        /// Routes Java's setFragmentDuration to the C# setter and passes along the long that Java
        /// supplied, without changing it.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
        static void n_SetFragmentDuration_J(IntPtr jnienv, IntPtr native__this, long fragmentDuration)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieExtendsHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.FragmentDuration = fragmentDuration;
        }
#pragma warning restore 0649

        /// <summary>
        /// Both accessors go straight to Java and nothing is kept in this wrapper, so a read after
        /// a set returns whatever the Java getter reports.
        /// </summary>
        public virtual unsafe long FragmentDuration
        {
            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieExtendsHeaderBox']/method[@name='getFragmentDuration' and count(parameter)=0]"
            [Register ("getFragmentDuration", "()J", "GetGetFragmentDurationHandler")]
            get {
                try {
                    // Asks Java for the current duration as a 64-bit long; neither side of the
                    // call checks its range.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getFragmentDuration.()J", this, null);
                    return __rm;
                } finally {
                }
            }

            [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
            // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieExtendsHeaderBox']/method[@name='setFragmentDuration' and count(parameter)=1 and parameter[1][@type='long']]"
            [Register ("setFragmentDuration", "(J)V", "GetSetFragmentDuration_JHandler")]
            set {
                try {
                    // A single stack slot holds the one long argument; the memory ends with this
                    // method, which outlasts the JNI call that reads it.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue (value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setFragmentDuration.(J)V", this, __args);
                } finally {
                }
            }
        }

        static Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java-to-managed path for _parseDetails: the box and the buffer are both looked up
        /// without taking ownership, because those JNI references belong to Java's call frame, and
        /// then the managed method runs.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
        static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieExtendsHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var content = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_content, JniHandleOwnership.DoNotTransfer)!;
            __this._parseDetails(content);
        }
#pragma warning restore 0169

        /// <summary>
        /// Asks the Java object to read its fields from content; a null buffer is not rejected here
        /// and reaches Java as a null reference.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieExtendsHeaderBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
        [Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void _parseDetails(global::Java.Nio.ByteBuffer content)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
            } finally {
                // Keeps the managed buffer wrapper alive until the Java call returns, so that
                // collecting it cannot release the Java reference while Java still uses the handle
                // taken from it.
                global::System.GC.KeepAlive (content);
            }
        }

        static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java-to-managed path for getContent: it wraps the incoming Java buffer and hands it to
        /// GetContent, so a managed override writes the content.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
        static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieExtendsHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var byteBuffer = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
            __this.GetContent(byteBuffer);
        }
#pragma warning restore 0169

        /// <summary>
        /// Asks the Java object to write its content into byteBuffer; null and lifetime handling
        /// match _parseDetails.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Workaround for https://github.com/dotnet/android/issues/3211")]
        // Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='MovieExtendsHeaderBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
        [Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void GetContent(global::Java.Nio.ByteBuffer byteBuffer)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
            } finally {
                global::System.GC.KeepAlive (byteBuffer);
            }
        }

        /// <summary>
        /// One table per type, shared by every instance; its class name must match the Register
        /// attribute on the class, or method lookups would go to another Java class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/fragment/MovieExtendsHeaderBox", typeof (MovieExtendsHeaderBox));
    }
}
