/*
 * Wraps a Java box class so .NET code can create it, read its data-reference fields, and have the
 * Java side parse or write its bytes. Every managed member forwards to the Java object through the
 * static _members table, which picks the Java method by a "name.signature" key. For the
 * overridable members, calls also run the other way. Java calls a static n_ method, registered
 * through the Get...Handler named in each Register attribute. That method finds the managed peer
 * and reads its possibly overridden member. The default constructor must attach a Java object
 * before any instance member is used, since every forwarded call goes through Handle.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Apple {
	/// <summary>
	/// <para>Defines data references
	/// Defined in The Quicktime Spec. Not in ISO 14496-12.
	/// </para>
	/// </summary>
	/// <java-name>
	/// com/coremedia/iso/boxes/apple/AppleDataReferenceBox
	/// </java-name>
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/apple/AppleDataReferenceBox", DoNotGenerateAcw=true)]
	public class AppleDataReferenceBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// JNI class handle of the Java class, taken from the shared peer table; it belongs to the
		/// class, not to any instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this type's member table as the instance's peer members, so lookups
		/// for this object use the Java class named in _members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Instance reference stored in this type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the base peer code which Java class and which managed
		/// type this binding stands for; both come from _members, so the pair always matches.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this peer takes over
		/// the passed reference or leaves it with the caller.
		/// </summary>
		protected AppleDataReferenceBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataReferenceBox']/constructor[@name='AppleDataReferenceBox' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AppleDataReferenceBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A subclass or the runtime may already have attached a Java object by the time this
			// body runs; in that case nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object for the actual runtime type, so a managed subclass gets
				// its own Java counterpart. SetHandle takes ownership of the returned local
				// reference, and only then does FinishCreateInstance run the Java no-argument
				// constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Callback delegate, built on the first request for the handler and reused for every later
		/// one.
		/// </summary>
		static Delegate cb_getContentSize;
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point Java uses for getContentSize on a managed subclass. It finds the managed
		/// peer without taking the JNI-owned reference, then returns its ContentSize, which may be
		/// an override.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataReferenceBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					// Returns whatever the Java getContentSize yields, as a long, matching the "J"
					// in the signature.
					long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __ret;
				} finally {
				}
			}
		}

		static Delegate cb_getDataReference;
		static Delegate GetGetDataReferenceHandler ()
		{
			if (cb_getDataReference == null)
				cb_getDataReference = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDataReference);
			return cb_getDataReference;
		}

		/// <summary>
		/// Same callback pattern for a string getter: the managed string is turned into a new Java
		/// string reference and handed back to Java.
		/// </summary>
		static IntPtr n_GetDataReference (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.DataReference);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataReferenceBox']/method[@name='getDataReference' and count(parameter)=0]"
		public virtual unsafe string DataReference {
			[global::Android.Runtime.Register ("getDataReference", "()Ljava/lang/String;", "GetGetDataReferenceHandler")]
			get {
				try {
					// The Java string comes back as a local reference; GetString converts it and,
					// because of TransferLocalRef, releases that reference, so nothing is left to
					// free here.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDataReference.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getDataReferenceSize;
		static Delegate GetGetDataReferenceSizeHandler ()
		{
			if (cb_getDataReferenceSize == null)
				cb_getDataReferenceSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDataReferenceSize);
			return cb_getDataReferenceSize;
		}

		/// <summary>
		/// Callback for getDataReferenceSize; it reads the managed DataReferenceSize property, so
		/// an override in a subclass is what Java sees.
		/// </summary>
		static long n_GetDataReferenceSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DataReferenceSize;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataReferenceBox']/method[@name='getDataReferenceSize' and count(parameter)=0]"
		public virtual unsafe long DataReferenceSize {
			[global::Android.Runtime.Register ("getDataReferenceSize", "()J", "GetGetDataReferenceSizeHandler")]
			get {
				try {
					long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getDataReferenceSize.()J", this, null);
					return __ret;
				} finally {
				}
			}
		}

		static Delegate cb_getDataReferenceType;
		static Delegate GetGetDataReferenceTypeHandler ()
		{
			if (cb_getDataReferenceType == null)
				cb_getDataReferenceType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDataReferenceType);
			return cb_getDataReferenceType;
		}

		/// <summary>
		/// Callback for getDataReferenceType, built like the one for getDataReference.
		/// </summary>
		static IntPtr n_GetDataReferenceType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.DataReferenceType);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataReferenceBox']/method[@name='getDataReferenceType' and count(parameter)=0]"
		public virtual unsafe string DataReferenceType {
			[global::Android.Runtime.Register ("getDataReferenceType", "()Ljava/lang/String;", "GetGetDataReferenceTypeHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getDataReferenceType.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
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
		/// Wraps both JNI handles as managed objects without taking ownership, then runs the
		/// managed _parseDetails, so a subclass override receives the buffer Java passed in.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (content);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataReferenceBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null buffer becomes a null Java reference (IntPtr.Zero) instead of throwing
				// here; how null is handled is left to the Java method.
				__a [0] = new global::Java.Interop.JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __a);
			} finally {
				// Keeps content reachable until the Java call has returned, so its handle is not
				// collected while Java may still use it.
				global::System.GC.KeepAlive (content);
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
		/// Mirror of the _parseDetails callback, for getContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			__this.GetContent (byteBuffer);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataReferenceBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			try {
				var __a = stackalloc global::Java.Interop.JniArgumentValue [1];
				__a [0] = new global::Java.Interop.JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				// The same null-to-IntPtr.Zero rule and KeepAlive guard as in _parseDetails apply
				// to byteBuffer.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __a);
			} finally {
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// One member table shared by every instance; it binds the Java class name to this managed
		/// type and resolves the methods named by the "name.signature" keys above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/apple/AppleDataReferenceBox", typeof (AppleDataReferenceBox));
	}
}
