/*
 * Wraps a Java box type that has a 64-bit MfraSize so that .NET code can call its Java methods and
 * Java can call overrides written in .NET. Each bound member works in both directions. The managed
 * property or method invokes the Java virtual method by its JNI name and signature through
 * _members. A static n_ function, reached through a cached delegate named in the Register
 * attribute, maps the Java this pointer back to the managed peer and calls the managed member.
 * That is how managed overrides of ContentSize, MfraSize, _parseDetails or GetContent take effect
 * when Java calls those methods.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Fragment;

[Register ("com/coremedia/iso/boxes/fragment/MovieFragmentRandomAccessOffsetBox", DoNotGenerateAcw=true)]
public class MovieFragmentRandomAccessOffsetBox : Com.Googlecode.Mp4parser.AbstractFullBox {
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	public override Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	protected MovieFragmentRandomAccessOffsetBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/coremedia/iso/boxes/fragment/MovieFragmentRandomAccessOffsetBox", typeof (MovieFragmentRandomAccessOffsetBox));

	[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
	public unsafe MovieFragmentRandomAccessOffsetBox ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		try {
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Holds the delegate for Java-to-managed calls of getContentSize; it stays null until
	/// GetGetContentSizeHandler first runs.
	/// </summary>
	static Delegate? cb_getContentSize;
#pragma warning restore 0169

	static Delegate GetGetContentSizeHandler ()
	{
		// Builds the wrapper delegate on first request and returns the same one afterwards.
		if (cb_getContentSize == null)
			cb_getContentSize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetContentSize));
		return cb_getContentSize;
	}

	static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer leaves the JNI reference with the caller, and GetObject finds or creates
		// the managed peer for that Java object.
		var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentRandomAccessOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Reading the virtual property dispatches to any managed override of ContentSize.
		return __this.ContentSize;
	}

	protected override unsafe long ContentSize {
		[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
		get {
			try {
				// The key joins the Java method name with its JNI signature, where ()J means no
				// arguments and a long result, read here as Int64.
				long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
				return __ret;
			} finally {
			}
		}
	}

#pragma warning disable 0169
	static Delegate? cb_getMfraSize;
#pragma warning restore 0169

	static Delegate GetGetMfraSizeHandler ()
	{
		if (cb_getMfraSize == null)
			cb_getMfraSize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetMfraSize));
		return cb_getMfraSize;
	}

	static long n_GetMfraSize (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentRandomAccessOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.MfraSize;
	}

#pragma warning disable 0169
	static Delegate? cb_setMfraSize_J;
#pragma warning restore 0169

	static Delegate GetSetMfraSize_JHandler ()
	{
		if (cb_setMfraSize_J == null)
			cb_setMfraSize_J = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPJ_V (n_SetMfraSize_J));
		return cb_setMfraSize_J;
	}

	static void n_SetMfraSize_J (IntPtr jnienv, IntPtr native__this, long mfraSize)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentRandomAccessOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Assigning through the virtual property lets a managed override of the setter receive the
		// value Java passed.
		__this.MfraSize = mfraSize;
	}

	/// <summary>
	/// The getter and setter map to separate Java methods, getMfraSize and setMfraSize, and each
	/// has its own cached callback for calls coming from Java.
	/// </summary>
	public virtual unsafe long MfraSize {
		[Register ("getMfraSize", "()J", "GetGetMfraSizeHandler")]
		get {
			try {
				long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getMfraSize.()J", this, null);
				return __ret;
			} finally {
			}
		}

		[Register ("setMfraSize", "(J)V", "GetSetMfraSize_JHandler")]
		set {
			try {
				// A single stack slot carries the one long argument required by the (J)V signature
				// and is released when the call returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMfraSize.(J)V", this, __args);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	static Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning restore 0169

	static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
	{
		if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
			cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n__parseDetails_Ljava_nio_ByteBuffer_));
		return cb__parseDetails_Ljava_nio_ByteBuffer_;
	}

	static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentRandomAccessOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The ByteBuffer from Java is wrapped as a managed peer without taking over its JNI
		// reference.
		var content = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
		__this._parseDetails (content);
	}

	[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
	protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null buffer is passed to Java as a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((Java.Lang.Object) content).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
		} finally {
			// KeepAlive keeps content from being collected or finalized while Java may still use
			// its handle during the call.
			global::System.GC.KeepAlive (content);
		}
	}

#pragma warning disable 0169
	static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning restore 0169

	static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
	{
		if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
			cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_GetContent_Ljava_nio_ByteBuffer_));
		return cb_getContent_Ljava_nio_ByteBuffer_;
	}

	static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
	{
		var __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.Fragment.MovieFragmentRandomAccessOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		var byteBuffer = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
		__this.GetContent (byteBuffer);
	}

	/// <summary>
	/// Forwards byteBuffer to Java's getContent, with the same null-to-zero-handle conversion and
	/// KeepAlive step as _parseDetails.
	/// </summary>
	[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
	protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null byteBuffer becomes a zero handle, so Java receives null.
			__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((Java.Lang.Object) byteBuffer).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
		} finally {
			// Keeps byteBuffer reachable until the Java call has finished with its handle.
			global::System.GC.KeepAlive (byteBuffer);
		}
	}
}
