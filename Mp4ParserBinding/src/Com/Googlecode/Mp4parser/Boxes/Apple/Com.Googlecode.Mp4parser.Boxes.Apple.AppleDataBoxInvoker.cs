/*
 * Gives the abstract AppleDataBox a concrete class for wrapping Java objects whose managed type is
 * known only as AppleDataBox. It implements the three abstract members, DataLength, ParseData and
 * WriteData, by calling the Java methods of the same names through its own member cache.
 * Everything else is inherited from AppleDataBox.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Apple {
	/// <summary>
	/// Registered under the same Java class path as AppleDataBox, so it wraps instances of that
	/// Java class without a Java class of its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/AppleDataBox", DoNotGenerateAcw=true)]
	internal class AppleDataBoxInvoker : global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox {

		/// <summary>
		/// The only constructor wraps an existing handle, so this class never creates Java objects
		/// itself.
		/// </summary>
		public AppleDataBoxInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A separate cache whose managed peer type is the invoker, so threshold checks compare
		/// against this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/AppleDataBox", typeof (AppleDataBoxInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override unsafe int DataLength {
			[global::Android.Runtime.Register ("getDataLength", "()I", "GetGetDataLengthHandler")]
			get {
				try {
					// InvokeAbstract calls always dispatch virtually on the Java object, reaching
					// whichever Java subclass implements getDataLength.
					int __rm = _members.InstanceMethods.InvokeAbstractInt32Method ("getDataLength.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("parseData", "(Ljava/nio/ByteBuffer;)V", "GetParseData_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void ParseData (global::Java.Nio.ByteBuffer? p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Passes the buffer, or a zero handle for null, to the Java parseData
				// implementation.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("parseData.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("writeData", "()[B", "GetWriteDataHandler")]
		protected override unsafe byte[] WriteData ()
		{
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("writeData.()[B", this, null);
				// GetArray copies the Java byte[] into a new managed byte array and frees the
				// local reference; a Java null gives null.
				return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

	}
}
