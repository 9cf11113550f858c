/*
 * Exposes a Java box class holding two string locations to managed code, forwarding each member
 * call across JNI to the Java object whose handle this wrapper holds. Managed-to-Java calls go
 * through the shared `_members` table, which resolves Java methods by name and signature. The
 * static `n_*` methods run the other way: Java calls them when a managed subclass overrides a
 * member, and they forward to the managed override. Each `n_*` method is reached through a
 * delegate that a `Get*Handler` method creates once and caches. Arguments that are converted to
 * Java strings are deleted after the call, and passed buffers are kept reachable until the call
 * ends.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Java.Nio;
using System.Runtime.CompilerServices;

namespace Com.Googlecode.Mp4parser.Boxes.Dece
{
	[global::Android.Runtime.Register("com/googlecode/mp4parser/boxes/dece/BaseLocationBox", DoNotGenerateAcw=true)]
	public class BaseLocationBox : AbstractFullBox
	{
		/// <summary>
		/// Method lookup table bound to the Java class name; every constructor, property and method
		/// below invokes Java through it, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/dece/BaseLocationBox", typeof (BaseLocationBox));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same peer type that `_members`
		/// resolves.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that the binding runtime uses to tell this class apart from managed
		/// subclasses.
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
		/// Wraps a Java object that already exists; `transfer` tells whether this wrapper takes
		/// over the given reference or leaves it with the caller.
		/// </summary>
		protected BaseLocationBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe BaseLocationBox() : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java side created this object and is activating its
			// managed peer, so no second Java instance may be made.
			if (Handle != IntPtr.Zero)
				return;
			try {

				// `GetType()` is passed so that for a managed subclass the Java instance is made
				// for the subclass's Java type rather than this class.
				if (GetType () != typeof (BaseLocationBox)) {
					// `StartCreateInstance` allocates the Java object and `TransferLocalRef` hands
					// its local reference to this wrapper; `FinishCreateInstance` then runs the
					// Java `()V` constructor on it.
					SetHandle (
							_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle,
							JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
					return;
				}

				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle,
						JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe BaseLocationBox(string? baseLocation, string? purchaseLocation) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both strings become Java local references before `try`, so the `finally` block can
			// always delete them.
			IntPtr native_baseLocation = JNIEnv.NewString (baseLocation);
			IntPtr native_purchaseLocation = JNIEnv.NewString (purchaseLocation);
			try {
				// Holds exactly two arguments, matching the two parameters in the JNI signature;
				// index 0 is the base location and index 1 is the purchase location.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_baseLocation);
				__args [1] = new JniArgumentValue (native_purchaseLocation);
				if (GetType () != typeof (BaseLocationBox)) {
					SetHandle (
							_members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args).Handle,
							JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
					return;
				}

				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args).Handle,
						JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// The Java constructor has returned by now, so the temporary string references are
				// no longer needed; deleting them keeps the JNI local-reference table from filling
				// up.
				JNIEnv.DeleteLocalRef (native_baseLocation);
				JNIEnv.DeleteLocalRef (native_purchaseLocation);
			}
		}

		/// <summary>
		/// Cached delegate for `n_GetBaseLocation`, created on the first call to the handler getter
		/// and reused afterwards.
		/// </summary>
		static Delegate? cb_getBaseLocation;
#pragma warning disable 0169
		/// <summary>
		/// Named in the `Register` attribute of the `BaseLocation` getter, so the runtime calls it
		/// when it binds the Java method to a managed override.
		/// </summary>
		static Delegate GetGetBaseLocationHandler ()
		{
			if (cb_getBaseLocation == null)
				cb_getBaseLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBaseLocation);
			return cb_getBaseLocation;
		}

		/// <summary>
		/// Entry point for calls from Java: looks up the managed peer without taking over
		/// `native__this`, reads the property, which may be a subclass override, and returns a new
		/// Java string.
		/// </summary>
		static IntPtr n_GetBaseLocation (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.BaseLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.BaseLocation);
		}
#pragma warning restore 0169

		static Delegate? cb_setBaseLocation_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetBaseLocation_Ljava_lang_String_Handler ()
		{
			if (cb_setBaseLocation_Ljava_lang_String_ == null)
				cb_setBaseLocation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBaseLocation_Ljava_lang_String_);
			return cb_setBaseLocation_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for the setter: the incoming Java string is copied into a managed
		/// string without releasing the caller's reference, then assigned through the virtual
		/// property.
		/// </summary>
		static void n_SetBaseLocation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_baseLocation)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.BaseLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var baseLocation = JNIEnv.GetString (native_baseLocation, JniHandleOwnership.DoNotTransfer);
			__this.BaseLocation = baseLocation;
		}
#pragma warning restore 0169

		public virtual unsafe string? BaseLocation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.dece']/class[@name='BaseLocationBox']/method[@name='getBaseLocation' and count(parameter)=0]"
			[Register ("getBaseLocation", "()Ljava/lang/String;", "GetGetBaseLocationHandler")]
			get  {
				try {
					// Calls the Java getter; virtual dispatch lets a Java subclass's override run.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBaseLocation.()Ljava/lang/String;", this, null);
					// `TransferLocalRef` converts the returned Java string and frees its local
					// reference in one step.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.dece']/class[@name='BaseLocationBox']/method[@name='setBaseLocation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setBaseLocation", "(Ljava/lang/String;)V", "GetSetBaseLocation_Ljava_lang_String_Handler")]
			set  {
				// The value is converted to a Java string before `try`, so `finally` can delete
				// that reference even when the Java setter throws.
				IntPtr native_baseLocation = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_baseLocation);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setBaseLocation.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_baseLocation);
				}
			}
		}

		/// <summary>
		/// Cached delegate for `n_GetContentSize`, built lazily like the other callbacks.
		/// </summary>
		static Delegate? cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Lets Java read the size from a managed override of `ContentSize`; the JNI `J` type maps
		/// directly to `long`, so no conversion is needed.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.BaseLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.dece']/class[@name='BaseLocationBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					// The Java `long` result is returned as is, with no reference to release.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate? cb_getPurchaseLocation;
#pragma warning disable 0169
		static Delegate GetGetPurchaseLocationHandler ()
		{
			if (cb_getPurchaseLocation == null)
				cb_getPurchaseLocation = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPurchaseLocation);
			return cb_getPurchaseLocation;
		}

		/// <summary>
		/// Returns the managed `PurchaseLocation` to Java as a new Java string, in the same way as
		/// `n_GetBaseLocation`.
		/// </summary>
		static IntPtr n_GetPurchaseLocation (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.BaseLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.PurchaseLocation);
		}
#pragma warning restore 0169

		static Delegate? cb_setPurchaseLocation_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetPurchaseLocation_Ljava_lang_String_Handler ()
		{
			if (cb_setPurchaseLocation_Ljava_lang_String_ == null)
				cb_setPurchaseLocation_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetPurchaseLocation_Ljava_lang_String_);
			return cb_setPurchaseLocation_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string argument and assigns it through the virtual `PurchaseLocation`
		/// setter, so a subclass override receives it.
		/// </summary>
		static void n_SetPurchaseLocation_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_purchaseLocation)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.BaseLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var purchaseLocation = JNIEnv.GetString (native_purchaseLocation, JniHandleOwnership.DoNotTransfer);
			__this.PurchaseLocation = purchaseLocation;
		}
#pragma warning restore 0169

		public virtual unsafe string? PurchaseLocation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.dece']/class[@name='BaseLocationBox']/method[@name='getPurchaseLocation' and count(parameter)=0]"
			[Register ("getPurchaseLocation", "()Ljava/lang/String;", "GetGetPurchaseLocationHandler")]
			get  {
				try {
					// Reads the purchase location from the Java object; the returned local
					// reference is released by `GetString` through `TransferLocalRef`.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getPurchaseLocation.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.dece']/class[@name='BaseLocationBox']/method[@name='setPurchaseLocation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setPurchaseLocation", "(Ljava/lang/String;)V", "GetSetPurchaseLocation_Ljava_lang_String_Handler")]
			set  {
				// Same conversion and cleanup order as the `BaseLocation` setter, applied to the
				// purchase location.
				IntPtr native_purchaseLocation = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_purchaseLocation);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setPurchaseLocation.(Ljava/lang/String;)V", this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_purchaseLocation);
				}
			}
		}

		static Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java hands in a buffer reference that it still owns; it is wrapped without taking
		/// ownership and passed to the managed `_parseDetails`.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.BaseLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.dece']/class[@name='BaseLocationBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is passed to Java as a null reference (`IntPtr.Zero`) instead of
				// throwing here.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the buffer wrapper reachable until Java returns, so its handle cannot be
				// collected while the call is still using it.
				GC.KeepAlive (content);
			}
		}

		static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Lets Java call a managed override of `GetContent` with a buffer that Java still owns.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Dece.BaseLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.dece']/class[@name='BaseLocationBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null handling as `_parseDetails`: a missing buffer is passed to Java as a
				// null reference.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps `byteBuffer` alive until the Java call has finished with its handle.
				GC.KeepAlive (byteBuffer);
			}
		}

	}
}
