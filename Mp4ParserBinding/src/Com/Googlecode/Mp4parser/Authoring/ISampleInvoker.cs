// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring {


	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/Sample", DoNotGenerateAcw=true)]
	internal partial class ISampleInvoker : global::Java.Lang.Object, ISample {
		/// <summary>
		/// Caches IDs for the Java Sample interface. Its managed peer type is ISampleInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/Sample", typeof (ISampleInvoker));

		/// <summary>
		/// Returns the managed wrapper for a Java Sample handle, reusing a registered peer when one
		/// exists.
		/// </summary>
		public static ISample GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISample> (handle, transfer);
		}

		/// <summary>
		/// Used when Java returns a Sample whose class has no more specific managed binding.
		/// </summary>
		public ISampleInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The abstract invoke always dispatches virtually, since an interface has no body of its
		/// own. The returned local reference is handed to the ByteBuffer wrapper, which takes
		/// ownership of it.
		/// </summary>
		[Register ("asByteBuffer", "()Ljava/nio/ByteBuffer;", "")]
		public unsafe global::Java.Nio.ByteBuffer AsByteBuffer ()
		{
			const string __id = "asByteBuffer.()Ljava/nio/ByteBuffer;";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("writeTo", "(Ljava/nio/channels/WritableByteChannel;)V", "")]
		public unsafe void WriteTo (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			const string __id = "writeTo.(Ljava/nio/channels/WritableByteChannel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null channel reaches Java as a null reference. A non-null channel must derive
				// from Java.Lang.Object, or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0 reachable until the Java call returns, so no finalizer releases its
				// handle while Java is still using it.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Reads getSize as a Java long through the abstract int64 invoke.
		/// </summary>
		public unsafe long Size {
			[Register ("getSize", "()J", "")]
			get {
				const string __id = "getSize.()J";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}
	}
}
