/*
 * Exposes a Java box object to managed code as LyricsUriBox, an AbstractFullBox subclass whose
 * content size, lyrics URI string, parsing and content writing are all carried out by Java.
 * Managed members pass each call to the Java method with the same JNI signature through the shared
 * static _members table, so the Java object alone holds the state. Calls from Java into overridden
 * members come back through the static n_ methods. The handler methods named in the Register
 * attributes create and cache the delegates for those methods lazily.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Galrotro {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.galrotro']/class[@name='LyricsUriBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/vodafone/LyricsUriBox", DoNotGenerateAcw=true)]
	public partial class LyricsUriBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// One table per class ties the JNI class name in the Register attribute to this managed
		/// type; all instances share it to find their Java methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/vodafone/LyricsUriBox", typeof (LyricsUriBox));

		internal static IntPtr class_ref {
			// Exposes the JNI class reference from _members for binding code that needs the class
			// handle directly.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Supplying this type's table makes base-class calls find methods on this Java class
			// and not on AbstractFullBox.
			get { return _members; }
		}

		/// <summary>
		/// This property and ThresholdType report this class's Java class handle and managed type
		/// to the base binding code, both read from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap an existing Java object; transfer says whether ownership of javaReference
		/// passes to this wrapper.
		/// </summary>
		protected LyricsUriBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.galrotro']/class[@name='LyricsUriBox']/constructor[@name='LyricsUriBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LyricsUriBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// If a handle is already set, the Java object exists, for instance because Java
			// created it and is now getting its managed peer, so no new Java object is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type lets a managed subclass get a Java object of its own
				// type. The three creation steps must stay in order: the handle is attached before
				// FinishCreateInstance completes the Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// With TransferLocalRef this wrapper owns the local reference from
				// StartCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the getContentSize callback delegate once the runtime has first asked for it.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ContentSize; it builds the delegate on the first call
		/// and reuses it afterwards.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point for a Java call to getContentSize. It looks up the managed wrapper for the
		/// JNI this pointer without owning the reference and returns ContentSize, which a managed
		/// subclass may override.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Galrotro.LyricsUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.galrotro']/class[@name='LyricsUriBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";
				try {
					// Virtual Java call, with the long result passed straight back.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getLyricsUri;
#pragma warning disable 0169
		static Delegate GetGetLyricsUriHandler ()
		{
			if (cb_getLyricsUri == null)
				cb_getLyricsUri = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLyricsUri);
			return cb_getLyricsUri;
		}

		static IntPtr n_GetLyricsUri (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Galrotro.LyricsUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The local reference made by NewString is handed back to Java as the return value.
			return JNIEnv.NewString (__this.LyricsUri);
		}
#pragma warning restore 0169

		static Delegate cb_setLyricsUri_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLyricsUri_Ljava_lang_String_Handler ()
		{
			if (cb_setLyricsUri_Ljava_lang_String_ == null)
				cb_setLyricsUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLyricsUri_Ljava_lang_String_);
			return cb_setLyricsUri_Ljava_lang_String_;
		}

		static void n_SetLyricsUri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_lyricsUri)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Galrotro.LyricsUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string reference is owned by the calling Java frame, hence DoNotTransfer.
			var lyricsUri = JNIEnv.GetString (native_lyricsUri, JniHandleOwnership.DoNotTransfer);
			__this.LyricsUri = lyricsUri;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.galrotro']/class[@name='LyricsUriBox']/method[@name='getLyricsUri' and count(parameter)=0]"
		public virtual unsafe string LyricsUri {
			[Register ("getLyricsUri", "()Ljava/lang/String;", "GetGetLyricsUriHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getLyricsUri.()Ljava/lang/String;", this, null);
					// GetString copies the text into a managed string and, with TransferLocalRef,
					// frees the local reference returned by the call.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setLyricsUri", "(Ljava/lang/String;)V", "GetSetLyricsUri_Ljava_lang_String_Handler")]
			set {
				// Makes a Java string local reference from value to pass as the only argument.
				IntPtr native_lyricsUri = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_lyricsUri);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setLyricsUri.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Freed in finally so the reference is released even if the Java setter
					// throws.
					JNIEnv.DeleteLocalRef (native_lyricsUri);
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

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Galrotro.LyricsUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			// Sends Java's parse call to the managed _parseDetails, where a managed subclass may
			// have replaced it.
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.galrotro']/class[@name='LyricsUriBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null content buffer is passed on to Java as a null reference.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the content wrapper reachable until Java has returned, so its handle stays
				// valid during the call.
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

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Galrotro.LyricsUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			// Sends Java's getContent call to the managed GetContent, so a managed override is
			// used.
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.galrotro']/class[@name='LyricsUriBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// As in _parseDetails, null becomes IntPtr.Zero instead of throwing here.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Holds the managed buffer wrapper alive until the Java call has finished.
				GC.KeepAlive (byteBuffer);
			}
		}
	}
}
