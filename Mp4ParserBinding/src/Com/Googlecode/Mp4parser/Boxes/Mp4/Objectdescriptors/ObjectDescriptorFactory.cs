/*
 * Exposes a Java static factory to managed code. CreateFrom passes a numeric type indication and a
 * byte buffer to Java and wraps the descriptor that comes back. Two protected properties read and
 * write the Java class's static registry map and logger. These values live in Java static fields,
 * so every caller in the process shares them. The default constructor builds a matching Java
 * object, but CreateFrom is static and needs no instance.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors
{
	[Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/ObjectDescriptorFactory", DoNotGenerateAcw = true)]
	public class ObjectDescriptorFactory : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/ObjectDescriptorFactory", typeof (ObjectDescriptorFactory));

		[Register ("descriptorRegistry")]
		protected static IDictionary DescriptorRegistry {
			get {
				// Each get reads the static field again, so a value changed on the Java side is
				// seen at once.
				JniObjectReference reference = _members.StaticFields.GetObjectValue ("descriptorRegistry.Ljava/util/Map;");
				return JavaDictionary.FromJniHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// A temporary local reference to the managed value is stored into the field. It is
				// then deleted in finally, so it is released even if the store throws. The field
				// keeps its own reference to the map.
				IntPtr handle = JavaDictionary.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue ("descriptorRegistry.Ljava/util/Map;", new JniObjectReference (handle));
				} finally {
					JNIEnv.DeleteLocalRef (handle);
				}
			}
		}

		[Register ("log")]
		protected static Java.Util.Logging.Logger Log {
			get {
				JniObjectReference reference = _members.StaticFields.GetObjectValue ("log.Ljava/util/logging/Logger;");
				return GetObject<Java.Util.Logging.Logger> (reference.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Same pattern as the registry setter, for the logger field.
				IntPtr handle = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.StaticFields.SetValue ("log.Ljava/util/logging/Logger;", new JniObjectReference (handle));
				} finally {
					JNIEnv.DeleteLocalRef (handle);
				}
			}
		}

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected ObjectDescriptorFactory (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe ObjectDescriptorFactory ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";

			// A handle that is already set means the Java object exists, so a second one is not
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() means a managed subclass gets an instance of its own Java class
			// rather than the factory's.
			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
			// The handle is attached before FinishCreateInstance runs the Java constructor, so any
			// callback made during construction can find this object.
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		[Register ("createFrom", "(ILjava/nio/ByteBuffer;)Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor;", "")]
		public static unsafe BaseDescriptor CreateFrom (int objectTypeIndication, Java.Nio.ByteBuffer bb)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (objectTypeIndication);
				// A null buffer becomes a null JNI reference; what Java does with it is up to
				// createFrom.
				args [1] = new JniArgumentValue (bb == null ? IntPtr.Zero : bb.Handle);
				JniObjectReference result = _members.StaticMethods.InvokeObjectMethod ("createFrom.(ILjava/nio/ByteBuffer;)Lcom/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor;", args);
				// The wrapper takes over the returned local reference and frees it.
				return GetObject<BaseDescriptor> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Holds the buffer wrapper alive until Java has finished with its handle.
				GC.KeepAlive (bb);
			}
		}
	}
}
