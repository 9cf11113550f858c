/*
 * Wraps a Java object that implements the Java BoxParser interface so managed code can call its
 * parseBox method. It also supplies the callback through which Java invokes a managed
 * implementation of that interface. The constructor first checks the object's type, then holds its
 * runtime class with a global reference that backs both the method-ID lookup and ThresholdClass;
 * Dispose releases that reference. Outgoing calls use a method ID cached per instance. Incoming
 * calls go through a lazily built static delegate that turns JNI handles into managed objects and
 * turns the result back into a handle.
 */
using System;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Com.Googlecode.Mp4parser;
using Java.Interop;

namespace Com.Coremedia.Iso {
	[Register ("com/coremedia/iso/BoxParser", DoNotGenerateAcw=true)]
	internal class IBoxParserInvoker : Java.Lang.Object, IBoxParser
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/BoxParser", typeof (IBoxParserInvoker));

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class, owned by this instance and
		/// zero after Dispose.
		/// </summary>
		private nint class_ref;
		private static Delegate cb_parseBox_Lcom_googlecode_mp4parser_DataSource_Lcom_coremedia_iso_boxes_Container_;
		/// <summary>
		/// Looked up on the first call against class_ref and reused afterwards. It is per instance
		/// because each instance may wrap a different class.
		/// </summary>
		private nint id_parseBox_Lcom_googlecode_mp4parser_DataSource_Lcom_coremedia_iso_boxes_Container_;

		static nint java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static IBoxParser GetObject (nint handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IBoxParser> (handle, transfer);
		}

		static nint Validate (nint handle)
		{
			// Runs before the base constructor stores the handle, so an object of the wrong type
			// is rejected with InvalidCastException before any wrapper exists.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", JNIEnv.GetClassNameFromInstance (handle), "com.coremedia.iso.BoxParser"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deleting the global class reference and then zeroing it keeps a second Dispose from
			// deleting it twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBoxParserInvoker (nint handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid during the current JNI
			// frame, so it is promoted to a global reference and the local one is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		private static Delegate GetParseBox_Lcom_googlecode_mp4parser_DataSource_Lcom_coremedia_iso_boxes_Container_Handler ()
		{
			// Built once and stored statically so the same delegate stays reachable for as long as
			// Java may call through it.
			if (cb_parseBox_Lcom_googlecode_mp4parser_DataSource_Lcom_coremedia_iso_boxes_Container_ == null)
				cb_parseBox_Lcom_googlecode_mp4parser_DataSource_Lcom_coremedia_iso_boxes_Container_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ParseBox_Lcom_googlecode_mp4parser_DataSource_Lcom_coremedia_iso_boxes_Container_);
			return cb_parseBox_Lcom_googlecode_mp4parser_DataSource_Lcom_coremedia_iso_boxes_Container_;
		}

		static IntPtr n_ParseBox_Lcom_googlecode_mp4parser_DataSource_Lcom_coremedia_iso_boxes_Container_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// The Java-side this and both arguments are mapped to managed objects without taking
			// ownership of their references.
			global::Com.Coremedia.Iso.IBoxParser __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Googlecode.Mp4parser.IDataSource? p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.IContainer? p1 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (native_p1, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new local reference, handed back to Java as the return
			// value.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ParseBox (p0, p1));
			return __ret;
		}

		public unsafe global::Com.Coremedia.Iso.Boxes.IBox ParseBox (global::Com.Googlecode.Mp4parser.IDataSource? p0, global::Com.Coremedia.Iso.Boxes.IContainer? p1)
		{
			if (id_parseBox_Lcom_googlecode_mp4parser_DataSource_Lcom_coremedia_iso_boxes_Container_ == IntPtr.Zero)
				id_parseBox_Lcom_googlecode_mp4parser_DataSource_Lcom_coremedia_iso_boxes_Container_ = JNIEnv.GetMethodID (class_ref, "parseBox", "(Lcom/googlecode/mp4parser/DataSource;Lcom/coremedia/iso/boxes/Container;)Lcom/coremedia/iso/boxes/Box;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The returned local reference is adopted by the wrapper through TransferLocalRef, so
			// no separate delete is needed.
			global::Com.Coremedia.Iso.Boxes.IBox __ret = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod (Handle, id_parseBox_Lcom_googlecode_mp4parser_DataSource_Lcom_coremedia_iso_boxes_Container_, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}
	}
}
