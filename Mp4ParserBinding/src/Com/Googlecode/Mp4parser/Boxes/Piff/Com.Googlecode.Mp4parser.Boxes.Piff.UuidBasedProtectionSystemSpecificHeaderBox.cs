/*
 * Exposes a Java box class to .NET by forwarding each member across JNI, and lets Java call back
 * into managed overrides. Managed-to-Java calls go through the shared _members table. It looks up
 * each Java method by name and JNI signature and invokes it virtually on this object's handle.
 * Java-to-managed calls work the other way: each Register attribute names a static Get...Handler
 * method, which lazily builds a delegate over an n_ function. That function turns the raw handles
 * into managed wrappers and then calls the matching managed member. The members covered are the
 * system ID and protection-specific header with their string forms, the content size, parsing from
 * and writing into a ByteBuffer, and the static USER_TYPE byte array.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Piff {
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/piff/UuidBasedProtectionSystemSpecificHeaderBox", DoNotGenerateAcw=true)]
	public partial class UuidBasedProtectionSystemSpecificHeaderBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Cached callback delegates, one per overridable Java method. Each starts null and is
		/// filled by its handler getter on first request. Later requests get the same delegate
		/// back.
		/// </summary>
		static Delegate cb_getContentSize;
		static Delegate cb_getProtectionSpecificHeader;
		static Delegate cb_setProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_;
		static Delegate cb_getProtectionSpecificHeaderString;
		static Delegate cb_getSystemId;
		static Delegate cb_setSystemId_Ljava_util_UUID_;
		static Delegate cb_getSystemIdString;
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter named in the Register attribute on ContentSize. It wraps n_GetContentSize
		/// with JNINativeWrapper.CreateDelegate only while the cache field is still null.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Runs when Java calls getContentSize on this object. It finds the managed peer for the
		/// Java handle without taking ownership of that reference (DoNotTransfer). It then reads
		/// the managed ContentSize property, so a managed subclass override is the one used.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the static _members table, so inherited code resolves methods and fields against
		/// this Java class rather than the parent box class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// JNI class handle of this Java type, taken from the same _members table.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed type registered with _members as the peer of the Java class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// given JNI reference or only borrows it.
		/// </summary>
		protected UuidBasedProtectionSystemSpecificHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor, whose JNI signature is
		/// ()V.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe UuidBasedProtectionSystemSpecificHeaderBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given a zero handle. If Handle is nonetheless already
			// non-zero, a Java object is already attached, and creating another would replace it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() is passed so that a managed subclass gets its own Java peer type
				// rather than this one.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The wrapper takes ownership of the local reference from StartCreateInstance. The
				// handle is set before FinishCreateInstance runs the Java constructor.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Reads Java getContentSize; the ()J signature means no arguments and a long result.
		/// </summary>
		protected override unsafe long ContentSize {
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";
				try {
					// The call is virtual, so an override on the Java side is honoured; null is
					// passed because the method takes no arguments.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetProtectionSpecificHeaderHandler ()
		{
			if (cb_getProtectionSpecificHeader == null)
				cb_getProtectionSpecificHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProtectionSpecificHeader);
			return cb_getProtectionSpecificHeader;
		}

		/// <summary>
		/// Callback for Java getProtectionSpecificHeader. It returns a new local JNI reference to
		/// the Java object behind the managed property value, for Java to consume.
		/// </summary>
		static IntPtr n_GetProtectionSpecificHeader (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ProtectionSpecificHeader);
		}

		static Delegate GetSetProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_Handler ()
		{
			if (cb_setProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_ == null)
				cb_setProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_);
			return cb_setProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_;
		}

		/// <summary>
		/// Callback for Java setProtectionSpecificHeader. Both incoming handles are borrowed
		/// (DoNotTransfer) and are wrapped only to pass the header to the managed setter.
		/// </summary>
		static void n_SetProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_ (IntPtr jnienv, IntPtr native__this, IntPtr native_protectionSpecificHeader)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader protectionSpecificHeader = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader> (native_protectionSpecificHeader, JniHandleOwnership.DoNotTransfer);
			__this.ProtectionSpecificHeader = protectionSpecificHeader;
		}
#pragma warning restore 0169

		/// <summary>
		/// Header object read from and written to the Java object through its getter and setter.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader ProtectionSpecificHeader {
			[global::Android.Runtime.Register ("getProtectionSpecificHeader", "()Lcom/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader;", "GetGetProtectionSpecificHeaderHandler")]
			get {
				const string __id = "getProtectionSpecificHeader.()Lcom/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the returned local reference to the wrapper, so the
					// wrapper becomes responsible for releasing it.
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setProtectionSpecificHeader", "(Lcom/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader;)V", "GetSetProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_Handler")]
			set {
				const string __id = "setProtectionSpecificHeader.(Lcom/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps value reachable until the Java call has returned, so its handle stays
					// valid for the whole call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for the read-only string form of the header; it builds the delegate once
		/// and then returns the cached one.
		/// </summary>
		static Delegate GetGetProtectionSpecificHeaderStringHandler ()
		{
			if (cb_getProtectionSpecificHeaderString == null)
				cb_getProtectionSpecificHeaderString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProtectionSpecificHeaderString);
			return cb_getProtectionSpecificHeaderString;
		}

		static IntPtr n_GetProtectionSpecificHeaderString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString converts the managed string into a new Java string reference that is
			// returned to the Java caller.
			return JNIEnv.NewString (__this.ProtectionSpecificHeaderString);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only text form of the header, produced by Java getProtectionSpecificHeaderString;
		/// no setter is bound.
		/// </summary>
		public virtual unsafe string ProtectionSpecificHeaderString {
			[global::Android.Runtime.Register ("getProtectionSpecificHeaderString", "()Ljava/lang/String;", "GetGetProtectionSpecificHeaderStringHandler")]
			get {
				const string __id = "getProtectionSpecificHeaderString.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString converts the returned Java string into a managed string and takes
					// over the local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate GetGetSystemIdHandler ()
		{
			if (cb_getSystemId == null)
				cb_getSystemId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSystemId);
			return cb_getSystemId;
		}

		/// <summary>
		/// Callback for Java getSystemId, returning a local reference to the managed property's
		/// UUID object.
		/// </summary>
		static IntPtr n_GetSystemId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SystemId);
		}

		static Delegate GetSetSystemId_Ljava_util_UUID_Handler ()
		{
			if (cb_setSystemId_Ljava_util_UUID_ == null)
				cb_setSystemId_Ljava_util_UUID_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSystemId_Ljava_util_UUID_);
			return cb_setSystemId_Ljava_util_UUID_;
		}

		/// <summary>
		/// Callback for Java setSystemId. It wraps the borrowed UUID handle and assigns it through
		/// the managed setter.
		/// </summary>
		static void n_SetSystemId_Ljava_util_UUID_ (IntPtr jnienv, IntPtr native__this, IntPtr native_systemId)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID systemId = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_systemId, JniHandleOwnership.DoNotTransfer);
			__this.SystemId = systemId;
		}
#pragma warning restore 0169

		/// <summary>
		/// System ID held as a java.util.UUID wrapper, read and written through the Java getter and
		/// setter.
		/// </summary>
		public virtual unsafe global::Java.Util.UUID SystemId {
			[global::Android.Runtime.Register ("getSystemId", "()Ljava/util/UUID;", "GetGetSystemIdHandler")]
			get {
				const string __id = "getSystemId.()Ljava/util/UUID;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setSystemId", "(Ljava/util/UUID;)V", "GetSetSystemId_Ljava_util_UUID_Handler")]
			set {
				const string __id = "setSystemId.(Ljava/util/UUID;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// As with the header setter, a null UUID is sent to Java as a zero handle.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for the read-only text form of the system ID.
		/// </summary>
		static Delegate GetGetSystemIdStringHandler ()
		{
			if (cb_getSystemIdString == null)
				cb_getSystemIdString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSystemIdString);
			return cb_getSystemIdString;
		}

		static IntPtr n_GetSystemIdString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.SystemIdString);
		}
#pragma warning restore 0169

		/// <summary>
		/// Text form of the system ID, produced by Java getSystemIdString; no setter is bound.
		/// </summary>
		public virtual unsafe string SystemIdString {
			[global::Android.Runtime.Register ("getSystemIdString", "()Ljava/lang/String;", "GetGetSystemIdStringHandler")]
			get {
				const string __id = "getSystemIdString.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Callback for Java _parseDetails. It wraps the borrowed buffer handle and dispatches to
		/// the managed _parseDetails, so a managed override receives the buffer.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the base box member and forwards the buffer to the Java _parseDetails method.
		/// A null buffer is sent as Java null.
		/// </summary>
		[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the buffer wrapper alive until the Java call finishes.
				global::System.GC.KeepAlive (content);
			}
		}

#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Callback for Java getContent(ByteBuffer). It dispatches to the managed GetContent so
		/// that overrides apply.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards the buffer to Java getContent, which has a void result, so any output exists
		/// only in the buffer's state.
		/// </summary>
		[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// Static Java field USER_TYPE, whose JNI descriptor [B marks a byte array.
		/// </summary>
		[global::Android.Runtime.Register ("USER_TYPE")]
		public static global::System.Collections.Generic.IList<byte> UserType {
			get {
				const string __id = "USER_TYPE.[B";

				// Reads the static field and converts the returned array reference into a managed
				// IList<byte>, taking over the local reference.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "USER_TYPE.[B";

				// Converts the managed list into a new local Java array before storing it in the
				// field.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
				_members.StaticFields.SetValue (__id, new JniObjectReference (native_value));
			} finally {
					// The local reference is deleted in finally, whether or not the store
					// succeeds; the field keeps the array it was given.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Hides the base class_ref so that code in this assembly gets this Java class's handle
		/// rather than the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table keyed by the Java class name; every method, field and constructor lookup in
		/// this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members =
			new XAPeerMembers ("com/googlecode/mp4parser/boxes/piff/UuidBasedProtectionSystemSpecificHeaderBox", typeof (UuidBasedProtectionSystemSpecificHeaderBox));
	}
}
