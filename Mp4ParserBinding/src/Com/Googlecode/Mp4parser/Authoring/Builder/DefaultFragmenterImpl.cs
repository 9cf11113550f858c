/*
 * Wraps a Java fragmenter class that takes a fragment length when constructed and, given a track,
 * returns an array of sample numbers. Calls go both ways. Managed code calls SampleNumbers, which
 * forwards to the Java method through JNI. Java code that calls sampleNumbers on a managed
 * subclass enters through n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_, which the
 * handler named in the Register attribute supplies. That entry point calls the virtual C# method,
 * so overrides run. The static _members table holds the class and method lookups that both paths
 * share.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Builder
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultFragmenterImpl']"
    [global::Android.Runtime.Register("com/googlecode/mp4parser/authoring/builder/DefaultFragmenterImpl", DoNotGenerateAcw = true)]
    public class DefaultFragmenterImpl : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmenter
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/builder/DefaultFragmenterImpl", typeof (DefaultFragmenterImpl));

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

        protected DefaultFragmenterImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultFragmenterImpl']/constructor[@name='DefaultFragmenterImpl' and count(parameter)=1 and parameter[1][@type='double']]"
        [Register (".ctor", "(D)V", "")]
        public unsafe DefaultFragmenterImpl (double fragmentLength) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already attached, the Java object exists, so returning here stops a
            // second one from being made.
            if (Handle != IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // fragmentLength goes to the Java constructor as a double, which matches the
                // "(D)V" signature passed to both create calls.
                __args [0] = new JniArgumentValue (fragmentLength);
                var __r = _members.InstanceMethods.StartCreateInstance ("(D)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(D)V", this, __args);
            } finally {
            }
        }

        /// <summary>
        /// Caches the callback delegate so that it is built at most once, on the first request.
        /// </summary>
        static Delegate cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
        static Delegate GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
        {
            // Creates the delegate lazily; every later call returns the same instance.
            if (cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ == null)
                cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_);
            return cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
        }

        static IntPtr n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_track)
        {
            // Both peers are looked up without taking ownership, because the references belong to
            // the Java caller.
            global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultFragmenterImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.DefaultFragmenterImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Com.Googlecode.Mp4parser.Authoring.ITrack track = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_track, JniHandleOwnership.DoNotTransfer);
            // Copies the managed long[] into a new Java array and returns its local reference to
            // the Java caller.
            IntPtr __ret = JNIEnv.NewArray (__this.SampleNumbers (track));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultFragmenterImpl']/method[@name='sampleNumbers' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track']]"
        [Register ("sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;)[J", "GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
        public virtual unsafe long[] SampleNumbers (global::Com.Googlecode.Mp4parser.Authoring.ITrack track)
        {
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null track is passed to Java as a null reference; this method does not throw
                // for it.
                __args [0] = new JniArgumentValue ((track == null) ? IntPtr.Zero : ((global::Java.Lang.Object) track).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("sampleNumbers.(Lcom/googlecode/mp4parser/authoring/Track;)[J", this, __args);
                // Copies the Java long array that comes back into a managed long[] and takes over
                // its local reference.
                return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
            } finally {
                // Keeps track alive until the Java call completes, so its handle stays valid for
                // the whole call.
                GC.KeepAlive (track);
            }
        }
    }
}
