/*
 * Wraps a Java box class for managed code through JNI. Each property or method forwards to the
 * Java method named in its Register attribute, packing any argument into JniArgumentValue slots
 * and converting strings between Java and managed form. Calls in the other direction come from
 * Java through the static n_ callbacks. The Get...Handler methods wrap those callbacks as
 * delegates and cache them in the cb_ fields. Every call goes through the one static _members
 * table for this Java class, and a Java peer (a nonzero Handle) must exist before any instance
 * member is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {
	/// <summary>
	/// Register binds this managed type to the Java class name. DoNotGenerateAcw stops the build
	/// from emitting a Java wrapper, because the Java class already exists.
	/// </summary>
	[Register ("com/coremedia/iso/boxes/SchemeTypeBox", DoNotGenerateAcw = true)]
	public class SchemeTypeBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Looks up and caches the Java class and its method IDs by JNI name and signature. It is
		/// shared by all instances and backs class_ref, ThresholdClass and ThresholdType.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/SchemeTypeBox", typeof (SchemeTypeBox));

		/// <summary>
		/// Each cb_ field holds the delegate for one Java-to-managed callback. It stays null until
		/// its handler getter is first called, and is then reused.
		/// </summary>
		static Delegate cb_getContentSize;
		static Delegate cb_getSchemeType;
		static Delegate cb_setSchemeType_Ljava_lang_String_;
		static Delegate cb_getSchemeUri;
		static Delegate cb_setSchemeUri_Ljava_lang_String_;
		static Delegate cb_getSchemeVersion;
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
		static Delegate cb_setSchemeVersion_I;

		/// <summary>
		/// This is the raw JNI handle of the Java class, taken from the cached peer type.
		/// </summary>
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

		/// <summary>
		/// Wraps an existing Java object. The transfer value decides whether this wrapper takes
		/// over the given reference or leaves it with the caller.
		/// </summary>
		protected SchemeTypeBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe SchemeTypeBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string id = "()V";
			// A nonzero Handle means a Java peer is already bound, so creating a second Java
			// object is skipped.
			if (Handle != IntPtr.Zero)
				return;
			// The Java object is created with its no-argument constructor in two steps. SetHandle
			// binds the new reference to this wrapper between those steps, and TransferLocalRef
			// makes the wrapper take over and release the local reference.
			var reference = _members.InstanceMethods.StartCreateInstance (id, GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (id, this, null);
		}

		/// <summary>
		/// The Register attribute on ContentSize names this getter. It builds the delegate that
		/// lets Java reach n_GetContentSize on first use and returns the cached one after that.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetContentSize));
			return cb_getContentSize;
		}

		/// <summary>
		/// This is the entry point for Java calls. It finds the managed wrapper for the Java this
		/// pointer without taking ownership of it, then reads ContentSize so that a managed
		/// override supplies the value.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var box = Java.Lang.Object.GetObject<SchemeTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return box.ContentSize;
		}

		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				// The call is virtual, so a Java subclass override of getContentSize is what runs.
				// The Java long comes back as Int64.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
			}
		}

		static Delegate GetGetSchemeTypeHandler ()
		{
			if (cb_getSchemeType == null)
				cb_getSchemeType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSchemeType));
			return cb_getSchemeType;
		}

		static IntPtr n_GetSchemeType (IntPtr jnienv, IntPtr native__this)
		{
			var box = Java.Lang.Object.GetObject<SchemeTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A new Java string is created as a local reference and returned to the Java caller.
			return JNIEnv.NewString (box.SchemeType);
		}

		static Delegate GetSetSchemeType_Ljava_lang_String_Handler ()
		{
			if (cb_setSchemeType_Ljava_lang_String_ == null)
				cb_setSchemeType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetSchemeType_Ljava_lang_String_));
			return cb_setSchemeType_Ljava_lang_String_;
		}

		static void n_SetSchemeType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_schemeType)
		{
			var box = Java.Lang.Object.GetObject<SchemeTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because the reference Java passed in stays owned by the JNI
			// call frame, so the wrapper must not release it.
			var schemeType = JNIEnv.GetString (native_schemeType, JniHandleOwnership.DoNotTransfer);
			box.SchemeType = schemeType;
		}

		public virtual unsafe string SchemeType {
			[Register ("getSchemeType", "()Ljava/lang/String;", "GetGetSchemeTypeHandler")]
			get {
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSchemeType.()Ljava/lang/String;", this, null);
				// TransferLocalRef frees the local reference Java returned once the managed string
				// has been read. Without it, repeated reads would pile up local references.
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSchemeType", "(Ljava/lang/String;)V", "GetSetSchemeType_Ljava_lang_String_Handler")]
			set {
				// The Java copy of the value is a local reference. The finally block frees it even
				// if the Java setter throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// One stack slot holds the single string argument. This pointer use is why the
					// accessor is marked unsafe.
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSchemeType.(Ljava/lang/String;)V", this, args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate GetGetSchemeUriHandler ()
		{
			if (cb_getSchemeUri == null)
				cb_getSchemeUri = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSchemeUri));
			return cb_getSchemeUri;
		}

		static IntPtr n_GetSchemeUri (IntPtr jnienv, IntPtr native__this)
		{
			var box = Java.Lang.Object.GetObject<SchemeTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (box.SchemeUri);
		}

		static Delegate GetSetSchemeUri_Ljava_lang_String_Handler ()
		{
			if (cb_setSchemeUri_Ljava_lang_String_ == null)
				cb_setSchemeUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetSchemeUri_Ljava_lang_String_));
			return cb_setSchemeUri_Ljava_lang_String_;
		}

		static void n_SetSchemeUri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_schemeUri)
		{
			var box = Java.Lang.Object.GetObject<SchemeTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var schemeUri = JNIEnv.GetString (native_schemeUri, JniHandleOwnership.DoNotTransfer);
			box.SchemeUri = schemeUri;
		}

		public virtual unsafe string SchemeUri {
			[Register ("getSchemeUri", "()Ljava/lang/String;", "GetGetSchemeUriHandler")]
			get {
				var result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSchemeUri.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSchemeUri", "(Ljava/lang/String;)V", "GetSetSchemeUri_Ljava_lang_String_Handler")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSchemeUri.(Ljava/lang/String;)V", this, args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This getter follows the same lazy caching pattern, for the callback that reports the
		/// scheme version.
		/// </summary>
		static Delegate GetGetSchemeVersionHandler ()
		{
			if (cb_getSchemeVersion == null)
				cb_getSchemeVersion = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetSchemeVersion));
			return cb_getSchemeVersion;
		}

		static long n_GetSchemeVersion (IntPtr jnienv, IntPtr native__this)
		{
			var box = Java.Lang.Object.GetObject<SchemeTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return box.SchemeVersion;
		}

		public virtual unsafe long SchemeVersion {
			[Register ("getSchemeVersion", "()J", "GetGetSchemeVersionHandler")]
			get {
				// The Java getter has signature ()J, so the version is read as a 64-bit long.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getSchemeVersion.()J", this, null);
			}
		}

		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n__parseDetails_Ljava_nio_ByteBuffer_));
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var box = Java.Lang.Object.GetObject<SchemeTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
				// KeepAlive keeps the managed buffer reachable until the Java call has returned.
				// This stops its handle from being released while Java is still using it.
				GC.KeepAlive (content);
			}
		}

		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_GetContent_Ljava_nio_ByteBuffer_));
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var box = Java.Lang.Object.GetObject<SchemeTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var byteBuffer = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			box.GetContent (byteBuffer);
		}

		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (Java.Nio.ByteBuffer byteBuffer)
		{
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (byteBuffer == null ? IntPtr.Zero : byteBuffer.Handle);
				// The caller's buffer goes to Java's getContent. Whatever Java writes lands in the
				// same Java ByteBuffer.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, args);
			} finally {
				GC.KeepAlive (byteBuffer);
			}
		}

		static Delegate GetSetSchemeVersion_IHandler ()
		{
			if (cb_setSchemeVersion_I == null)
				cb_setSchemeVersion_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetSchemeVersion_I));
			return cb_setSchemeVersion_I;
		}

		/// <summary>
		/// Java hands the version over as a 32-bit int and it is passed straight to the managed
		/// SetSchemeVersion.
		/// </summary>
		static void n_SetSchemeVersion_I (IntPtr jnienv, IntPtr native__this, int schemeVersion)
		{
			var box = Java.Lang.Object.GetObject<SchemeTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			box.SetSchemeVersion (schemeVersion);
		}

		/// <summary>
		/// Writing the version is a separate method rather than a property setter. Its Java
		/// signature (I)V takes an int, while the getter returns a long.
		/// </summary>
		[Register ("setSchemeVersion", "(I)V", "GetSetSchemeVersion_IHandler")]
		public virtual unsafe void SetSchemeVersion (int schemeVersion)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (schemeVersion);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setSchemeVersion.(I)V", this, args);
		}
	}
}
