/*
 * Wraps the Java profile-level-indication descriptor; the Java class computes the content size,
 * parses from a byte buffer and serializes. Calls run in two directions. Managed callers reach
 * Java through the virtual invoke methods on the peer table. When Java calls one of these methods
 * on an object of a managed subclass, the handler named in the Register attribute supplies a
 * delegate to an n_ callback. That callback looks up the managed object and runs its override. The
 * static delegate fields cache those callbacks after first use.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors
{
    [Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/ProfileLevelIndicationDescriptor", DoNotGenerateAcw = true)]
    public class ProfileLevelIndicationDescriptor : Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor
    {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/ProfileLevelIndicationDescriptor", typeof (ProfileLevelIndicationDescriptor));

		/// <summary>
		/// Null until Java first asks for this callback, then reused for later requests.
		/// </summary>
		static Delegate cb_getContentSize;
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
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected ProfileLevelIndicationDescriptor (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{ }

		[Register (".ctor", "()V", "")]
		public unsafe ProfileLevelIndicationDescriptor()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";

			if (Handle != IntPtr.Zero)
				return;

			// Creates the Java object for this type or a managed subclass, attaching the handle
			// before the Java constructor runs.
			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		/// <summary>
		/// Named in the Register attribute on ContentSize; the runtime calls it by that name when
		/// it wires a managed override to the Java method.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetContentSize));
			return cb_getContentSize;
		}

		static int n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this-reference still belongs to the Java caller and must
			// not be freed here.
			var self = GetObject<ProfileLevelIndicationDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so a managed override runs if one exists.
			return self.ContentSize;
		}

		public virtual unsafe int ContentSize {
			[Register ("getContentSize", "()I", "GetGetContentSizeHandler")]
			get {
				// When the object's type is this class, Java dispatches virtually. For a managed
				// subclass, the call goes to the Java implementation directly instead, so a base
				// call from an override does not loop back through the callback.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getContentSize.()I", this, null);
			}
		}

		static Delegate GetParseDetail_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parseDetail_Ljava_nio_ByteBuffer_ == null)
				cb_parseDetail_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ParseDetail_Ljava_nio_ByteBuffer_));
			return cb_parseDetail_Ljava_nio_ByteBuffer_;
		}

		static void n_ParseDetail_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
		{
			var self = GetObject<ProfileLevelIndicationDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The buffer reference also belongs to the Java caller, so it is only wrapped, not
			// taken over.
			var bb = GetObject<Java.Nio.ByteBuffer> (native_bb, JniHandleOwnership.DoNotTransfer);
			self.ParseDetail (bb);
		}

		[Register ("parseDetail", "(Ljava/nio/ByteBuffer;)V", "GetParseDetail_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void ParseDetail (Java.Nio.ByteBuffer bb)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (bb == null ? IntPtr.Zero : bb.Handle);
				// Uses the same dispatch rule as ContentSize: virtual for this class, direct to
				// the Java implementation for a managed subclass.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("parseDetail.(Ljava/nio/ByteBuffer;)V", this, args);
			} finally {
				// Keeps the buffer wrapper alive until Java has used its handle.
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
			var self = GetObject<ProfileLevelIndicationDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new local reference, which Java receives as the
			// return value.
			return JNIEnv.ToLocalJniHandle (self.Serialize ());
		}

		[Register ("serialize", "()Ljava/nio/ByteBuffer;", "GetSerializeHandler")]
		public override unsafe Java.Nio.ByteBuffer Serialize ()
		{
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("serialize.()Ljava/nio/ByteBuffer;", this, null);
			// Takes over the local reference Java returned; the wrapper frees it later.
			return GetObject<Java.Nio.ByteBuffer> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
