using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Coremedia.Iso.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CopyrightBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/CopyrightBox", DoNotGenerateAcw=true)]
	public class CopyrightBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Raw JNI class handle read from the shared member table; it hides the base class's
		/// class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this type's member table, so its calls resolve against this Java
		/// class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, reports this binding's own Java class and managed type to the
		/// Java.Lang.Object base.
		/// </summary>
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
		/// Wraps an existing Java object; transfer decides who owns the passed reference.
		/// </summary>
		protected CopyrightBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type from the JNI class name; every member lookup below goes through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/coremedia/iso/boxes/CopyrightBox", typeof (CopyrightBox));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CopyrightBox']/constructor[@name='CopyrightBox' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CopyrightBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached to this peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass have its own Java class created; "()V" is the
				// constructor with no arguments.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is set before FinishCreateInstance runs the Java constructor, so
				// callbacks during construction can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_getContentSize;
		/// <summary>
		/// Builds the getContentSize delegate on first request and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetContentSize));
			return cb_getContentSize;
		}

		/// <summary>
		/// Java-to-managed entry for getContentSize; the Java this pointer is looked up without
		/// taking ownership.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CopyrightBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}

		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CopyrightBox']/method[@name='getContentSize' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					// "()J" is a no-argument method returning a long.
					long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __ret;
				} finally {
				}
			}
		}

		static Delegate cb_getCopyright;
		static Delegate GetGetCopyrightHandler ()
		{
			if (cb_getCopyright == null)
				cb_getCopyright = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCopyright));
			return cb_getCopyright;
		}

		static IntPtr n_GetCopyright (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CopyrightBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Copyright);
		}

		static Delegate cb_setCopyright_Ljava_lang_String_;
		static Delegate GetSetCopyright_Ljava_lang_String_Handler ()
		{
			if (cb_setCopyright_Ljava_lang_String_ == null)
				cb_setCopyright_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetCopyright_Ljava_lang_String_));
			return cb_setCopyright_Ljava_lang_String_;
		}

		/// <summary>
		/// GetString copies the Java string into a .NET string; DoNotTransfer leaves the reference
		/// with the Java caller.
		/// </summary>
		static void n_SetCopyright_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_copyright)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CopyrightBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var copyright = JNIEnv.GetString (native_copyright, JniHandleOwnership.DoNotTransfer);
			__this.Copyright = copyright;
		}

		public virtual unsafe string Copyright {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CopyrightBox']/method[@name='getCopyright' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getCopyright", "()Ljava/lang/String;", "GetGetCopyrightHandler")]
			get {
				try {
					global::Java.Interop.JniObjectReference __ret = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCopyright.()Ljava/lang/String;", this, null);
					// TransferLocalRef lets GetString release the returned local reference after
					// copying the characters.
					return JNIEnv.GetString (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setCopyright", "(Ljava/lang/String;)V", "GetSetCopyright_Ljava_lang_String_Handler")]
			set {
				// NewString creates a local reference to a Java string with the same characters;
				// it is deleted in the finally block whether or not the call throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCopyright.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Releasing the local reference stops repeated sets from accumulating JNI
					// local references.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getLanguage;
		static Delegate GetGetLanguageHandler ()
		{
			if (cb_getLanguage == null)
				cb_getLanguage = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLanguage));
			return cb_getLanguage;
		}

		static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CopyrightBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Language);
		}

		static Delegate cb_setLanguage_Ljava_lang_String_;
		static Delegate GetSetLanguage_Ljava_lang_String_Handler ()
		{
			if (cb_setLanguage_Ljava_lang_String_ == null)
				cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetLanguage_Ljava_lang_String_));
			return cb_setLanguage_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed entry for setLanguage; the string is copied and assigned through the
		/// managed property so an override runs.
		/// </summary>
		static void n_SetLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_language)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CopyrightBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var language = JNIEnv.GetString (native_language, JniHandleOwnership.DoNotTransfer);
			__this.Language = language;
		}

		public virtual unsafe string Language {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CopyrightBox']/method[@name='getLanguage' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
			get {
				try {
					// "()Ljava/lang/String;" is a no-argument method returning a Java string,
					// copied into a .NET string here.
					global::Java.Interop.JniObjectReference __ret = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLanguage.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler")]
			set {
				// The Java copy of value exists only for this call and is deleted in the finally
				// block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLanguage.(Ljava/lang/String;)V", this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n__parseDetails_Ljava_nio_ByteBuffer_));
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-to-managed entry for _parseDetails; box and buffer are looked up without taking
		/// ownership.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CopyrightBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CopyrightBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the managed buffer wrapper reachable until the Java call returns.
				GC.KeepAlive (content);
			}
		}

		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_GetContent_Ljava_nio_ByteBuffer_));
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-to-managed entry for getContent, passing the buffer on to the managed GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CopyrightBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CopyrightBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null handling as _parseDetails.
				__args [0] = new JniArgumentValue (byteBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Holds the buffer wrapper alive for the duration of the Java call.
				GC.KeepAlive (byteBuffer);
			}
		}

	}
}
