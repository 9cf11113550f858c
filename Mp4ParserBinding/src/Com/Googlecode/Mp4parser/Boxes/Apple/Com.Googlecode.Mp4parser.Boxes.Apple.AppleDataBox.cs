/*
 * Exposes the Java AppleDataBox class to managed code and lets managed subclasses override its
 * Java methods. Calls from managed code go through the shared _members cache. It looks up each
 * Java method by a "name.signature" key and invokes it on this object's handle. Calls from Java
 * arrive at the static n_ methods. Their delegates are built once by the Get...Handler methods
 * named in each Register attribute. Each n_ method finds the managed peer for the Java this and
 * calls the matching property or method. References received in callbacks are only borrowed
 * (DoNotTransfer). Local references returned from Java calls are taken over (TransferLocalRef) and
 * freed by the wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Apple {
	/// <summary>
	/// Binds this managed type to the given Java class path. DoNotGenerateAcw=true means no Java
	/// wrapper class is emitted for it, because that Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/AppleDataBox", DoNotGenerateAcw=true)]
	public abstract class AppleDataBox : global::Com.Googlecode.Mp4parser.AbstractBox {
// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']"
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/AppleDataBox", typeof (AppleDataBox));

		/// <summary>
		/// Raw JNI handle of the Java class. The new modifier hides the base class's class_ref, so
		/// code in this type gets its own class and not AbstractBox's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's cache lets base-class code in the runtime dispatch through
			// AppleDataBox's members.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Java.Interop compares the instance's managed type with ThresholdClass and
			// ThresholdType to choose between a plain virtual call and a non-virtual call to this
			// class's Java method. The non-virtual call stops a managed override that calls base
			// from looping back into itself.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example when one reaches managed code. The
		/// transfer value says whether this wrapper takes over the given reference or leaves it
		/// with its owner.
		/// </summary>
		protected AppleDataBox (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object through the Java constructor with signature
		/// "(Ljava/lang/String;I)V", which takes a String and an int and returns void. The base
		/// call passes IntPtr.Zero, so Handle starts empty and the body can set it.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;I)V", "")]
		protected unsafe AppleDataBox (string? type, int dataType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists and this managed peer is being
			// attached to it, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Converts the managed string to a Java local reference, so the constructor receives a
			// Java String; a null string becomes a Java null.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				// Both arguments live on the stack and are read by StartCreateInstance and again
				// by FinishCreateInstance.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_type);
				__args [1] = new JniArgumentValue (dataType);
				// GetType() rather than typeof(AppleDataBox) lets a managed subclass get an
				// instance of its own Java wrapper class. Creation is split around SetHandle, so
				// the peer's handle is set before FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I)V", this, __args);
			} finally {
				// Frees the temporary local reference to the string whether or not creation threw.
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getContentSize. It is built on first request by the
		/// handler named in the property's Register attribute and reused afterwards.
		/// </summary>
		static Delegate? cb_getContentSize;
		static Delegate GetGetContentSizeHandler ()
		{
			// CreateDelegate wraps n_GetContentSize so that an exception thrown in managed code is
			// handed to the runtime's exception handling instead of crossing JNI unhandled.
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetContentSize));
			return cb_getContentSize;
		}

		/// <summary>
		/// Entered from Java when a managed subclass overrides ContentSize. The this reference
		/// belongs to the JNI call frame, so it is only borrowed with DoNotTransfer.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			// Maps the Java getter getContentSize, signature "()J" (no arguments, long result), to
			// this property and names its callback handler.
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					// The call goes to the Java method, so an override in a Java subclass, or in a
					// managed subclass through the callback above, supplies the value.
					long __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getDataCountry;
		static Delegate GetGetDataCountryHandler ()
		{
			if (cb_getDataCountry == null)
				cb_getDataCountry = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDataCountry));
			return cb_getDataCountry;
		}

		/// <summary>
		/// Callback for Java calls to getDataCountry. It reads the managed property, so a managed
		/// override is honoured.
		/// </summary>
		static int n_GetDataCountry (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataCountry;
		}

		static Delegate? cb_setDataCountry_I;
		static Delegate GetSetDataCountry_IHandler ()
		{
			if (cb_setDataCountry_I == null)
				cb_setDataCountry_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDataCountry_I));
			return cb_setDataCountry_I;
		}

		/// <summary>
		/// Callback for setDataCountry. The int arrives by value, so only the this reference needs
		/// wrapping.
		/// </summary>
		static void n_SetDataCountry_I (IntPtr jnienv, IntPtr native__this, int dataCountry)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DataCountry = dataCountry;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='getDataCountry' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='setDataCountry' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int DataCountry {
			// The getter maps getDataCountry "()I" and the setter maps setDataCountry "(I)V". No
			// value is kept on the managed side; each read and write goes to the Java object.
			[global::Android.Runtime.Register ("getDataCountry", "()I", "GetGetDataCountryHandler")]
			get {
				try {
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getDataCountry.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setDataCountry", "(I)V", "GetSetDataCountry_IHandler")]
			set {
				try {
					// Packs the single int argument on the stack for the JNI call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDataCountry.(I)V", this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getDataLanguage;
		static Delegate GetGetDataLanguageHandler ()
		{
			if (cb_getDataLanguage == null)
				cb_getDataLanguage = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDataLanguage));
			return cb_getDataLanguage;
		}

		/// <summary>
		/// Same pattern as the country callbacks, for getDataLanguage.
		/// </summary>
		static int n_GetDataLanguage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataLanguage;
		}

		static Delegate? cb_setDataLanguage_I;
		static Delegate GetSetDataLanguage_IHandler ()
		{
			if (cb_setDataLanguage_I == null)
				cb_setDataLanguage_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDataLanguage_I));
			return cb_setDataLanguage_I;
		}

		/// <summary>
		/// Callback for setDataLanguage; it forwards the int to the managed setter.
		/// </summary>
		static void n_SetDataLanguage_I (IntPtr jnienv, IntPtr native__this, int dataLanguage)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DataLanguage = dataLanguage;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='getDataLanguage' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='setDataLanguage' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int DataLanguage {
			// Reads and writes go straight to the Java getDataLanguage and setDataLanguage, with
			// nothing cached here.
			[global::Android.Runtime.Register ("getDataLanguage", "()I", "GetGetDataLanguageHandler")]
			get {
				try {
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getDataLanguage.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setDataLanguage", "(I)V", "GetSetDataLanguage_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDataLanguage.(I)V", this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getDataLength;
		static Delegate GetGetDataLengthHandler ()
		{
			if (cb_getDataLength == null)
				cb_getDataLength = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDataLength));
			return cb_getDataLength;
		}

		/// <summary>
		/// The only route from Java to a managed DataLength, since the property is abstract in this
		/// class.
		/// </summary>
		static int n_GetDataLength (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataLength;
		}

		/// <summary>
		/// Abstract: a managed subclass must supply the value. Java subclasses are served by
		/// AppleDataBoxInvoker's override, which calls back into Java.
		/// </summary>
		protected abstract int DataLength {
			[global::Android.Runtime.Register ("getDataLength", "()I", "GetGetDataLengthHandler")]
			get;
		}

		static Delegate? cb_getDataType;
		static Delegate GetGetDataTypeHandler ()
		{
			if (cb_getDataType == null)
				cb_getDataType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDataType));
			return cb_getDataType;
		}

		static int n_GetDataType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataType;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='getDataType' and count(parameter)=0]"
		public virtual unsafe int DataType {
			// Read-only on the managed side: only getDataType "()I" is bound.
			[global::Android.Runtime.Register ("getDataType", "()I", "GetGetDataTypeHandler")]
			get {
				try {
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getDataType.()I", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getLanguageString;
		static Delegate GetGetLanguageStringHandler ()
		{
			if (cb_getLanguageString == null)
				cb_getLanguageString = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLanguageString));
			return cb_getLanguageString;
		}

		static IntPtr n_GetLanguageString (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString gives Java a new local reference as the return value; a null string
			// becomes a Java null.
			return JNIEnv.NewString (__this.LanguageString);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='getLanguageString' and count(parameter)=0]"
		public virtual unsafe string? LanguageString {
			[global::Android.Runtime.Register ("getLanguageString", "()Ljava/lang/String;", "GetGetLanguageStringHandler")]
			get {
				try {
					global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLanguageString.()Ljava/lang/String;", this, null);
					// With TransferLocalRef, GetString frees the returned reference after copying
					// its text; a Java null gives a managed null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n__parseDetails_Ljava_nio_ByteBuffer_));
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Callback when Java calls _parseDetails on a managed subclass. The buffer is wrapped
		/// without ownership because the caller owns that reference.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the buffer wrapper alive until the JNI call returns, so a collection
				// cannot finalize it and free its handle while Java is still using it.
				global::System.GC.KeepAlive (content);
			}
		}

		static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_GetContent_Ljava_nio_ByteBuffer_));
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			// Forwards the borrowed buffer to the managed GetContent, which may be a subclass
			// override.
			__this.GetContent (byteBuffer);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				// The same Java buffer object is passed, so writes or position changes made by the
				// Java method are visible through the caller's wrapper afterwards.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Same reason as in _parseDetails: the wrapper must outlive the call that uses its
				// handle.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		static Delegate? cb_parseData_Ljava_nio_ByteBuffer_;
		static Delegate GetParseData_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parseData_Ljava_nio_ByteBuffer_ == null)
				cb_parseData_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_ParseData_Ljava_nio_ByteBuffer_));
			return cb_parseData_Ljava_nio_ByteBuffer_;
		}

		static void n_ParseData_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The only way Java reaches a managed ParseData, because the method has no Java call
			// of its own in this class.
			__this.ParseData (p0);
		}

		/// <summary>
		/// Abstract: managed subclasses implement it, and Java implementations are reached through
		/// AppleDataBoxInvoker.
		/// </summary>
		[global::Android.Runtime.Register ("parseData", "(Ljava/nio/ByteBuffer;)V", "GetParseData_Ljava_nio_ByteBuffer_Handler")]
		protected abstract void ParseData (global::Java.Nio.ByteBuffer? p0);

		static Delegate? cb_parseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_;
		static Delegate GetParseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_ == null)
				cb_parseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_ParseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_));
			return cb_parseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_;
		}

		static IntPtr n_ParseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle makes a new local reference for the buffer that the managed
			// override returns, and Java takes it as the result; a null return gives a zero
			// handle.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ParseDataLength4ccTypeCountryLanguageAndReturnRest (content));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='parseDataLength4ccTypeCountryLanguageAndReturnRest' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("parseDataLength4ccTypeCountryLanguageAndReturnRest", "(Ljava/nio/ByteBuffer;)Ljava/nio/ByteBuffer;", "GetParseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_Handler")]
		protected virtual unsafe global::Java.Nio.ByteBuffer? ParseDataLength4ccTypeCountryLanguageAndReturnRest (global::Java.Nio.ByteBuffer? content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("parseDataLength4ccTypeCountryLanguageAndReturnRest.(Ljava/nio/ByteBuffer;)Ljava/nio/ByteBuffer;", this, __args);
				// Wraps the returned buffer and takes over its local reference; a Java null comes
				// back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (content);
			}
		}

		static Delegate? cb_writeData;
		static Delegate GetWriteDataHandler ()
		{
			if (cb_writeData == null)
				cb_writeData = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_WriteData));
			return cb_writeData;
		}

		static IntPtr n_WriteData (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed bytes into a new Java byte[], so later changes to either
			// array are not seen in the other.
			return JNIEnv.NewArray (__this.WriteData ());
		}

		/// <summary>
		/// Abstract method whose Java signature "()[B" means no arguments and a byte-array result.
		/// </summary>
		[global::Android.Runtime.Register ("writeData", "()[B", "GetWriteDataHandler")]
		protected abstract byte[] WriteData ();

		static Delegate? cb_writeDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_;
		static Delegate GetWriteDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_writeDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_ == null)
				cb_writeDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_WriteDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_));
			return cb_writeDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_;
		}

		static void n_WriteDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			// Callback that forwards the borrowed buffer to the managed
			// WriteDataLength4ccTypeCountryLanguage.
			__this.WriteDataLength4ccTypeCountryLanguage (content);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='writeDataLength4ccTypeCountryLanguage' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("writeDataLength4ccTypeCountryLanguage", "(Ljava/nio/ByteBuffer;)V", "GetWriteDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_Handler")]
		protected virtual unsafe void WriteDataLength4ccTypeCountryLanguage (global::Java.Nio.ByteBuffer? content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				// Forwards to the Java method of the same name with the caller's buffer; null is
				// passed as a zero handle.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeDataLength4ccTypeCountryLanguage.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (content);
			}
		}

	}
}
