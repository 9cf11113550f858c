/*
 * Wraps the Java unknown-descriptor class; parsing from a byte buffer and serializing back to one
 * are both done by the Java class. Managed calls go to Java through the peer table. Java calls on
 * a managed subclass come back through two cached callback delegates. Each callback looks up the
 * managed object and runs its ParseDetail or Serialize override.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors {
	[Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/UnknownDescriptor", DoNotGenerateAcw = true)]
	public class UnknownDescriptor : Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/UnknownDescriptor", typeof (UnknownDescriptor));

		/// <summary>
		/// Built on the first request from the matching Get...Handler, then reused.
		/// </summary>
		static Delegate cb_parseDetail_Ljava_nio_ByteBuffer_;
		static Delegate cb_serialize;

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

		/// <summary>
		/// Wraps an existing Java object, taking over its reference or not as transfer says.
		/// </summary>
		protected UnknownDescriptor (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{ }

		[Register (".ctor", "()V", "")]
		public unsafe UnknownDescriptor()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";

			if (Handle != IntPtr.Zero)
				return;

			// Java object creation follows the runtime type, so a managed subclass gets its own
			// Java class.
			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
			// The handle must be in place before FinishCreateInstance, so constructor callbacks
			// find this object.
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		/// <summary>
		/// The runtime calls this by the name given in ParseDetail's Register attribute, to wire a
		/// managed override to Java.
		/// </summary>
		static Delegate GetParseDetail_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parseDetail_Ljava_nio_ByteBuffer_ == null)
				cb_parseDetail_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ParseDetail_Ljava_nio_ByteBuffer_));
			return cb_parseDetail_Ljava_nio_ByteBuffer_;
		}

		static void n_ParseDetail_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
		{
			// Both references come from the Java caller, so they are looked up without taking
			// ownership.
			var self = GetObject<UnknownDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var bb = GetObject<Java.Nio.ByteBuffer> (native_bb, JniHandleOwnership.DoNotTransfer);
			self.ParseDetail (bb);
		}

		[Register ("parseDetail", "(Ljava/nio/ByteBuffer;)V", "GetParseDetail_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void ParseDetail (Java.Nio.ByteBuffer bb)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (bb == null ? IntPtr.Zero : bb.Handle);
				// Dispatches virtually for this exact class. For a managed subclass it calls the
				// Java implementation directly, so an override calling base does not loop.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("parseDetail.(Ljava/nio/ByteBuffer;)V", this, args);
			} finally {
				// Keeps the buffer wrapper alive until Java is done with its handle.
				GC.KeepAlive (bb);
			}
		}

		static Delegate GetSerializeHandler ()
		{
			if (cb_serialize == null)
				cb_serialize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Serialize));
			return cb_serialize;
		}

		static IntPtr n_Serialize (IntPtr jnienv, IntPtr native__this)
		{
			var self = GetObject<UnknownDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the override's result into a local reference that Java gets back.
			return JNIEnv.ToLocalJniHandle (self.Serialize ());
		}

		[Register ("serialize", "()Ljava/nio/ByteBuffer;", "GetSerializeHandler")]
		public override unsafe Java.Nio.ByteBuffer Serialize ()
		{
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("serialize.()Ljava/nio/ByteBuffer;", this, null);
			// The wrapper takes over the local reference Java returned.
			return GetObject<Java.Nio.ByteBuffer> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
