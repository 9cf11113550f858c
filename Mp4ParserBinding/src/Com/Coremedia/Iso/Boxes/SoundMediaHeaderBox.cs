/*
 * Wraps a Java media header box class through JNI, using the same forwarding pattern as its base.
 * Balance is read-only and comes from Java as a float. ContentSize, _parseDetails and GetContent
 * forward to the matching Java methods. Each of those members can also be reached from Java
 * through an n_ callback whose delegate is cached in a cb_ field, and all calls share the static
 * _members table for this class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {
	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper is emitted, because the named Java class already
	/// exists.
	/// </summary>
	[Register ("com/coremedia/iso/boxes/SoundMediaHeaderBox", DoNotGenerateAcw = true)]
	public class SoundMediaHeaderBox : AbstractMediaHeaderBox {
		/// <summary>
		/// This is the per-class JNI lookup table. It is separate from the base class's table, so
		/// method IDs resolve against this Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/SoundMediaHeaderBox", typeof (SoundMediaHeaderBox));

		/// <summary>
		/// Each field is null until its handler getter first builds the delegate, and is reused
		/// after that.
		/// </summary>
		static Delegate cb_getBalance;
		static Delegate cb_getContentSize;
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected SoundMediaHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe SoundMediaHeaderBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string id = "()V";
			// If a Java peer is already bound, creation is skipped. Otherwise the no-argument Java
			// constructor runs, and SetHandle takes over the new local reference between the start
			// and finish steps.
			if (Handle != IntPtr.Zero)
				return;
			var reference = _members.InstanceMethods.StartCreateInstance (id, GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (id, this, null);
		}

		/// <summary>
		/// The Register attribute on Balance names this getter. It creates the float-returning
		/// callback delegate once and caches it.
		/// </summary>
		static Delegate GetGetBalanceHandler ()
		{
			if (cb_getBalance == null)
				cb_getBalance = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_F (n_GetBalance));
			return cb_getBalance;
		}

		/// <summary>
		/// Resolves the managed wrapper for Java's this pointer without taking ownership, then
		/// returns Balance so that a managed override is used.
		/// </summary>
		static float n_GetBalance (IntPtr jnienv, IntPtr native__this)
		{
			var box = Java.Lang.Object.GetObject<SoundMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return box.Balance;
		}

		public virtual unsafe float Balance {
			[Register ("getBalance", "()F", "GetGetBalanceHandler")]
			get {
				// getBalance has signature ()F, so the value is read with the single-precision
				// call.
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getBalance.()F", this, null);
			}
		}

		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetContentSize));
			return cb_getContentSize;
		}

		/// <summary>
		/// Java asks for the content size through here, and it is answered by the managed
		/// ContentSize property.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var box = Java.Lang.Object.GetObject<SoundMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return box.ContentSize;
		}

		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
			}
		}

		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n__parseDetails_Ljava_nio_ByteBuffer_));
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// The Java buffer is wrapped without taking ownership, because the reference belongs to
		/// the calling JNI frame.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var box = Java.Lang.Object.GetObject<SoundMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var content = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			box._parseDetails (content);
		}

		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (Java.Nio.ByteBuffer content)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// A null buffer is passed as IntPtr.Zero, which Java receives as null.
				args [0] = new JniArgumentValue (content == null ? IntPtr.Zero : content.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, args);
			} finally {
				// KeepAlive keeps the buffer wrapper alive until the Java parse call has finished
				// using its handle.
				GC.KeepAlive (content);
			}
		}

		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_GetContent_Ljava_nio_ByteBuffer_));
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// This callback routes Java's getContent back to the managed GetContent, with the buffer
		/// wrapped without ownership.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var box = Java.Lang.Object.GetObject<SoundMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var byteBuffer = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			box.GetContent (byteBuffer);
		}

		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (Java.Nio.ByteBuffer byteBuffer)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (byteBuffer == null ? IntPtr.Zero : byteBuffer.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, args);
			} finally {
				// KeepAlive holds the buffer reachable until Java has finished writing into it.
				GC.KeepAlive (byteBuffer);
			}
		}
	}
}
