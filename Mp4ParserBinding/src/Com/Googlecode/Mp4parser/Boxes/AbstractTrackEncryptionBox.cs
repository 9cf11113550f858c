/*
 * Exposes a Java MP4 track encryption box class to C# through JNI, as an abstract managed peer of
 * a Java object. Calls from C# go through the shared _members table, which finds each Java method
 * by its name and JNI signature and invokes it virtually on the peer. Calls from Java run the
 * other way: each Register attribute names a Get…Handler method, which lazily builds and caches a
 * delegate to a static n_ callback. That callback looks up the managed peer and forwards to the
 * property or method, so overrides in C# subclasses are reached. AbstractTrackEncryptionBoxInvoker
 * is a concrete type the runtime can use to wrap Java references to this abstract class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes;

/// <summary>
/// DoNotGenerateAcw=true means no Android callable wrapper is generated for this type; it binds to
/// the existing Java class named in the attribute.
/// </summary>
[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/AbstractTrackEncryptionBox", DoNotGenerateAcw=true)]
public abstract class AbstractTrackEncryptionBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
{

	/// <summary>
	/// Returns the static _members so that base-class binding code resolves methods against this
	/// Java class rather than the parent's.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Together with ThresholdType, lets the binding runtime compare the instance's actual type
	/// with this bound type when deciding how to dispatch.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Hides the base class_ref with `new`, so code in this type gets this Java class's handle
	/// rather than the parent's.
	/// </summary>
	internal new static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Wraps an existing Java object; transfer tells the wrapper whether it takes over the given
	/// JNI reference or leaves it with the caller.
	/// </summary>
	protected AbstractTrackEncryptionBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
	protected unsafe AbstractTrackEncryptionBox (string type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The JNI constructor signature: one java.lang.String argument, void return.
		const string __id = "(Ljava/lang/String;)V";

		// A handle may already be set, for example when the Java side created the object first and
		// the managed peer is being activated for it. Returning here avoids creating a second Java
		// instance.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		// The Java string is a local reference owned here, so the finally block deletes it whether
		// or not construction throws.
		IntPtr native_type = JNIEnv.NewString (type);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_type);
			// Passing GetType() rather than this class lets a managed subclass create an instance
			// of its own Java wrapper type.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			// The handle is attached before FinishCreateInstance runs the Java constructor, so the
			// managed peer is already bound if that constructor calls back into overridden
			// members.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_type);
		}
	}

	/// <summary>
	/// Cached delegate for the Java-to-managed getContentSize callback, created on first request
	/// and reused after that.
	/// </summary>
	static Delegate cb_getContentSize;
#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute on ContentSize; it is called when native methods are
	/// registered so Java's getContentSize can reach a managed override.
	/// </summary>
	static Delegate GetGetContentSizeHandler ()
	{
		if (cb_getContentSize == null)
			cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
		return cb_getContentSize;
	}

	/// <summary>
	/// Finds the existing managed peer for the Java `this` without taking ownership of the
	/// reference, then reads ContentSize, which dispatches to the most-derived override.
	/// </summary>
	static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.ContentSize;
	}
#pragma warning restore 0169

	/// <summary>
	/// Calls Java getContentSize with signature ()J, so the 64-bit result is returned unchanged as
	/// a long. The try/finally has no cleanup because no reference-type arguments are passed.
	/// </summary>
	protected override unsafe long ContentSize {
		[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
		get {
			const string __id = "getContentSize.()J";
			try {
				long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

	static Delegate cb_getDefaultAlgorithmId;
#pragma warning disable 0169
	static Delegate GetGetDefaultAlgorithmIdHandler ()
	{
		if (cb_getDefaultAlgorithmId == null)
			cb_getDefaultAlgorithmId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDefaultAlgorithmId);
		return cb_getDefaultAlgorithmId;
	}

	/// <summary>
	/// Java-to-managed callback for getDefaultAlgorithmId; the int result goes back to Java as a
	/// JNI int.
	/// </summary>
	static int n_GetDefaultAlgorithmId (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.DefaultAlgorithmId;
	}
#pragma warning restore 0169

	static Delegate cb_setDefaultAlgorithmId_I;
#pragma warning disable 0169
	static Delegate GetSetDefaultAlgorithmId_IHandler ()
	{
		if (cb_setDefaultAlgorithmId_I == null)
			cb_setDefaultAlgorithmId_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDefaultAlgorithmId_I);
		return cb_setDefaultAlgorithmId_I;
	}

	/// <summary>
	/// Java-to-managed callback for setDefaultAlgorithmId; it assigns the int received from Java to
	/// the managed property.
	/// </summary>
	static void n_SetDefaultAlgorithmId_I (IntPtr jnienv, IntPtr native__this, int defaultAlgorithmId)
	{
		global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.DefaultAlgorithmId = defaultAlgorithmId;
	}
#pragma warning restore 0169

	public virtual unsafe int DefaultAlgorithmId {
		[global::Android.Runtime.Register ("getDefaultAlgorithmId", "()I", "GetGetDefaultAlgorithmIdHandler")]
		get {
			const string __id = "getDefaultAlgorithmId.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setDefaultAlgorithmId", "(I)V", "GetSetDefaultAlgorithmId_IHandler")]
		set {
			const string __id = "setDefaultAlgorithmId.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int goes by value in a one-slot stack array, so there is no reference to
				// free afterwards.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}

	static Delegate cb_getDefaultIvSize;
#pragma warning disable 0169
	static Delegate GetGetDefaultIvSizeHandler ()
	{
		if (cb_getDefaultIvSize == null)
			cb_getDefaultIvSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDefaultIvSize);
		return cb_getDefaultIvSize;
	}

	static int n_GetDefaultIvSize (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.DefaultIvSize;
	}
#pragma warning restore 0169

	static Delegate cb_setDefaultIvSize_I;
#pragma warning disable 0169
	static Delegate GetSetDefaultIvSize_IHandler ()
	{
		if (cb_setDefaultIvSize_I == null)
			cb_setDefaultIvSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDefaultIvSize_I);
		return cb_setDefaultIvSize_I;
	}

	static void n_SetDefaultIvSize_I (IntPtr jnienv, IntPtr native__this, int defaultIvSize)
	{
		global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.DefaultIvSize = defaultIvSize;
	}
#pragma warning restore 0169

	/// <summary>
	/// Same pattern as DefaultAlgorithmId, bound to getDefaultIvSize and setDefaultIvSize.
	/// </summary>
	public virtual unsafe int DefaultIvSize {
		[global::Android.Runtime.Register ("getDefaultIvSize", "()I", "GetGetDefaultIvSizeHandler")]
		get {
			const string __id = "getDefaultIvSize.()I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setDefaultIvSize", "(I)V", "GetSetDefaultIvSize_IHandler")]
		set {
			const string __id = "setDefaultIvSize.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}

	static Delegate cb_getDefault_KID;
#pragma warning disable 0169
	static Delegate GetGetDefault_KIDHandler ()
	{
		if (cb_getDefault_KID == null)
			cb_getDefault_KID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefault_KID);
		return cb_getDefault_KID;
	}

	/// <summary>
	/// Turns the managed UUID into a new local JNI reference, which is returned to Java as the
	/// result of getDefault_KID.
	/// </summary>
	static IntPtr n_GetDefault_KID (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this.Default_KID);
	}
#pragma warning restore 0169

	static Delegate cb_setDefault_KID_Ljava_util_UUID_;
#pragma warning disable 0169
	static Delegate GetSetDefault_KID_Ljava_util_UUID_Handler ()
	{
		if (cb_setDefault_KID_Ljava_util_UUID_ == null)
			cb_setDefault_KID_Ljava_util_UUID_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetDefault_KID_Ljava_util_UUID_);
		return cb_setDefault_KID_Ljava_util_UUID_;
	}

	static void n_SetDefault_KID_Ljava_util_UUID_ (IntPtr jnienv, IntPtr native__this, IntPtr native_uuid)
	{
		global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The Java argument can be null. The `!` below only silences the nullable warning, so a
		// null UUID reaches the setter as null.
		global::Java.Util.UUID? uuid = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_uuid, JniHandleOwnership.DoNotTransfer);
		__this.Default_KID = uuid!;
	}
#pragma warning restore 0169

	/// <summary>
	/// Nullable because the Java getter may return null, and the setter forwards null as a Java
	/// null.
	/// </summary>
	public virtual unsafe global::Java.Util.UUID? Default_KID {
		[global::Android.Runtime.Register ("getDefault_KID", "()Ljava/util/UUID;", "GetGetDefault_KIDHandler")]
		get {
			const string __id = "getDefault_KID.()Ljava/util/UUID;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference returned by the call to the wrapper,
				// so it is not freed separately here.
				return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("setDefault_KID", "(Ljava/util/UUID;)V", "GetSetDefault_KID_Ljava_util_UUID_Handler")]
		set {
			const string __id = "setDefault_KID.(Ljava/util/UUID;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper alive until the Java call has returned, so it cannot
				// be collected and its handle released while Java is still using the UUID.
				global::System.GC.KeepAlive (value);
			}
		}
	}

	static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
	static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
	{
		if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
			cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
		return cb__parseDetails_Ljava_nio_ByteBuffer_;
	}

	/// <summary>
	/// Java-to-managed callback for _parseDetails. It looks up the peer and the ByteBuffer wrapper
	/// without taking ownership of either reference, then calls the managed override.
	/// </summary>
	static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
	{
		global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
		__this._parseDetails (content!);
	}
#pragma warning restore 0169

	/// <summary>
	/// Passes the buffer to Java _parseDetails; a null buffer is passed as Java null.
	/// </summary>
	[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
	protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
	{
		const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Keeps the buffer wrapper alive until the Java call has returned.
			global::System.GC.KeepAlive (content);
		}
	}

	static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
	static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
	{
		if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
			cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
		return cb_getContent_Ljava_nio_ByteBuffer_;
	}

	/// <summary>
	/// Java-to-managed callback for getContent; the buffer is wrapped without taking ownership,
	/// like the other callbacks.
	/// </summary>
	static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
	{
		global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
		__this.GetContent (byteBuffer!);
	}
#pragma warning restore 0169

	/// <summary>
	/// Despite its Get prefix, this returns nothing: it forwards the caller's ByteBuffer to Java
	/// getContent (Ljava/nio/ByteBuffer;)V and returns void.
	/// </summary>
	[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
	protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
	{
		const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (byteBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (byteBuffer);
		}
	}

	/// <summary>
	/// Binding table keyed by the JNI class name. The __id strings above are looked up in it, and
	/// every member of this class depends on it.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/AbstractTrackEncryptionBox", typeof (AbstractTrackEncryptionBox));
}
/// <summary>
/// A concrete subclass, so the runtime has a type it can instantiate when it wraps a Java reference
/// as this abstract class.
/// </summary>
[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/AbstractTrackEncryptionBox", DoNotGenerateAcw=true)]
internal class AbstractTrackEncryptionBoxInvoker : global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox {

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

	/// <summary>
	/// Only wraps an existing Java object; it never creates one, so construction goes straight to
	/// the base wrapping constructor.
	/// </summary>
	public AbstractTrackEncryptionBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	/// <summary>
	/// Separate table whose managed type is the invoker, so its ThresholdType reports the invoker
	/// rather than the abstract base.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/AbstractTrackEncryptionBox", typeof (AbstractTrackEncryptionBoxInvoker));
}
