/*
 * Wraps the Java class com/coremedia/iso/boxes/ProtectionSchemeInformationBox as a managed peer
 * that declares no members of its own beyond its container base. It supplies the peer-members
 * table the base uses to find the Java class, and two constructors: one adopts an existing Java
 * reference, the other creates a fresh Java object through its no-argument constructor.
 */
using Android.Runtime;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
    [Register("com/coremedia/iso/boxes/ProtectionSchemeInformationBox", DoNotGenerateAcw = true)]
    public class ProtectionSchemeInformationBox : Com.Googlecode.Mp4parser.AbstractContainerBox
    {
        /// <summary>
        /// Resolves the Java class by its JNI name; the class_ref and threshold properties below
        /// all read from this table.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/ProtectionSchemeInformationBox", typeof(ProtectionSchemeInformationBox));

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

        protected ProtectionSchemeInformationBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe ProtectionSchemeInformationBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java object already exists and this peer is being
            // attached to it, so no second Java object is made.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance allocates the Java object. SetHandle then adopts its local
            // reference, and only after that does FinishCreateInstance run the ()V constructor,
            // which needs the handle already set.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }
    }
}
