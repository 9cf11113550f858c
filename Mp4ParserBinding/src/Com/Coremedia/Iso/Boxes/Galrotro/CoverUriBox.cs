/*
 * Exposes a Java box object to managed code as LyricsUriBox's sibling CoverUriBox, a subclass of
 * AbstractFullBox whose content size, cover URI string, parsing and content writing all run in
 * Java. Each managed member forwards to the Java method with the matching JNI signature through
 * the static _members table, so the Java object holds all of the state. In the other direction,
 * Java reaches managed overrides through the static n_ callbacks. The delegates for those
 * callbacks are built on first request by the handler methods named in each Register attribute.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Galrotro {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.galrotro']/class[@name='CoverUriBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/vodafone/CoverUriBox", DoNotGenerateAcw=true)]
	public partial class CoverUriBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Binds the JNI class name from the Register attribute to this managed type; every member
		/// below looks up its Java method through this one table, shared by all instances.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/vodafone/CoverUriBox", typeof (CoverUriBox));

		internal static IntPtr class_ref {
			// Raw JNI class handle held by _members, for binding code that needs the class
			// reference itself.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this type's own table so that base-class calls resolve methods against this
			// Java class rather than AbstractFullBox's.
			get { return _members; }
		}

		/// <summary>
		/// This property and ThresholdType give the base binding code this class's Java class
		/// handle and managed type, both read from _members.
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
		/// Wraps a Java object that already exists; transfer tells the base whether this wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected CoverUriBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.galrotro']/class[@name='CoverUriBox']/constructor[@name='CoverUriBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CoverUriBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero handle means a Java object is already attached, as when Java created the
			// instance and this constructor only builds its managed peer, so a second Java object
			// must not be made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The runtime type is passed so the new Java object matches the actual managed
				// type, which may be a subclass. StartCreateInstance, SetHandle and
				// FinishCreateInstance must run in this order, because the handle has to be
				// attached before the Java constructor is finished on it.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// TransferLocalRef makes this wrapper the owner of the local reference returned by
				// StartCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getContentSize callback; it stays null until the
		/// runtime asks for the handler.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ContentSize; it creates the delegate on the first
		/// call and returns the cached one after that.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Runs when Java calls getContentSize. It finds the managed wrapper for the JNI this
		/// pointer without taking ownership of that reference and returns its ContentSize, which
		/// may be a managed override.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Galrotro.CoverUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.galrotro']/class[@name='CoverUriBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";
				try {
					// Calls Java getContentSize virtually and returns the long as it comes back.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getCoverUri;
#pragma warning disable 0169
		static Delegate GetGetCoverUriHandler ()
		{
			if (cb_getCoverUri == null)
				cb_getCoverUri = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCoverUri);
			return cb_getCoverUri;
		}

		static IntPtr n_GetCoverUri (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Galrotro.CoverUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString makes a new local reference, which Java receives as the return value.
			return JNIEnv.NewString (__this.CoverUri);
		}
#pragma warning restore 0169

		static Delegate cb_setCoverUri_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetCoverUri_Ljava_lang_String_Handler ()
		{
			if (cb_setCoverUri_Ljava_lang_String_ == null)
				cb_setCoverUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCoverUri_Ljava_lang_String_);
			return cb_setCoverUri_Ljava_lang_String_;
		}

		static void n_SetCoverUri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_coverUri)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Galrotro.CoverUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the string reference belongs to the calling Java frame, not to
			// this method.
			var coverUri = JNIEnv.GetString (native_coverUri, JniHandleOwnership.DoNotTransfer);
			__this.CoverUri = coverUri;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.galrotro']/class[@name='CoverUriBox']/method[@name='getCoverUri' and count(parameter)=0]"
		public virtual unsafe string CoverUri {
			[Register ("getCoverUri", "()Ljava/lang/String;", "GetGetCoverUriHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCoverUri.()Ljava/lang/String;", this, null);
					// TransferLocalRef lets GetString release the returned local reference once
					// the text has been copied into a managed string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCoverUri", "(Ljava/lang/String;)V", "GetSetCoverUri_Ljava_lang_String_Handler")]
			set {
				// The managed value becomes a Java string local reference that must outlive the
				// call below.
				IntPtr native_coverUri = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_coverUri);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCoverUri.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Deleted in finally so the local reference is released even when the Java
					// setter throws.
					JNIEnv.DeleteLocalRef (native_coverUri);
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
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Galrotro.CoverUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			// Java's parse call is routed here to the managed _parseDetails, so a managed subclass
			// can override parsing.
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.galrotro']/class[@name='CoverUriBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer goes to Java as a null reference rather than failing on the
				// managed side.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the managed ByteBuffer wrapper reachable until the Java call returns, so
				// its handle cannot be released while Java still uses it.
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
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Galrotro.CoverUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			// Java's getContent call is routed to the managed GetContent, so a managed override
			// takes effect.
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.galrotro']/class[@name='CoverUriBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// As in _parseDetails, a null buffer is sent as IntPtr.Zero.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Holds the buffer wrapper alive for the full length of the Java call.
				GC.KeepAlive (byteBuffer);
			}
		}
	}
}
