/*
 * Wraps a Java object of the registered VTTEmptyCueBox class. It exposes only its size and the
 * ability to write itself to a byte channel, both forwarded to Java through the static _members
 * table. It has no child-box properties. The two Handler connectors build cached delegates so that
 * Java calls to getSize or getBox reach managed overrides, and the two constructors either create
 * a new Java object or wrap an existing reference.
 */
using System;
using Android.Runtime;
using Com.Mp4parser.Streaming;
using Java.Interop;
using Java.Lang;
using Java.Nio.Channels;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes
{
    /// <summary>
    /// Binds to the existing Java class, and no Java callable wrapper is generated for this type
    /// itself.
    /// </summary>
    [global::Android.Runtime.Register("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/VTTEmptyCueBox", DoNotGenerateAcw = true)]
    public class VTTEmptyCueBox : WriteOnlyBox
    {
        /// <summary>
        /// Read-only override whose value always comes from Java getSize. No size is cached on the
        /// managed side.
        /// </summary>
        public override unsafe long Size
        {
            [Register("getSize", "()J", "GetGetSizeHandler")]
            get
            {
                const string __id = "getSize.()J";
                try
                {
                    long __rm = _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt.sampleboxes']/class[@name='VTTEmptyCueBox']/method[@name='getBox' and count(parameter)=1 and parameter[1][@type='java.nio.channels.WritableByteChannel']]"
        [Register("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
        public override unsafe void GetBox(Java.Nio.Channels.IWritableByteChannel? writableByteChannel)
        {
            // Id key for Java getBox. It must match the Java name and signature for the method
            // lookup in _members to succeed.
            const string __id = "getBox.(Ljava/nio/channels/WritableByteChannel;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null channel is sent as a Java null. A non-null channel must derive from
                // Java.Lang.Object or the cast throws.
                __args[0] = new JniArgumentValue((writableByteChannel == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)writableByteChannel).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the channel wrapper alive until the Java write returns.
                global::System.GC.KeepAlive(writableByteChannel);
            }
        }

        static Delegate? cb_getSize;
        /// <summary>
        /// Creates and caches the getSize callback delegate on first request.
        /// </summary>
        static Delegate GetGetSizeHandler()
        {
            if (cb_getSize == null)
                cb_getSize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_GetSize);
            return cb_getSize;
        }

        /// <summary>
        /// Runs when Java calls getSize on a managed-backed instance. It returns the virtual Size,
        /// so an override decides the value.
        /// </summary>
        static long n_GetSize(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTEmptyCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTEmptyCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Size;
        }

        static Delegate? cb_getBox_Ljava_nio_channels_WritableByteChannel_;
        static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler()
        {
            if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
                cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_GetBox_Ljava_nio_channels_WritableByteChannel_);
            return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
        }

        /// <summary>
        /// Routes a Java getBox call into the managed GetBox, wrapping the channel without taking
        /// ownership.
        /// </summary>
        static void n_GetBox_Ljava_nio_channels_WritableByteChannel_(IntPtr jnienv, IntPtr native__this, IntPtr native_writableByteChannel)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTEmptyCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTEmptyCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Nio.Channels.IWritableByteChannel? writableByteChannel = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_writableByteChannel, JniHandleOwnership.DoNotTransfer);
            __this.GetBox (writableByteChannel);
        }

        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Member table for the Java class. Size, GetBox and the constructor all resolve their Java
        /// methods through it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/VTTEmptyCueBox", typeof (VTTEmptyCueBox));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected VTTEmptyCueBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe VTTEmptyCueBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A set handle means the object is being activated from an existing Java instance, so
            // no new Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Creates the Java object for the runtime type, so subclasses get their own Java
                // class, and then takes and initializes the handle before the constructor call.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }


    }
}
