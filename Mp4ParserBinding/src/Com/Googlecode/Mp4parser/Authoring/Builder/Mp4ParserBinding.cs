/*
 * Wraps a Java fragmenter class, BetterFragmenter, that is built with a target duration and, for a
 * given track, returns an array of sample numbers. Managed callers reach the Java sampleNumbers
 * method through SampleNumbers over JNI. When Java calls sampleNumbers on a managed subclass, the
 * call comes back in through n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_, which the
 * Register attribute's handler supplies, and runs the virtual C# method so overrides take effect.
 * The class and method lookups for both directions live in the shared static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Builder
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='BetterFragmenter']"
    [global::Android.Runtime.Register("com/googlecode/mp4parser/authoring/builder/BetterFragmenter", DoNotGenerateAcw = true)]
    public class BetterFragmenter : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmenter
    {
        /// <summary>
        /// Shared by every instance. It resolves the Java class and the constructor and method IDs
        /// used below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/builder/BetterFragmenter", typeof (BetterFragmenter));

        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        protected BetterFragmenter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='BetterFragmenter']/constructor[@name='BetterFragmenter' and count(parameter)=1 and parameter[1][@type='double']]"
        [Register (".ctor", "(D)V", "")]
        public unsafe BetterFragmenter (double targetDuration) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Returning when a handle already exists keeps an existing Java peer and avoids
            // creating a second object.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // targetDuration is passed as a Java double, as the "(D)V" signature given to
                // StartCreateInstance and FinishCreateInstance requires.
                __args [0] = new JniArgumentValue (targetDuration);
                var __r = _members.InstanceMethods.StartCreateInstance ("(D)V", GetType (), __args);
                // This peer takes ownership of the new local reference.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(D)V", this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Holds the callback delegate after its first creation, so the handler never builds it
        /// twice.
        /// </summary>
        static Delegate cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
        static Delegate GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
        {
            if (cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ == null)
                cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_);
            return cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
        }

        /// <summary>
        /// Called from Java with raw JNI handles. It resolves them to managed peers and dispatches
        /// to the virtual SampleNumbers.
        /// </summary>
        static IntPtr n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track)
        {
            // DoNotTransfer leaves the Java caller as owner of both references; the lookup only
            // finds or wraps the peers.
            global::Com.Googlecode.Mp4parser.Authoring.Builder.BetterFragmenter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.BetterFragmenter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
            // The managed result is copied into a fresh Java long array, and that array's local
            // reference is what Java receives.
            IntPtr __ret = JNIEnv.NewArray (__this.SampleNumbers (track));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='BetterFragmenter']/method[@name='sampleNumbers' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track']]"
        [Register ("sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;)[J", "GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
        public virtual unsafe long[] SampleNumbers (global::Com.Googlecode.Mp4parser.Authoring.ITrack track)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null track becomes IntPtr.Zero, so Java receives a null reference.
                __args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("sampleNumbers.(Lcom/googlecode/mp4parser/authoring/Track;)[J", this, __args);
                // GetArray copies the Java long array into a managed long[] and takes over the
                // returned local reference.
                return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
            } finally {
                // Keeps track reachable until the Java call has returned, so the handle passed to
                // Java stays valid.
                GC.KeepAlive (track);
            }
        }
    }
}
