/*
 * Exposes a Java helper class to .NET through JNI. Each managed ByteBufferHelper is a peer that
 * holds a handle to a Java object. Its one static method passes a list of ByteBuffer objects to
 * the Java side and wraps the Java list that comes back. All JNI lookups go through the shared
 * static _members table, which is keyed by the Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace Com.Googlecode.Mp4parser.Authoring.Builder
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='ByteBufferHelper']"
    [global::Android.Runtime.Register("com/googlecode/mp4parser/authoring/builder/ByteBufferHelper", DoNotGenerateAcw = true)]
    public class ByteBufferHelper : global::Java.Lang.Object
    {
        /// <summary>
        /// One table per type, shared by all instances. It resolves the Java class and the method
        /// IDs that the constructor and MergeAdjacentBuffers use.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/builder/ByteBufferHelper", typeof (ByteBufferHelper));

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

        /// <summary>
        /// Used when wrapping a Java object that already exists. The transfer argument says whether
        /// this peer takes ownership of the given reference.
        /// </summary>
        protected ByteBufferHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='ByteBufferHelper']/constructor[@name='ByteBufferHelper' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe ByteBufferHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already set, the Java object exists, so returning here keeps the
            // constructor from creating a second one.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passing GetType() instead of a fixed class lets a managed subclass create its
                // own Java counterpart.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='ByteBufferHelper']/method[@name='mergeAdjacentBuffers' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
        [Register ("mergeAdjacentBuffers", "(Ljava/util/List;)Ljava/util/List;", "")]
        public static unsafe global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> MergeAdjacentBuffers (global::System.Collections.Generic.IList<global::Java.Nio.ByteBuffer> samples)
        {
            // Converts the managed list into a local reference to a Java list. The finally block
            // frees that reference whether or not the call throws.
            IntPtr native_samples = Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.ToLocalJniHandle (samples);
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_samples);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("mergeAdjacentBuffers.(Ljava/util/List;)Ljava/util/List;", __args);
                // The returned list wraps the Java result and takes over its local reference, so
                // that reference needs no separate delete.
                return Android.Runtime.JavaList<global::Java.Nio.ByteBuffer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                JNIEnv.DeleteLocalRef (native_samples);
                // Keeps samples reachable until the Java call has finished with the converted
                // handle.
                GC.KeepAlive (samples);
            }
        }
    }
}
