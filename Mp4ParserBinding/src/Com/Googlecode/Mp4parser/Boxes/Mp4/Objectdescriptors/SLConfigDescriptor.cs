/*
 * Wraps the Java SL config descriptor: an integer Predefined property, parsing from a byte buffer
 * and serialization, all done by the Java class. Managed calls go to Java through the peer table's
 * virtual invoke methods. Java calls on managed subclasses come back through cached delegates to
 * the n_ callbacks. For example, if Java calls setPredefined(2) on such an object,
 * GetSetPredefined_IHandler supplies the delegate. n_SetPredefined_I then finds the managed object
 * and assigns 2 through the property, so a managed setter override sees the value. Each callback
 * delegate is built on first request and then cached.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors {
	[Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/SLConfigDescriptor", DoNotGenerateAcw = true)]
	public class SLConfigDescriptor : Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/SLConfigDescriptor", typeof (SLConfigDescriptor));

		/// <summary>
		/// One cached callback per overridable Java method; each stays null until its Get...Handler
		/// is first called.
		/// </summary>
		static Delegate cb_getPredefined;
		static Delegate cb_setPredefined_I;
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
		/// Wraps an existing Java object; transfer decides whether this wrapper owns the reference.
		/// </summary>
		protected SLConfigDescriptor (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{ }

		[Register (".ctor", "()V", "")]
		public unsafe SLConfigDescriptor()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";

			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() creates the Java class matching the actual managed type, so
			// subclasses get their own Java object.
			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), null);
			// The handle is set before the Java constructor finishes, so callbacks during
			// construction reach this object.
			SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (signature, this, null);
		}

		/// <summary>
		/// The getter's Register attribute names this method; the runtime calls it to obtain the
		/// delegate for a managed getter override.
		/// </summary>
		static Delegate GetGetPredefinedHandler ()
		{
			if (cb_getPredefined == null)
				cb_getPredefined = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPredefined));
			return cb_getPredefined;
		}

		static int n_GetPredefined (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the Java caller keeps ownership of its this-reference.
			var self = GetObject<SLConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Predefined;
		}

		/// <summary>
		/// Named on the setter's Register attribute, separately from the getter, so each accessor
		/// has its own callback.
		/// </summary>
		static Delegate GetSetPredefined_IHandler ()
		{
			if (cb_setPredefined_I == null)
				cb_setPredefined_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetPredefined_I));
			return cb_setPredefined_I;
		}

		static void n_SetPredefined_I (IntPtr jnienv, IntPtr native__this, int predefined)
		{
			var self = GetObject<SLConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigning through the virtual property lets a managed setter override receive the
			// value Java passed.
			self.Predefined = predefined;
		}

		public virtual unsafe int Predefined {
			[Register ("getPredefined", "()I", "GetGetPredefinedHandler")]
			get {
				// Calls virtually when the object is exactly this class. For a managed subclass,
				// it calls the Java getter directly, so a base call from an override cannot
				// recurse.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getPredefined.()I", this, null);
			}
			[Register ("setPredefined", "(I)V", "GetSetPredefined_IHandler")]
			set {
				// The int goes to Java as a single JNI argument; no range check is made on the
				// managed side.
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setPredefined.(I)V", this, args);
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
			var self = GetObject<SLConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java caller owns the buffer reference, so it is wrapped without being taken
			// over.
			var bb = GetObject<Java.Nio.ByteBuffer> (native_bb, JniHandleOwnership.DoNotTransfer);
			self.ParseDetail (bb);
		}

		[Register ("parseDetail", "(Ljava/nio/ByteBuffer;)V", "GetParseDetail_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void ParseDetail (Java.Nio.ByteBuffer bb)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (bb == null ? IntPtr.Zero : bb.Handle);
				// Same dispatch rule as the property accessors: virtual for this class, the Java
				// implementation itself for a managed subclass.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("parseDetail.(Ljava/nio/ByteBuffer;)V", this, args);
			} finally {
				// Keeps the buffer alive until the Java call has returned.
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
			var self = GetObject<SLConfigDescriptor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result to a local reference for Java to receive.
			return JNIEnv.ToLocalJniHandle (self.Serialize ());
		}

		[Register ("serialize", "()Ljava/nio/ByteBuffer;", "GetSerializeHandler")]
		public override unsafe Java.Nio.ByteBuffer Serialize ()
		{
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod ("serialize.()Ljava/nio/ByteBuffer;", this, null);
			// The returned local reference passes to the wrapper, which frees it.
			return GetObject<Java.Nio.ByteBuffer> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
