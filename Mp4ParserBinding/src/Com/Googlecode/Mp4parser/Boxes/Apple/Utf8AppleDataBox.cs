/*
 * Binds an abstract Java data box whose value is a string, exposing its data length, value,
 * parsing and writing to managed code. Managed calls reach Java through _members. The static n_
 * callbacks let Java's calls of these methods reach managed overrides, converting strings and byte
 * arrays between the two sides. Because the class is abstract, Java instances without a managed
 * subclass are wrapped by the separate invoker type. Managed subclasses create their Java object
 * through the protected string constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Nio;

namespace Com.Googlecode.Mp4parser.Boxes.Apple {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='Utf8AppleDataBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/Utf8AppleDataBox", DoNotGenerateAcw=true)]
	public abstract class Utf8AppleDataBox : global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox {
		/// <summary>
		/// JNI handle of the bound Java class, taken from _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this abstract class's own lookup table, so calls resolve against this Java
		/// class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Wraps an existing Java reference; used by the invoker and by the runtime when no new
		/// Java object is needed.
		/// </summary>
		protected Utf8AppleDataBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lazily built callback delegates, one per overridable Java method.
		/// </summary>
		static Delegate cb_getDataLength;
		static Delegate cb_getValue;
		static Delegate cb_setValue_Ljava_lang_String_;
		static Delegate cb_parseData_Ljava_nio_ByteBuffer_;
		static Delegate cb_writeData;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='Utf8AppleDataBox']/constructor[@name='Utf8AppleDataBox' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		protected unsafe Utf8AppleDataBox (string type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when the handle is already set, so a peer created from Java does not
			// get a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Makes a Java string for the type argument as a local reference. It must outlive both
			// creation steps and is deleted in the finally block.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				// Allocates the Java object for the runtime type and takes over its local
				// reference. FinishCreateInstance then runs the one-string Java constructor with
				// the same arguments.
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Frees the local string reference even if creation throws.
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		private static Delegate GetGetDataLengthHandler ()
		{
			if (cb_getDataLength == null)
				cb_getDataLength = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDataLength);
			return cb_getDataLength;
		}

		/// <summary>
		/// Java-to-managed path for getDataLength; returns the managed peer's DataLength as a jint.
		/// </summary>
		static int n_GetDataLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DataLength;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='Utf8AppleDataBox']/method[@name='getDataLength' and count(parameter)=0]"
		protected override unsafe int DataLength {
			[Register ("getDataLength", "()I", "GetGetDataLengthHandler")]
			get {
				// Signature "()I": no arguments, int result.
				const string __id = "getDataLength.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		private static Delegate GetGetValueHandler ()
		{
			if (cb_getValue == null)
				cb_getValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetValue);
			return cb_getValue;
		}

		/// <summary>
		/// Hands the managed Value back to Java. NewString creates a new Java string reference that
		/// becomes the return value.
		/// </summary>
		static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Value);
		}

		private static Delegate GetSetValue_Ljava_lang_String_Handler ()
		{
			if (cb_setValue_Ljava_lang_String_ == null)
				cb_setValue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetValue_Ljava_lang_String_);
			return cb_setValue_Ljava_lang_String_;
		}

		static void n_SetValue_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming string reference belongs to the Java caller, so it is read with
			// DoNotTransfer and not deleted here.
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Value = value;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='Utf8AppleDataBox']/method[@name='getValue' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='Utf8AppleDataBox']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public virtual unsafe string Value {
			[Register ("getValue", "()Ljava/lang/String;", "GetGetValueHandler")]
			get {
				const string __id = "getValue.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef converts the result to a C# string and releases the local
					// reference. The null-forgiving operator only silences the compiler, so a null
					// Java string still yields null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			[Register ("setValue", "(Ljava/lang/String;)V", "GetSetValue_Ljava_lang_String_Handler")]
			set {
				const string __id = "setValue.(Ljava/lang/String;)V";
				// The Java copy of the value lives only for this call and is deleted in finally.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		private static Delegate GetParseData_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parseData_Ljava_nio_ByteBuffer_ == null)
				cb_parseData_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ParseData_Ljava_nio_ByteBuffer_);
			return cb_parseData_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Routes Java's parseData call into the managed ParseData, passing the data buffer as an
		/// existing wrapper.
		/// </summary>
		static void n_ParseData_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer data = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_data, JniHandleOwnership.DoNotTransfer)!;
			__this.ParseData (data);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='Utf8AppleDataBox']/method[@name='parseData' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("parseData", "(Ljava/nio/ByteBuffer;)V", "GetParseData_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void ParseData (global::Java.Nio.ByteBuffer data)
		{
			const string __id = "parseData.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer becomes a null Java reference.
				__args [0] = new JniArgumentValue ((data == null) ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the buffer wrapper alive until the Java call ends.
				global::System.GC.KeepAlive (data);
			}
		}

		private static Delegate GetWriteDataHandler ()
		{
			if (cb_writeData == null)
				cb_writeData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_WriteData);
			return cb_writeData;
		}

		/// <summary>
		/// Java-to-managed writeData. It calls the managed WriteData and turns the resulting byte[]
		/// into a new Java byte array for the caller.
		/// </summary>
		static IntPtr n_WriteData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.WriteData ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='Utf8AppleDataBox']/method[@name='writeData' and count(parameter)=0]"
		[Register ("writeData", "()[B", "GetWriteDataHandler")]
		protected override unsafe byte[] WriteData ()
		{
			// Signature "()[B": no arguments, Java byte array result.
			const string __id = "writeData.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the returned Java byte array to a managed byte[] and releases its local
				// reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Lookup table for this abstract class; the invoker keeps its own table under the same
		/// Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/Utf8AppleDataBox", typeof (Utf8AppleDataBox));
	}
}
