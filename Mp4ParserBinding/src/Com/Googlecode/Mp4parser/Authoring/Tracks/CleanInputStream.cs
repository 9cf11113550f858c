/*
 * Wraps a Java filtering input stream whose constructor takes one java.io.InputStream. The
 * constructor below adapts a .NET Stream into that Java stream and creates the Java object around
 * it. Reads and other stream calls come from the FilterInputStream base wrapper.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks
{
    /// <java-name>com/googlecode/mp4parser/authoring/tracks/CleanInputStream</java-name>
    [global::Android.Runtime.Register("com/googlecode/mp4parser/authoring/tracks/CleanInputStream", DoNotGenerateAcw=true)]
    public class CleanInputStream : global::Java.IO.FilterInputStream
    {
        /// <summary>
        /// new hides the base stream class's class_ref, so this one returns the handle of this Java
        /// class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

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

        /// <summary>
        /// Member table for this Java class; the constructor's creation calls are resolved against
        /// it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/CleanInputStream", typeof (global::Com.Googlecode.Mp4parser.Authoring.Tracks.CleanInputStream));

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the given
        /// reference.
        /// </summary>
        protected CleanInputStream (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }
        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CleanInputStream']/constructor[@name='CleanInputStream' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
        [Register (".ctor", "(Ljava/io/InputStream;)V", "")]
        public unsafe CleanInputStream (global::System.IO.Stream? @in)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means a Java object is bound to this wrapper, so no
            // second one is created.
            if (Handle != IntPtr.Zero)
                return;

            // Adapts the .NET stream into a local Java InputStream reference, which is passed as
            // the single argument.
            IntPtr native_in = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@in);

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_in);
                // StartCreateInstance creates the Java object for the runtime type and SetHandle
                // binds it to this wrapper. FinishCreateInstance then completes construction, and
                // it needs the handle set first.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;)V", this, __args);
            } finally {
                // Deleting the local reference frees only this JNI handle, not the Java stream
                // object. KeepAlive holds the .NET stream until the calls above have returned.
                JNIEnv.DeleteLocalRef (native_in);
                GC.KeepAlive (@in);
            }
        }
    }
}
