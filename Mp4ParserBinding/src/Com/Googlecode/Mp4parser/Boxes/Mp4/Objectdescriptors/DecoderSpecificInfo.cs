/*
 * Managed wrapper for a Java decoder-specific-info descriptor object, with calls crossing between
 * .NET and Java through JNI. Each Java method has a public override that calls the Java method by
 * name and JNI signature on this object's handle. Each also has a static callback and a lazily
 * cached delegate, named in its Register attribute, through which Java reaches the managed
 * override. All calls go through the shared _members table, which must be initialised before any
 * of them run.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='DecoderSpecificInfo']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderSpecificInfo", DoNotGenerateAcw=true)]
	public class DecoderSpecificInfo : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor {
		/// <summary>
		/// Hides the base class's class_ref so that code in this class gets the JNI handle of this
		/// Java class, not the parent's.
		/// </summary>
		internal new static IntPtr class_ref {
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

		protected DecoderSpecificInfo (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='DecoderSpecificInfo']/constructor[@name='DecoderSpecificInfo' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DecoderSpecificInfo () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the base constructor already bound this object to an
			// existing Java instance, so creating a second Java object would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;

				// Passing this instance's runtime type lets the created Java object match a
				// managed subclass, not only this class.
				o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The handle must be set before FinishCreateInstance so the Java constructor runs
				// against this wrapper; TransferLocalRef gives the local reference to the wrapper.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Filled on the first request by GetParseDetail_Ljava_nio_ByteBuffer_Handler and reused
		/// afterwards, so the wrapper delegate is built only once.
		/// </summary>
		static Delegate cb_parseDetail_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetParseDetail_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parseDetail_Ljava_nio_ByteBuffer_ == null)
				cb_parseDetail_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ParseDetail_Ljava_nio_ByteBuffer_);
			return cb_parseDetail_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Entered from Java. Both references belong to the calling JNI frame, so they are wrapped
		/// with DoNotTransfer and not released here.
		/// </summary>
		static void n_ParseDetail_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderSpecificInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var bb = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_bb, JniHandleOwnership.DoNotTransfer);
			__this.ParseDetail (bb);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='DecoderSpecificInfo']/method[@name='parseDetail' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("parseDetail", "(Ljava/nio/ByteBuffer;)V", "GetParseDetail_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void ParseDetail (global::Java.Nio.ByteBuffer? bb)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is passed to Java as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (bb == null ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
				// Virtual dispatch lets an override on the Java side run instead of the base
				// parseDetail.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("parseDetail.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the buffer wrapper alive until the Java call returns, so its handle stays
				// valid during the call.
				GC.KeepAlive (bb);
			}
		}

		static Delegate cb_serialize;
#pragma warning disable 0169
		static Delegate GetSerializeHandler ()
		{
			if (cb_serialize == null)
				cb_serialize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Serialize);
			return cb_serialize;
		}

		static IntPtr n_Serialize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderSpecificInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is turned into a new local reference, which the JNI caller
			// receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.Serialize ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='DecoderSpecificInfo']/method[@name='serialize' and count(parameter)=0]"
		[global::Android.Runtime.Register ("serialize", "()Ljava/nio/ByteBuffer;", "GetSerializeHandler")]
		public override unsafe global::Java.Nio.ByteBuffer? Serialize ()
		{
			try {
				var __id = _members.InstanceMethods.InvokeVirtualObjectMethod ("serialize.()Ljava/nio/ByteBuffer;", this, null);
				// The wrapper takes ownership of the returned local reference; a zero handle gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__id.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_setData_arrayB;
#pragma warning disable 0169
		static Delegate GetSetData_arrayBHandler ()
		{
			if (cb_setData_arrayB == null)
				cb_setData_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetData_arrayB);
			return cb_setData_arrayB;
		}

		static void n_SetData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_bytes)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderSpecificInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new managed array, so SetData works on a copy.
			byte[]? bytes = (byte[]?) JNIEnv.GetArray (native_bytes, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetData (bytes);
			// Writes any changes SetData made back into the Java array, so the Java caller sees
			// them.
			if (bytes != null)
				JNIEnv.CopyArray (bytes, native_bytes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.objectdescriptors']/class[@name='DecoderSpecificInfo']/method[@name='setData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[global::Android.Runtime.Register ("setData", "([B)V", "GetSetData_arrayBHandler")]
		public virtual unsafe void SetData (byte[]? bytes)
		{
			// Copies the managed bytes into a new Java array; a null array gives a zero handle.
			IntPtr native_bytes = JNIEnv.NewArray (bytes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_bytes);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setData.([B)V", this, __args);
			} finally {
				// After the call, Java-side changes are copied back into the caller's array. The
				// local array reference exists only when bytes was non-null, so it is deleted only
				// in that case.
				if (bytes != null) {
					JNIEnv.CopyArray (native_bytes, bytes);
					JNIEnv.DeleteLocalRef (native_bytes);
				}
				GC.KeepAlive (bytes);
			}
		}


		/// <summary>
		/// Binds the JNI class name to this managed type. Every constructor, method call and handle
		/// lookup above goes through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderSpecificInfo", typeof (DecoderSpecificInfo));
	}
}
