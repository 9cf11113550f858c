/*
 * Wraps a Java TrackBox object for .NET code and exposes three read-only child boxes (media box,
 * sample table box, track header box), each obtained by calling the matching Java getter through
 * JNI. Every JNI lookup and call goes through the shared static _members, which resolves methods
 * by "name.signature" strings against the registered Java class. Each property also has a cached
 * handler factory and a static callback; these let Java calls to the getter reach the managed
 * property, so a managed override is used. The public constructor creates a new Java instance, but
 * only when no handle is attached yet.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Coremedia.Iso.Boxes
{
    /// <java-name>com/coremedia/iso/boxes/TrackBox</java-name>
    [Register("com/coremedia/iso/boxes/TrackBox", DoNotGenerateAcw = true)]
    public class TrackBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox
    {
        /// <summary>
        /// The Java class name here must match the Register attribute, because every method string
        /// used below is resolved against this class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/TrackBox", typeof(TrackBox));

        /// <summary>
        /// Hides the base class's member of the same name so this type reports its own Java class
        /// handle.
        /// </summary>
        internal static new IntPtr class_ref
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get => _members;
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report this binding's Java class and managed type to
        /// the base class, which uses them when dispatching JNI calls.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
            get => _members.ManagedPeerType;
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer decides whether this wrapper takes over and
        /// later releases that handle.
        /// </summary>
        protected TrackBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe TrackBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A base constructor may already have attached a Java object, and creating a second
            // one would orphan it, so construction stops here.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                // Passing the runtime type rather than TrackBox lets a managed subclass be matched
                // to its own Java peer class.
                JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
                // The handle must be set before FinishCreateInstance, which runs the Java
                // constructor on this object; TransferLocalRef hands the local reference to the
                // wrapper.
                SetHandle(peerReference.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The delegate is built once and cached, so every registration gets the same instance and
        /// it stays reachable while native code may call it.
        /// </summary>
        static Delegate? cb_getMediaBox;
        static Delegate GetGetMediaBoxHandler()
        {
            if (cb_getMediaBox == null)
                cb_getMediaBox = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetMediaBox);
            return cb_getMediaBox;
        }

        /// <summary>
        /// Wraps native__this without taking ownership, since Java still owns that reference, then
        /// reads the virtual property so an override runs, and returns a fresh local reference to
        /// Java.
        /// </summary>
        static IntPtr n_GetMediaBox(IntPtr jnienv, IntPtr native__this)
        {
            TrackBox __this = global::Java.Lang.Object.GetObject<TrackBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.MediaBox);
        }

        public virtual unsafe global::Com.Coremedia.Iso.Boxes.MediaBox? MediaBox
        {
            [Register("getMediaBox", "()Lcom/coremedia/iso/boxes/MediaBox;", "GetGetMediaBoxHandler")]
            get
            {
                try
                {
                    // A virtual Java call, so an override in a Java subclass is honoured; a null
                    // Java result comes back as a null managed object.
                    JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod("getMediaBox.()Lcom/coremedia/iso/boxes/MediaBox;", this, null);
                    // TransferLocalRef makes the returned wrapper responsible for releasing the
                    // local reference from the call.
                    return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaBox>(__result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        static Delegate? cb_getSampleTableBox;
        static Delegate GetGetSampleTableBoxHandler()
        {
            if (cb_getSampleTableBox == null)
                cb_getSampleTableBox = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetSampleTableBox);
            return cb_getSampleTableBox;
        }

        /// <summary>
        /// Same path as the media-box callback: resolve the managed peer, read the virtual
        /// property, return a new local reference.
        /// </summary>
        static IntPtr n_GetSampleTableBox(IntPtr jnienv, IntPtr native__this)
        {
            TrackBox __this = global::Java.Lang.Object.GetObject<TrackBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.SampleTableBox);
        }

        public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleTableBox? SampleTableBox
        {
            [Register("getSampleTableBox", "()Lcom/coremedia/iso/boxes/SampleTableBox;", "GetGetSampleTableBoxHandler")]
            get
            {
                try
                {
                    // Resolved by name and signature on first use; the JNI signature must match
                    // the Java method exactly or the lookup fails.
                    JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod("getSampleTableBox.()Lcom/coremedia/iso/boxes/SampleTableBox;", this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox>(__result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        static Delegate? cb_getTrackHeaderBox;
        static Delegate GetGetTrackHeaderBoxHandler()
        {
            if (cb_getTrackHeaderBox == null)
                cb_getTrackHeaderBox = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetTrackHeaderBox);
            return cb_getTrackHeaderBox;
        }

        /// <summary>
        /// Mirrors the other callbacks, returning the track header box read through the managed
        /// property.
        /// </summary>
        static IntPtr n_GetTrackHeaderBox(IntPtr jnienv, IntPtr native__this)
        {
            TrackBox __this = global::Java.Lang.Object.GetObject<TrackBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.TrackHeaderBox);
        }

        public virtual unsafe global::Com.Coremedia.Iso.Boxes.TrackHeaderBox? TrackHeaderBox
        {
            [Register("getTrackHeaderBox", "()Lcom/coremedia/iso/boxes/TrackHeaderBox;", "GetGetTrackHeaderBoxHandler")]
            get
            {
                try
                {
                    JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod("getTrackHeaderBox.()Lcom/coremedia/iso/boxes/TrackHeaderBox;", this, null);
                    // The wrapper takes ownership of the returned local reference, exactly as in
                    // the other two getters.
                    return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TrackHeaderBox>(__result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }
    }
}
