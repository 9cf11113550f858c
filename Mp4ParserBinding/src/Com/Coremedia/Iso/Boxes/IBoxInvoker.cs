/*
 * Wraps any Java object that implements the Box interface but has no dedicated managed class.
 * Unlike a class binding, it resolves and caches JNI method IDs per instance, looked up against
 * the object's own runtime class. That class is kept as a global reference created in the
 * constructor and released in Dispose. The constructor first checks that the handle really
 * implements Box and throws InvalidCastException otherwise. The static n_ callbacks with their
 * handler getters carry Java calls into managed IBox implementations, turning raw handles into
 * managed objects.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.coremedia.iso.boxes']/interface[@name='Box']"
	[Register ("com/coremedia/iso/boxes/Box", DoNotGenerateAcw=true)]
	internal class IBoxInvoker : Java.Lang.Object, IBox {
		/// <summary>
		/// Global reference to the concrete runtime class of the wrapped object, not the interface;
		/// it is owned by this instance and every cached method ID comes from it. It is zero after
		/// Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The Box interface class itself, which Validate uses for the instance-of test.
		/// </summary>
		static IntPtr java_class_ref {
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
			// Reports the object's concrete class rather than the interface class.
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IBox GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Returns the managed object for a Java handle; transfer decides whether the caller's
			// reference is consumed.
			return Java.Lang.Object.GetObject<IBox> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle of the wrong type is rejected before
		/// the wrapper adopts it. The message names the object's real Java class and the expected
		/// interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.coremedia.iso.boxes.Box"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference before the base disposes the object handle. Resetting
		/// it to zero makes a second Dispose skip the delete instead of freeing the reference
		/// twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid for the current JNI call
			// frame. It is promoted to a global one so it outlives that frame, and the local copy
			// is then freed so it does not take a slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getOffset;
#pragma warning disable 0169
		static Delegate GetGetOffsetHandler ()
		{
			if (cb_getOffset == null)
				cb_getOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetOffset);
			return cb_getOffset;
		}

		static long n_GetOffset (IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the incoming handle without ownership and reads Offset through the interface,
			// so any managed IBox implementation answers.
			global::Com.Coremedia.Iso.Boxes.IBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Offset;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero means getOffset has not been looked up yet; the first call resolves it once and
		/// reuses it afterwards.
		/// </summary>
		IntPtr id_getOffset;
		public long Offset {
			get {
				if (id_getOffset == IntPtr.Zero)
					id_getOffset = JNIEnv.GetMethodID (class_ref, "getOffset", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getOffset);
			}
		}

		static Delegate cb_getParent;
		static Delegate cb_setParent_Lcom_coremedia_iso_boxes_Container_;
#pragma warning disable 0169
		static Delegate GetGetParentHandler ()
		{
			if (cb_getParent == null)
				cb_getParent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParent);
			return cb_getParent;
		}

		static IntPtr n_GetParent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a JNI reference back, so the managed Parent is turned into a fresh
			// local handle for the caller.
			return JNIEnv.ToLocalJniHandle (__this.Parent);
		}

		static Delegate GetSetParent_Lcom_coremedia_iso_boxes_Container_Handler ()
		{
			if (cb_setParent_Lcom_coremedia_iso_boxes_Container_ == null)
				cb_setParent_Lcom_coremedia_iso_boxes_Container_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetParent_Lcom_coremedia_iso_boxes_Container_);
			return cb_setParent_Lcom_coremedia_iso_boxes_Container_;
		}

		static void n_SetParent_Lcom_coremedia_iso_boxes_Container_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.IBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Container argument is wrapped without ownership, because Java keeps the
			// reference it passed in.
			global::Com.Coremedia.Iso.Boxes.IContainer p0 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Parent = p0;
		}
#pragma warning restore 0169

		IntPtr id_getParent;
		IntPtr id_setParent_Lcom_coremedia_iso_boxes_Container_;
		public unsafe global::Com.Coremedia.Iso.Boxes.IContainer Parent {
			get {
				if (id_getParent == IntPtr.Zero)
					id_getParent = JNIEnv.GetMethodID (class_ref, "getParent", "()Lcom/coremedia/iso/boxes/Container;");
				// CallObjectMethod yields a local reference; TransferLocalRef lets GetObject take
				// it over and release it.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (JNIEnv.CallObjectMethod (Handle, id_getParent), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setParent_Lcom_coremedia_iso_boxes_Container_ == IntPtr.Zero)
					id_setParent_Lcom_coremedia_iso_boxes_Container_ = JNIEnv.GetMethodID (class_ref, "setParent", "(Lcom/coremedia/iso/boxes/Container;)V");
				JValue* __args = stackalloc JValue [1];
				// A null parent is sent as a zero handle, which Java receives as null.
				__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (Handle, id_setParent_Lcom_coremedia_iso_boxes_Container_, __args);
			}
		}

		static Delegate cb_getSize;
#pragma warning disable 0169
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSize);
			return cb_getSize;
		}

		static long n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size;
		}
#pragma warning restore 0169

		IntPtr id_getSize;
		public long Size {
			get {
				if (id_getSize == IntPtr.Zero)
					id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getSize);
			}
		}

		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java needs a Java string, so the managed Type value is copied into a new one that is
			// returned to the caller.
			return JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		IntPtr id_getType;
		public string Type {
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/String;");
				// The returned local string reference is read into a managed string and released,
				// because of TransferLocalRef.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.IBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The channel reference is borrowed from Java and not owned.
			global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetBox (p0);
		}
#pragma warning restore 0169

		IntPtr id_getBox_Ljava_nio_channels_WritableByteChannel_;
		public unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			// The signature string must match the Java declaration exactly, since it is looked up
			// against class_ref.
			if (id_getBox_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_getBox_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_getBox_Ljava_nio_channels_WritableByteChannel_, __args);
		}

		static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
#pragma warning disable 0169
		static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler ()
		{
			if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
				cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJL_V) n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
			return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		}

		static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2, IntPtr native_p3)
		{
			global::Com.Coremedia.Iso.Boxes.IBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.IDataSource p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p1 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The three object arguments are borrowed, not owned; p2 arrives as a plain long and
			// is passed on unchanged.
			global::Com.Coremedia.Iso.IBoxParser p3 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.Parse (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		public unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource p0, global::Java.Nio.ByteBuffer p1, long p2, global::Com.Coremedia.Iso.IBoxParser p3)
		{
			if (id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == IntPtr.Zero)
				id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNIEnv.GetMethodID (class_ref, "parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V");
			// The four slots follow the order of the Java signature: DataSource, ByteBuffer, the
			// long "J" value, then BoxParser. Swapping them would hand Java arguments of the wrong
			// types.
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			JNIEnv.CallVoidMethod (Handle, id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_, __args);
		}

		/// <summary>
		/// The table gives the interface class name for java_class_ref and maps it to this invoker
		/// type; the per-instance IDs above do not go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/Box", typeof (IBoxInvoker));
	}
}
