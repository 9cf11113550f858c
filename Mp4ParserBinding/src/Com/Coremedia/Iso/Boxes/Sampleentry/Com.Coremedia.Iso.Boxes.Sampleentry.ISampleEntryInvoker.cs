/*
 * Lets managed code use a Java object of class com/coremedia/iso/boxes/sampleentry/SampleEntry as
 * an ISampleEntry, and lets Java call back into a managed ISampleEntry. Calls from managed to Java
 * go through the instance members. Each one looks up its JNI method ID on first use against
 * class_ref, caches it in a per-instance field, packs its arguments into JValue slots and calls
 * through Handle. Calls from Java to managed go through the static n_* methods. Each one resolves
 * the managed ISampleEntry from the native this pointer and forwards to the same member. The
 * constructor must run Validate and create class_ref before any member is called, and Dispose is
 * what releases class_ref.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Sampleentry {
	/// <summary>
	/// Binds this class to the Java type name given here; DoNotGenerateAcw=true means no Android
	/// callable wrapper is produced for this class.
	/// </summary>
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/sampleentry/SampleEntry", DoNotGenerateAcw=true)]
	internal class ISampleEntryInvoker : global::Java.Lang.Object, global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry {

		/// <summary>
		/// One peer-member table for all instances, keyed on the Java class name. Its JniPeerType
		/// supplies java_class_ref, which Validate uses for its type check.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/sampleentry/SampleEntry", typeof (ISampleEntryInvoker));

		/// <summary>
		/// This is the class named in _members, not the runtime class of a particular instance.
		/// That makes it usable from the static Validate before any instance or class_ref exists.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared _members table to the base Java.Lang.Object machinery; the attributes
		/// hide it from the debugger and the editor.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the runtime class of the wrapped object, captured in the constructor. It may be
		/// a subclass of SampleEntry, unlike java_class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type the peer table was registered with, which is ISampleEntryInvoker.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own Java class. Every GetMethodID call below
		/// resolves against it. The constructor creates it and Dispose releases it and resets it to
		/// IntPtr.Zero.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns a managed ISampleEntry for a raw JNI handle; transfer decides whether the
		/// caller's reference is taken over or left with the caller.
		/// </summary>
		public static new global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (handle, transfer);
		}

		/// <summary>
		/// Called as an argument to the base constructor, so a handle whose object is not a
		/// SampleEntry throws InvalidCastException before the wrapper adopts it. The message names
		/// the object's actual Java class. A passing handle comes back unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle),
						"com.coremedia.iso.boxes.sampleentry.SampleEntry"));
			return handle;
		}

		/// <summary>
		/// The zero check and reset stop a second Dispose from deleting the same global reference
		/// twice. base.Dispose runs last and releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// By the time this body runs, the base constructor has stored the validated handle in
		/// Handle. GetObjectClass yields a local reference that is only valid in the current JNI
		/// frame, so it is promoted to a global reference for the wrapper's lifetime and the local
		/// one is freed at once.
		/// </summary>
		public ISampleEntryInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}


		/// <summary>
		/// Static, shared by all instances: the marshalling delegate for the Java-to-managed
		/// getDataReferenceIndex callback, built on the first request.
		/// </summary>
		static Delegate cb_getDataReferenceIndex;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once by wrapping n_GetDataReferenceIndex with the _JniMarshal_PP_I
		/// shape (env, this, returns int) and returns the cached delegate on later calls.
		/// </summary>
		static Delegate GetGetDataReferenceIndexHandler ()
		{
			if (cb_getDataReferenceIndex == null)
				cb_getDataReferenceIndex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDataReferenceIndex);
			return cb_getDataReferenceIndex;
		}

		/// <summary>
		/// Java-to-managed entry point. DoNotTransfer is used because the native this reference
		/// belongs to the JNI caller and must not be freed by the wrapper.
		/// </summary>
		static int n_GetDataReferenceIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataReferenceIndex;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setDataReferenceIndex callback, created the same lazy way as
		/// cb_getDataReferenceIndex.
		/// </summary>
		static Delegate cb_setDataReferenceIndex_I;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_SetDataReferenceIndex_I as _JniMarshal_PPI_V: env, this, one int argument, no
		/// result.
		/// </summary>
		static Delegate GetSetDataReferenceIndex_IHandler ()
		{
			if (cb_setDataReferenceIndex_I == null)
				cb_setDataReferenceIndex_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDataReferenceIndex_I);
			return cb_setDataReferenceIndex_I;
		}

		/// <summary>
		/// Forwards the int from Java straight into the managed property setter; there is no range
		/// check here.
		/// </summary>
		static void n_SetDataReferenceIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DataReferenceIndex = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method-ID cache, with IntPtr.Zero meaning not yet looked up. Each ID
		/// belongs to one name and signature pair, so getter and setter need separate fields.
		/// </summary>
		IntPtr id_getDataReferenceIndex;
		IntPtr id_setDataReferenceIndex_I;
		public unsafe int DataReferenceIndex {
			get {
				if (id_getDataReferenceIndex == IntPtr.Zero)
					id_getDataReferenceIndex = JNIEnv.GetMethodID (class_ref, "getDataReferenceIndex", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getDataReferenceIndex);
			}
			set {
				if (id_setDataReferenceIndex_I == IntPtr.Zero)
					id_setDataReferenceIndex_I = JNIEnv.GetMethodID (class_ref, "setDataReferenceIndex", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod  (Handle, id_setDataReferenceIndex_I, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getOffset callback; it shares the _JniMarshal_PP_J (returns
		/// long) shape with getSize.
		/// </summary>
		static Delegate cb_getOffset;
#pragma warning disable 0169
		static Delegate GetGetOffsetHandler ()
		{
			if (cb_getOffset == null)
				cb_getOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetOffset);
			return cb_getOffset;
		}

		/// <summary>
		/// Returns the managed Offset to Java as a 64-bit long.
		/// </summary>
		static long n_GetOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Offset;
		}
#pragma warning restore 0169

		IntPtr id_getOffset;
		/// <summary>
		/// Read-only. It calls Java getOffset with signature ()J and returns the long unchanged.
		/// </summary>
		public unsafe long Offset {
			get {
				if (id_getOffset == IntPtr.Zero)
					id_getOffset = JNIEnv.GetMethodID (class_ref, "getOffset", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getOffset);
			}
		}

		/// <summary>
		/// Cached delegate for the getParent callback, using the object-returning _JniMarshal_PP_L
		/// shape.
		/// </summary>
		static Delegate cb_getParent;
#pragma warning disable 0169
		static Delegate GetGetParentHandler ()
		{
			if (cb_getParent == null)
				cb_getParent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParent);
			return cb_getParent;
		}

		/// <summary>
		/// ToLocalJniHandle turns the managed Parent into a JNI local reference that is handed back
		/// to the Java caller.
		/// </summary>
		static IntPtr n_GetParent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Parent);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setParent callback, taking one object argument
		/// (_JniMarshal_PPL_V).
		/// </summary>
		static Delegate cb_setParent_Lcom_coremedia_iso_boxes_Container_;
#pragma warning disable 0169
		static Delegate GetSetParent_Lcom_coremedia_iso_boxes_Container_Handler ()
		{
			if (cb_setParent_Lcom_coremedia_iso_boxes_Container_ == null)
				cb_setParent_Lcom_coremedia_iso_boxes_Container_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetParent_Lcom_coremedia_iso_boxes_Container_);
			return cb_setParent_Lcom_coremedia_iso_boxes_Container_;
		}

		/// <summary>
		/// Both the receiver and the Container argument are wrapped with DoNotTransfer, because the
		/// JNI caller still owns those references.
		/// </summary>
		static void n_SetParent_Lcom_coremedia_iso_boxes_Container_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.IContainer p0 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Parent = p0;
		}
#pragma warning restore 0169

		IntPtr id_getParent;
		IntPtr id_setParent_Lcom_coremedia_iso_boxes_Container_;
		/// <summary>
		/// The getter uses TransferLocalRef, so the wrapper takes over the local reference returned
		/// by CallObjectMethod and frees it. The setter maps null to IntPtr.Zero, which Java sees
		/// as null. Any other value is cast to Java.Lang.Object to reach its Handle, so an
		/// IContainer that is not a Java.Lang.Object throws InvalidCastException.
		/// </summary>
		public unsafe global::Com.Coremedia.Iso.Boxes.IContainer Parent {
			get {
				if (id_getParent == IntPtr.Zero)
					id_getParent = JNIEnv.GetMethodID (class_ref, "getParent", "()Lcom/coremedia/iso/boxes/Container;");
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (JNIEnv.CallObjectMethod (Handle, id_getParent), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setParent_Lcom_coremedia_iso_boxes_Container_ == IntPtr.Zero)
					id_setParent_Lcom_coremedia_iso_boxes_Container_ = JNIEnv.GetMethodID (class_ref, "setParent", "(Lcom/coremedia/iso/boxes/Container;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod  (Handle, id_setParent_Lcom_coremedia_iso_boxes_Container_, __args);
			}
		}

		/// <summary>
		/// Cached delegate for the getSize callback.
		/// </summary>
		static Delegate cb_getSize;
#pragma warning disable 0169
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSize);
			return cb_getSize;
		}

		/// <summary>
		/// Returns the managed Size to Java as a long.
		/// </summary>
		static long n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size;
		}
#pragma warning restore 0169

		IntPtr id_getSize;
		/// <summary>
		/// Read-only. It calls Java getSize ()J and returns the long as is.
		/// </summary>
		public unsafe long Size {
			get {
				if (id_getSize == IntPtr.Zero)
					id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getSize);
			}
		}

		/// <summary>
		/// Cached delegate for the getType callback.
		/// </summary>
		static Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// JNIEnv.NewString copies the managed string into a new Java string whose local reference
		/// is returned to the caller.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		IntPtr id_getType;
		/// <summary>
		/// Calls getType, whose signature returns java/lang/String. GetString with TransferLocalRef
		/// converts the result to a .NET string and releases the Java local reference.
		/// </summary>
		public unsafe string Type {
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the getBox callback, which takes one channel argument.
		/// </summary>
		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// Wraps the incoming channel without taking ownership and passes it to the managed GetBox.
		/// </summary>
		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetBox (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID cache for getBox with a WritableByteChannel parameter.
		/// </summary>
		IntPtr id_getBox_Ljava_nio_channels_WritableByteChannel_;
		/// <summary>
		/// Passes the channel's handle, or IntPtr.Zero for null, to Java getBox. Any result is
		/// whatever Java does with the channel; nothing is returned to the managed caller.
		/// </summary>
		public unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			if (id_getBox_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_getBox_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "getBox", "(Ljava/nio/channels/WritableByteChannel;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_getBox_Ljava_nio_channels_WritableByteChannel_, __args);
		}

		/// <summary>
		/// Cached delegate for the four-argument parse callback. The _JniMarshal_PPLLJL_V shape
		/// means env, this, object, object, long, object, and no result.
		/// </summary>
		static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
#pragma warning disable 0169
		static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler ()
		{
			if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
				cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJL_V) n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
			return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		}

		/// <summary>
		/// The long p2 arrives as a primitive and is passed through directly. Only the three object
		/// handles are wrapped, each with DoNotTransfer.
		/// </summary>
		static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2, IntPtr native_p3)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.IDataSource p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p1 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.IBoxParser p3 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.Parse (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		IntPtr id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		/// <summary>
		/// JValue slots must follow the Java parameter order in the signature: DataSource,
		/// ByteBuffer, J (long), BoxParser. If p2 were placed in another slot, Java would read a
		/// long where it expects a reference. Null objects become IntPtr.Zero.
		/// </summary>
		public unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource p0, global::Java.Nio.ByteBuffer p1, long p2, global::Com.Coremedia.Iso.IBoxParser p3)
		{
			if (id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == IntPtr.Zero)
				id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNIEnv.GetMethodID (class_ref, "parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V");
			JValue* __args = stackalloc JValue [4];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_, __args);
		}

		/// <summary>
		/// Cached delegate for the getBoxes callback that takes no argument.
		/// </summary>
		static Delegate cb_getBoxes;
#pragma warning disable 0169
		static Delegate GetGetBoxesHandler ()
		{
			if (cb_getBoxes == null)
				cb_getBoxes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBoxes);
			return cb_getBoxes;
		}

		/// <summary>
		/// JavaList&lt;IBox&gt;.ToLocalJniHandle converts the managed list into a Java list
		/// reference for the caller.
		/// </summary>
		static IntPtr n_GetBoxes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (__this.Boxes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setBoxes callback.
		/// </summary>
		static Delegate cb_setBoxes_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetBoxes_Ljava_util_List_Handler ()
		{
			if (cb_setBoxes_Ljava_util_List_ == null)
				cb_setBoxes_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBoxes_Ljava_util_List_);
			return cb_setBoxes_Ljava_util_List_;
		}

		/// <summary>
		/// The incoming java.util.List is exposed as IList&lt;IBox&gt; without taking ownership of
		/// the caller's reference.
		/// </summary>
		static void n_SetBoxes_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The typed JavaList<IBox> wrapper is used here, unlike the untyped JavaList used for
			// the Class-filtered getBoxes overloads.
			global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> p0 = JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Boxes = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate ID caches for getBoxes ()Ljava/util/List; and setBoxes (Ljava/util/List;)V.
		/// </summary>
		IntPtr id_getBoxes;
		IntPtr id_setBoxes_Ljava_util_List_;
		/// <summary>
		/// The getter wraps the returned Java list as IList&lt;IBox&gt;, taking over its local
		/// reference. In the setter, ToLocalJniHandle produces a local reference that nothing else
		/// owns, so it is deleted after the call. The Parent setter does not do this, because there
		/// the handle belongs to the managed wrapper.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> Boxes {
			get {
				if (id_getBoxes == IntPtr.Zero)
					id_getBoxes = JNIEnv.GetMethodID (class_ref, "getBoxes", "()Ljava/util/List;");
				return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getBoxes), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setBoxes_Ljava_util_List_ == IntPtr.Zero)
					id_setBoxes_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setBoxes", "(Ljava/util/List;)V");
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod  (Handle, id_setBoxes_Ljava_util_List_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Cached delegate for the getBoxes overload that takes a Class argument.
		/// </summary>
		static Delegate cb_getBoxes_Ljava_lang_Class_;
#pragma warning disable 0169
		static Delegate GetGetBoxes_Ljava_lang_Class_Handler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_ == null)
				cb_getBoxes_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetBoxes_Ljava_lang_Class_);
			return cb_getBoxes_Ljava_lang_Class_;
		}

		/// <summary>
		/// Uses the untyped JavaList conversion, because this overload's managed result is a
		/// non-generic IList.
		/// </summary>
		static IntPtr n_GetBoxes_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList.ToLocalJniHandle (__this.GetBoxes (p0));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getBoxes_Ljava_lang_Class_;
		/// <summary>
		/// Resolves getBoxes with signature (Ljava/lang/Class;)Ljava/util/List;. Because JNI method
		/// IDs differ by signature, it needs its own cache field apart from the no-argument
		/// getBoxes. The list is returned as a non-generic IList.
		/// </summary>
		public unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class p0)
		{
			if (id_getBoxes_Ljava_lang_Class_ == IntPtr.Zero)
				id_getBoxes_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;)Ljava/util/List;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			global::System.Collections.IList __ret = global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getBoxes_Ljava_lang_Class_, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the getBoxes(Class, boolean) callback; Z in _JniMarshal_PPLZ_L is
		/// the Java boolean.
		/// </summary>
		static Delegate cb_getBoxes_Ljava_lang_Class_Z;
#pragma warning disable 0169
		static Delegate GetGetBoxes_Ljava_lang_Class_ZHandler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_Z == null)
				cb_getBoxes_Ljava_lang_Class_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_GetBoxes_Ljava_lang_Class_Z);
			return cb_getBoxes_Ljava_lang_Class_Z;
		}

		/// <summary>
		/// Forwards the Class wrapper and the bool unchanged to the managed two-argument GetBoxes.
		/// </summary>
		static IntPtr n_GetBoxes_Ljava_lang_Class_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JavaList.ToLocalJniHandle (__this.GetBoxes (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_getBoxes_Ljava_lang_Class_Z;
		/// <summary>
		/// Calls the (Ljava/lang/Class;Z) overload of getBoxes. The Class goes in slot 0 and the
		/// bool, marshalled as a Java boolean, in slot 1, matching the signature order.
		/// </summary>
		public unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class p0, bool p1)
		{
			if (id_getBoxes_Ljava_lang_Class_Z == IntPtr.Zero)
				id_getBoxes_Ljava_lang_Class_Z = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			global::System.Collections.IList __ret = global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getBoxes_Ljava_lang_Class_Z, __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the getByteBuffer callback, which takes two longs
		/// (_JniMarshal_PPJJ_L).
		/// </summary>
		static Delegate cb_getByteBuffer_JJ;
#pragma warning disable 0169
		static Delegate GetGetByteBuffer_JJHandler ()
		{
			if (cb_getByteBuffer_JJ == null)
				cb_getByteBuffer_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJ_L) n_GetByteBuffer_JJ);
			return cb_getByteBuffer_JJ;
		}

		/// <summary>
		/// Passes both longs to the managed GetByteBuffer and returns the buffer to Java as a local
		/// reference.
		/// </summary>
		static IntPtr n_GetByteBuffer_JJ (IntPtr jnienv, IntPtr native__this, long p0, long p1)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetByteBuffer (p0, p1));
		}
#pragma warning restore 0169

		IntPtr id_getByteBuffer_JJ;
		/// <summary>
		/// Calls Java getByteBuffer (JJ) with p0 in slot 0 and p1 in slot 1. The ByteBuffer it
		/// returns is wrapped with TransferLocalRef, so the wrapper owns that reference.
		/// </summary>
		public unsafe global::Java.Nio.ByteBuffer GetByteBuffer (long p0, long p1)
		{
			if (id_getByteBuffer_JJ == IntPtr.Zero)
				id_getByteBuffer_JJ = JNIEnv.GetMethodID (class_ref, "getByteBuffer", "(JJ)Ljava/nio/ByteBuffer;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod  (Handle, id_getByteBuffer_JJ, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for the writeContainer callback.
		/// </summary>
		static Delegate cb_writeContainer_Ljava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
		static Delegate GetWriteContainer_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_writeContainer_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_writeContainer_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteContainer_Ljava_nio_channels_WritableByteChannel_);
			return cb_writeContainer_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// Wraps the incoming channel without taking ownership and calls the managed
		/// WriteContainer.
		/// </summary>
		static void n_WriteContainer_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WriteContainer (p0);
		}
#pragma warning restore 0169

		IntPtr id_writeContainer_Ljava_nio_channels_WritableByteChannel_;
		/// <summary>
		/// Passes the channel handle, or IntPtr.Zero when p0 is null, to Java writeContainer with
		/// signature (Ljava/nio/channels/WritableByteChannel;)V.
		/// </summary>
		public unsafe void WriteContainer (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			if (id_writeContainer_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_writeContainer_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "writeContainer", "(Ljava/nio/channels/WritableByteChannel;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_writeContainer_Ljava_nio_channels_WritableByteChannel_, __args);
		}

	}
}
