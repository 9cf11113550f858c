/*
 * Wraps a Java MP4 box class so .NET code can use it through JNI, holding a performer string and a
 * language string. Each property and method here calls the Java method of the same name on the
 * peer object, looked up in the shared static _members table by a "name.descriptor" key. Calls
 * also run the other way. The Register attribute on each member names a handler factory. That
 * factory lazily builds and caches a delegate around a static n_ method, which finds the managed
 * instance for the incoming handle and calls the virtual C# member, so a managed override can
 * answer calls made from Java. Strings and buffers cross the boundary as JNI references, and each
 * side releases or keeps alive its own.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Com.Coremedia.Iso.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='PerformerBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/PerformerBox", DoNotGenerateAcw=true)]
	public class PerformerBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Per-class binding table tying this managed type to the Java class path. Every invocation
		/// below resolves its method ID through it, and class_ref, JniPeerMembers, ThresholdClass
		/// and ThresholdType all read from it, so these agree with one another.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/PerformerBox", typeof (PerformerBox));

		/// <summary>
		/// Declared with new so that code reaching it through this type gets this class's JNI class
		/// handle rather than the base box class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reported to the runtime as the JNI class and the managed type of this binding. Both come
		/// from _members, so they always name the same class pair.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument says whether this wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected PerformerBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='PerformerBox']/constructor[@name='PerformerBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PerformerBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already attached, so the Java object exists. Running the Java
			// constructor again would create a second Java object and replace the first.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two-step creation with the no-argument descriptor "()V". StartCreateInstance
				// produces the Java object for the runtime type, and SetHandle takes over its
				// local reference. FinishCreateInstance then runs with this already holding the
				// handle, so the order of these three calls must stay as written.
				JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate. It is null until the first request and then reused for every
		/// later lookup.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Factory named by the Register attribute on the ContentSize getter. The runtime calls it
		/// to obtain the native callback for getContentSize.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Called from Java. It resolves the managed wrapper for native__this with DoNotTransfer,
		/// because that reference belongs to the JNI call, and it reads the virtual property so an
		/// override's value reaches Java.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.PerformerBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.PerformerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// The "()J" descriptor means no parameters and a 64-bit long result. The long comes back
		/// from Java unconverted.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='PerformerBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";

				try {
					long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getLanguage;
#pragma warning disable 0169
		static Delegate GetGetLanguageHandler ()
		{
			if (cb_getLanguage == null)
				cb_getLanguage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLanguage);
			return cb_getLanguage;
		}

		/// <summary>
		/// Called from Java for getLanguage. NewString turns the managed result into a new Java
		/// string local reference, which is handed back to Java as the return value.
		/// </summary>
		static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.PerformerBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.PerformerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Language);
		}
#pragma warning restore 0169

		static Delegate cb_setLanguage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLanguage_Ljava_lang_String_Handler ()
		{
			if (cb_setLanguage_Ljava_lang_String_ == null)
				cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLanguage_Ljava_lang_String_);
			return cb_setLanguage_Ljava_lang_String_;
		}

		/// <summary>
		/// Called from Java for setLanguage. GetString copies the Java string into a .NET string
		/// without releasing native_language, which still belongs to the caller.
		/// </summary>
		static void n_SetLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_language)
		{
			global::Com.Coremedia.Iso.Boxes.PerformerBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.PerformerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string language = JNIEnv.GetString (native_language, JniHandleOwnership.DoNotTransfer);
			__this.Language = language;
		}
#pragma warning restore 0169

		/// <summary>
		/// Language forwards to Java getLanguage and setLanguage. In the getter, TransferLocalRef
		/// lets GetString release the returned local reference after copying it, so repeated reads
		/// do not accumulate references.
		/// </summary>
		public virtual unsafe string Language {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='PerformerBox']/method[@name='getLanguage' and count(parameter)=0]"
			[Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
			get {
				const string __id = "getLanguage.()Ljava/lang/String;";

				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='PerformerBox']/method[@name='setLanguage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLanguage.(Ljava/lang/String;)V";
				// The setter creates a Java string local reference for value. The finally block
				// deletes it after the call, even if the Java method throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// A single stack-allocated argument slot. It only lives for this call, which
					// is enough because the Java invocation is synchronous.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getPerformer;
#pragma warning disable 0169
		static Delegate GetGetPerformerHandler ()
		{
			if (cb_getPerformer == null)
				cb_getPerformer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPerformer);
			return cb_getPerformer;
		}

		/// <summary>
		/// Same path as n_GetLanguage, for getPerformer.
		/// </summary>
		static IntPtr n_GetPerformer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.PerformerBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.PerformerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Performer);
		}
#pragma warning restore 0169

		static Delegate cb_setPerformer_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPerformer_Ljava_lang_String_Handler ()
		{
			if (cb_setPerformer_Ljava_lang_String_ == null)
				cb_setPerformer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPerformer_Ljava_lang_String_);
			return cb_setPerformer_Ljava_lang_String_;
		}

		/// <summary>
		/// Same path as n_SetLanguage_Ljava_lang_String_. The performer string is copied, and the
		/// caller's reference is left as it is.
		/// </summary>
		static void n_SetPerformer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_performer)
		{
			global::Com.Coremedia.Iso.Boxes.PerformerBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.PerformerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string performer = JNIEnv.GetString (native_performer, JniHandleOwnership.DoNotTransfer);
			__this.Performer = performer;
		}
#pragma warning restore 0169

		/// <summary>
		/// Performer follows the same get/set pattern as Language. The getter takes over and frees
		/// the returned local reference, and the setter frees the string it creates.
		/// </summary>
		public virtual unsafe string Performer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='PerformerBox']/method[@name='getPerformer' and count(parameter)=0]"
			[Register ("getPerformer", "()Ljava/lang/String;", "GetGetPerformerHandler")]
			get {
				const string __id = "getPerformer.()Ljava/lang/String;";

				try {
					JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='PerformerBox']/method[@name='setPerformer' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPerformer", "(Ljava/lang/String;)V", "GetSetPerformer_Ljava_lang_String_Handler")]
			set {
				const string __id = "setPerformer.(Ljava/lang/String;)V";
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

		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Called from Java for _parseDetails. Both the box and the ByteBuffer wrappers are looked
		/// up without ownership, because their references belong to the Java caller.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Coremedia.Iso.Boxes.PerformerBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.PerformerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='PerformerBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null content becomes IntPtr.Zero, which Java receives as a null reference.
				// Otherwise the buffer's existing handle is passed, and no new reference is
				// created.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the content wrapper reachable until the Java call returns. Otherwise it
				// could be collected while Java is still using its handle.
				GC.KeepAlive (content);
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

		/// <summary>
		/// Called from Java for getContent. It resolves this box and the target ByteBuffer without
		/// taking ownership, then dispatches to the virtual GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Coremedia.Iso.Boxes.PerformerBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.PerformerBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='PerformerBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the buffer the same way as _parseDetails: null becomes a Java null,
				// otherwise the wrapper's own handle is used.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds byteBuffer alive across the Java call, as in _parseDetails.
				GC.KeepAlive (byteBuffer);
			}
		}

	}
}
