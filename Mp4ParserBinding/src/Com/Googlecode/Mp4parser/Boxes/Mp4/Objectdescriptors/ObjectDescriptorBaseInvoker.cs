/*
 * Gives the runtime a concrete managed type to use for Java objects whose class is the abstract
 * ObjectDescriptorBase, or a Java subclass that has no managed type of its own. Both abstract
 * members call the Java method by name through the shared peer table, so whatever implementation
 * the Java object carries is the one that runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors
{
	[Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/ObjectDescriptorBase", DoNotGenerateAcw = true)]
	internal class ObjectDescriptorBaseInvoker : ObjectDescriptorBase
	{
		/// <summary>
		/// Peer table for the Java class; each JNI call below looks up its method here by name plus
		/// signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/ObjectDescriptorBase", typeof (ObjectDescriptorBaseInvoker));

		public ObjectDescriptorBaseInvoker (IntPtr handle, JniHandleOwnership transfer)
			: base (handle, transfer)
		{
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("parseDetail", "(Ljava/nio/ByteBuffer;)V", "GetParseDetail_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void ParseDetail (Java.Nio.ByteBuffer p0)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// A null buffer is passed to Java as a null JNI reference.
				args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("parseDetail.(Ljava/nio/ByteBuffer;)V", this, args);
			} finally {
				// Keeps the buffer wrapper reachable until the Java call returns, so its handle is
				// not released while Java may still be reading it.
				GC.KeepAlive (p0);
			}
		}

		[Register ("serialize", "()Ljava/nio/ByteBuffer;", "GetSerializeHandler")]
		public override unsafe Java.Nio.ByteBuffer Serialize ()
		{
			JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod ("serialize.()Ljava/nio/ByteBuffer;", this, null);
			// Java returns a local reference, and TransferLocalRef hands it to the new wrapper,
			// which frees it.
			return GetObject<Java.Nio.ByteBuffer> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
