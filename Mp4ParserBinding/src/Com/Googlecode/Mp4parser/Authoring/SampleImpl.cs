/*
 * Binds the Java class com/googlecode/mp4parser/authoring/SampleImpl to a managed type that
 * implements ISample, so that .NET code can build and use its instances. Managed calls to Size,
 * AsByteBuffer, EnsureData and WriteTo are sent to the Java methods by name and JNI signature
 * through the shared _members table. Calls that start on the Java side come back through the
 * static n_ callbacks, which find the managed peer and run its virtual member, so managed
 * overrides take effect. Each constructor builds the Java object first and then attaches its
 * handle to this wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring {
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/SampleImpl", DoNotGenerateAcw=true)]
	public class SampleImpl : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.ISample {
		/// <summary>
		/// Holds the cached callback delegate, built at most once by GetGetSizeHandler, which the
		/// Register attribute on Size names as its connector.
		/// </summary>
		static Delegate cb_getSize;
#pragma warning disable 0169
		static Delegate GetGetSizeHandler ()
		{
			// Builds the delegate lazily on first request, then returns the same instance on every
			// later call.
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSize);
			return cb_getSize;
		}
		static long n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of the incoming JNI reference with the Java caller,
			// so the wrapper lookup does not release it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.SampleImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size;
		}
#pragma warning restore 0169

		static Delegate cb_asByteBuffer;
#pragma warning disable 0169
		static Delegate GetAsByteBufferHandler ()
		{
			if (cb_asByteBuffer == null)
				cb_asByteBuffer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_AsByteBuffer);
			return cb_asByteBuffer;
		}
		static IntPtr n_AsByteBuffer (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.SampleImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a new local JNI reference for Java to use as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.AsByteBuffer ());
		}
#pragma warning restore 0169

		static Delegate cb_ensureData;
#pragma warning disable 0169
		static Delegate GetEnsureDataHandler ()
		{
			if (cb_ensureData == null)
				cb_ensureData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EnsureData);
			return cb_ensureData;
		}
		static void n_EnsureData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.SampleImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual member, so a managed subclass override runs when Java invokes
			// ensureData.
			__this.EnsureData ();
		}
#pragma warning restore 0169

		static Delegate cb_writeTo_Ljava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
		static Delegate GetWriteTo_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_writeTo_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_writeTo_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteTo_Ljava_nio_channels_WritableByteChannel_);
			return cb_writeTo_Ljava_nio_channels_WritableByteChannel_;
		}
		static void n_WriteTo_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_channel)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.SampleImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The channel reference is borrowed from Java in the same way as the instance
			// reference, so ownership stays with the caller.
			var channel = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_channel, JniHandleOwnership.DoNotTransfer);
			__this.WriteTo (channel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps JNI method names and signatures to Java method IDs for this class. The managed type
		/// is given so that it can be matched with the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/SampleImpl", typeof (SampleImpl));

		internal static new IntPtr class_ref {
			get {
				// Returns the JNI handle of the Java class that _members resolved.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps an existing Java object, where transfer says whether this wrapper takes over the
		/// given reference.
		/// </summary>
		protected SampleImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(Ljava/nio/ByteBuffer;)V", "")]
		public unsafe SampleImpl (global::Java.Nio.ByteBuffer buf)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Leaves the constructor without creating a second Java object if a handle is already
			// attached.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is passed to Java as a null reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue (buf == null ? IntPtr.Zero : ((global::Java.Lang.Object) buf).Handle);
				// GetType() is passed so that a managed subclass gets an instance of its own Java
				// type rather than the base class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/nio/ByteBuffer;)V", GetType (), __args);
				// Takes ownership of the new local reference before the Java constructor body runs
				// in FinishCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps buf reachable until the Java call is done, so its handle stays valid for
				// that whole time.
				GC.KeepAlive (buf);
			}
		}

		[global::Android.Runtime.Register (".ctor", "([Ljava/nio/ByteBuffer;)V", "")]
		public unsafe SampleImpl (global::Java.Nio.ByteBuffer[] data)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed array into a new Java array, because JNI needs a Java array
			// reference as the argument.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_data);
				var __r = _members.InstanceMethods.StartCreateInstance ("([Ljava/nio/ByteBuffer;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				if (data != null) {
					// Copies back any elements Java changed in the array, then frees the local
					// array reference. Both steps are skipped when data is null.
					JNIEnv.CopyArray (native_data, data);
					JNIEnv.DeleteLocalRef (native_data);
				}
				GC.KeepAlive (data);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(JJLcom/coremedia/iso/boxes/Container;)V", "")]
		public unsafe SampleImpl (long offset, long sampleSize, global::Com.Coremedia.Iso.Boxes.IContainer parent)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The three slots follow the Java signature (JJL...): offset, then sampleSize,
				// then the container handle, or zero for null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (offset);
				__args [1] = new JniArgumentValue (sampleSize);
				__args [2] = new JniArgumentValue (parent == null ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(JJLcom/coremedia/iso/boxes/Container;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JJLcom/coremedia/iso/boxes/Container;)V", this, __args);
			} finally {
				GC.KeepAlive (parent);
			}
		}

		[global::Android.Runtime.Register (".ctor", "(JJLjava/nio/ByteBuffer;)V", "")]
		public unsafe SampleImpl (long offset, long sampleSize, global::Java.Nio.ByteBuffer data)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Same order as the container overload, but the third argument is a ByteBuffer
				// handle, or zero for null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (offset);
				__args [1] = new JniArgumentValue (sampleSize);
				__args [2] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(JJLjava/nio/ByteBuffer;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(JJLjava/nio/ByteBuffer;)V", this, __args);
			} finally {
				GC.KeepAlive (data);
			}
		}

		public virtual unsafe long Size {
			[global::Android.Runtime.Register ("getSize", "()J", "GetGetSizeHandler")]
			get {
				try {
					 // The key "getSize.()J" joins the method name and JNI signature. The call is
					 // virtual, so a Java-side override of getSize is used.
					 long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getSize.()J", this, null);
					return __ret;
				} finally {
				}
			}
		}

		[global::Android.Runtime.Register ("asByteBuffer", "()Ljava/nio/ByteBuffer;", "GetAsByteBufferHandler")]
		public virtual unsafe global::Java.Nio.ByteBuffer AsByteBuffer ()
		{
			try {
				// Calls asByteBuffer on the Java object and receives a local reference to the
				// result.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("asByteBuffer.()Ljava/nio/ByteBuffer;", this, null);
				// TransferLocalRef lets the returned wrapper take over that local reference, so it
				// is not leaked.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("ensureData", "()V", "GetEnsureDataHandler")]
		protected virtual unsafe void EnsureData ()
		{
			try {
				// Protected in managed code. Runs the Java ensureData, which takes no arguments
				// and returns nothing.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("ensureData.()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("writeTo", "(Ljava/nio/channels/WritableByteChannel;)V", "GetWriteTo_Ljava_nio_channels_WritableByteChannel_Handler")]
		public virtual unsafe void WriteTo (global::Java.Nio.Channels.IWritableByteChannel channel)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null channel is sent as a null Java reference, and Java decides how to handle
				// it.
				__args [0] = new JniArgumentValue (channel == null ? IntPtr.Zero : ((global::Java.Lang.Object) channel).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeTo.(Ljava/nio/channels/WritableByteChannel;)V", this, __args);
			} finally {
				// Keeps the channel wrapper reachable until writeTo returns, so its handle is not
				// freed mid-call.
				GC.KeepAlive (channel);
			}
		}

	}
}
