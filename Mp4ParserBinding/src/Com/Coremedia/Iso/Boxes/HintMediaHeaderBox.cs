/*
 * Exposes a Java hint media header box class to .NET. Each public property and protected override
 * forwards to the matching Java method, found in one shared JniPeerMembers table under a
 * "name.signature" key. Each member also has a static n_ callback, built on demand by the handler
 * method named in its Register attribute, so Java calls on an object whose managed type overrides
 * the member reach the managed code. One constructor adopts an existing Java reference; the other
 * creates a new Java object and attaches its handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
    /// <summary>
    /// <para>This is a HintMediaHeaderBox (<code>hmhd</code>) to be used with Hint Tracks.</para>
    /// </summary>
    [global::Android.Runtime.Register ("com/coremedia/iso/boxes/HintMediaHeaderBox", DoNotGenerateAcw=true)]
    public class HintMediaHeaderBox : global::Com.Coremedia.Iso.Boxes.AbstractMediaHeaderBox {

		/// <summary>
		/// Declared with new so that code in this class reads this class's JNI class handle rather
		/// than the one the base class exposes.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base invocation code this class's table, so method lookups resolve against
			// this Java class and not the parent's.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Gives the JNI class handle of this binding, paired with ThresholdType below, from
			// the same table used for every call.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the wrapper whether it now owns
		/// the reference it is given.
		/// </summary>
		protected HintMediaHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe HintMediaHeaderBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The JNI signature of the Java no-argument constructor; Start and Finish must both
			// receive this same key.
			const string __id = "()V";

			// A nonzero handle means a Java object is already attached to this instance, so
			// creating another would leave the first one unused.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass have an instance of its own Java class
				// created rather than this base class. The local reference that comes back is
				// adopted by SetHandle with TransferLocalRef before FinishCreateInstance completes
				// construction.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate, created on first request and reused for every later
		/// registration.
		/// </summary>
		static Delegate cb_getAvgBitrate;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on AvgBitrate, so the runtime can fetch the callback
		/// when Java dispatches getAvgBitrate into managed code.
		/// </summary>
		static Delegate GetGetAvgBitrateHandler ()
		{
			if (cb_getAvgBitrate == null)
				cb_getAvgBitrate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetAvgBitrate);
			return cb_getAvgBitrate;
		}

		/// <summary>
		/// Entry point from Java: finds the managed peer for native__this without taking ownership
		/// of the reference, then reads the virtual property so a subclass override supplies the
		/// 64-bit value.
		/// </summary>
		static long n_GetAvgBitrate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AvgBitrate;
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Int64 AvgBitrate {
			[Register ("getAvgBitrate", "()J", "GetGetAvgBitrateHandler")]
			get {
				const string __id = "getAvgBitrate.()J";
				try {
					// Calls Java getAvgBitrate and returns its long ("J") result unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getAvgPduSize;
#pragma warning disable 0169
		static Delegate GetGetAvgPduSizeHandler ()
		{
			if (cb_getAvgPduSize == null)
				cb_getAvgPduSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAvgPduSize);
			return cb_getAvgPduSize;
		}

		/// <summary>
		/// Same route as n_GetAvgBitrate, but the result is a 32-bit int to match the "I"
		/// signature.
		/// </summary>
		static int n_GetAvgPduSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AvgPduSize;
		}
#pragma warning restore 0169

		public virtual unsafe int AvgPduSize {
			[Register ("getAvgPduSize", "()I", "GetGetAvgPduSizeHandler")]
			get {
				const string __id = "getAvgPduSize.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the base class member; the getter still calls Java getContentSize by its own
		/// signature, so Java sees the same method whichever side invokes it.
		/// </summary>
		protected override unsafe global::System.Int64 ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getMaxBitrate;
#pragma warning disable 0169
		static Delegate GetGetMaxBitrateHandler ()
		{
			if (cb_getMaxBitrate == null)
				cb_getMaxBitrate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetMaxBitrate);
			return cb_getMaxBitrate;
		}

		static long n_GetMaxBitrate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxBitrate;
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Int64 MaxBitrate {
			[Register ("getMaxBitrate", "()J", "GetGetMaxBitrateHandler")]
			get {
				const string __id = "getMaxBitrate.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getMaxPduSize;
#pragma warning disable 0169
		static Delegate GetGetMaxPduSizeHandler ()
		{
			if (cb_getMaxPduSize == null)
				cb_getMaxPduSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxPduSize);
			return cb_getMaxPduSize;
		}

		static int n_GetMaxPduSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MaxPduSize;
		}
#pragma warning restore 0169

		public virtual unsafe int MaxPduSize {
			[Register ("getMaxPduSize", "()I", "GetGetMaxPduSizeHandler")]
			get {
				const string __id = "getMaxPduSize.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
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
		/// Both handles come from Java and stay owned by Java, hence DoNotTransfer; a null buffer
		/// reference reaches _parseDetails as null.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				// One stack slot for the single argument; a null content is sent as a zero handle,
				// which Java receives as null.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args[0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the content wrapper reachable until the Java call has returned, so its
				// handle cannot be released while Java is still using it.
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

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.HintMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The buffer wrapper is obtained without taking ownership, as for _parseDetails.
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Same marshalling as _parseDetails: a zero handle stands for a null buffer.
				__args[0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// The one table behind every member above, tying the Java class name to this managed type.
		/// Each "name.signature" key must match the Java declaration exactly, or the lookup fails
		/// when that member is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/HintMediaHeaderBox", typeof (HintMediaHeaderBox));
	}
}
