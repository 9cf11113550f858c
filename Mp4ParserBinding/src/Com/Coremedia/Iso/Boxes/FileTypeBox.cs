/*
 * Exposes a Java box class to managed code through JNI, in both directions. Each managed property
 * accessor, override and constructor forwards to the Java member with the matching name and JNI
 * signature through the shared `_members` table. Strings and lists are turned into JNI local
 * references before each call and released afterwards. Calls from Java come in through the static
 * `n_` methods: Java invokes the delegate returned by the matching `Get…Handler` method. That
 * callback finds the managed peer for the Java `this` and calls the managed member, so an override
 * in a managed subclass is reached from Java. Each handler delegate is built on first request and
 * cached in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='FileTypeBox']"
	[Register ("com/coremedia/iso/boxes/FileTypeBox", DoNotGenerateAcw=true)]
	public partial class FileTypeBox : global::Com.Googlecode.Mp4parser.AbstractBox {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='FileTypeBox']/method[@name='getCompatibleBrands' and count(parameter)=0]"
		[Register ("getCompatibleBrands", "()Ljava/util/List;", "GetGetCompatibleBrandsHandler")]
		public virtual unsafe global::System.Collections.Generic.IList<string> CompatibleBrands {
			get {
				// The id joins the Java method name and its JNI signature; `_members` uses it to
				// look up the method, so a mismatch with the Java class makes the lookup fail when
				// the call runs.
				const string __id = "getCompatibleBrands.()Ljava/util/List;";
				try {
					// Virtual invocation, so an override in a Java or managed subclass is the one
					// that runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// `TransferLocalRef` hands the returned local reference to the wrapper, which
					// becomes responsible for releasing it.
					return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCompatibleBrands", "(Ljava/util/List;)V", "GetSetCompatibleBrands_Ljava_util_List_Handler")] set {
				const string __id = "setCompatibleBrands.(Ljava/util/List;)V";
				// Creates a local reference that this setter owns; the finally block deletes it
				// whether or not the Java call throws.
				IntPtr native_value = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (value);
				try {
					// One argument slot on the stack, matching the single `List` parameter in the
					// signature.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until the Java call has returned, so it is
					// not collected while Java still works with it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached so that repeated registration requests return the same delegate instance instead
		/// of allocating a new one.
		/// </summary>
		static Delegate cb_getCompatibleBrands;
		static Delegate GetGetCompatibleBrandsHandler ()
		{
			// No locking: two threads racing here may each create a delegate, and the later
			// assignment replaces the earlier one.
			if (cb_getCompatibleBrands == null)
				cb_getCompatibleBrands = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCompatibleBrands);
			return cb_getCompatibleBrands;
		}

		/// <summary>
		/// Entry point called from Java. `DoNotTransfer` because the `this` reference belongs to
		/// the JNI caller and must not be freed here.
		/// </summary>
		static IntPtr n_GetCompatibleBrands (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed list back to a new local reference, which is what Java receives
			// as the return value.
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.CompatibleBrands);
		}

		static Delegate cb_setCompatibleBrands_Ljava_util_List_;
		static Delegate GetSetCompatibleBrands_Ljava_util_List_Handler ()
		{
			if (cb_setCompatibleBrands_Ljava_util_List_ == null)
				cb_setCompatibleBrands_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCompatibleBrands_Ljava_util_List_);
			return cb_setCompatibleBrands_Ljava_util_List_;
		}

		static void n_SetCompatibleBrands_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_compatibleBrands)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument reference also stays owned by the caller, hence `DoNotTransfer`.
			global::System.Collections.Generic.IList<string>? compatibleBrands = global::Android.Runtime.JavaList<string>.FromJniHandle (native_compatibleBrands, JniHandleOwnership.DoNotTransfer);
			// Goes through the managed setter, so a managed override of `CompatibleBrands` sees
			// values set from Java.
			__this.CompatibleBrands = compatibleBrands;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='FileTypeBox']/method[@name='getContentSize' and count(parameter)=0]"
		[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
		protected override unsafe long ContentSize {
			// Java `long` (`J`) maps directly to C# `long`, so no conversion or reference cleanup
			// is needed.
			get {
				const string __id = "getContentSize.()J";
				try {
					long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getContentSize;
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up or creates the managed wrapper for the Java object before reading the
			// property.
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='FileTypeBox']/method[@name='getMajorBrand' and count(parameter)=0]"
		[Register ("getMajorBrand", "()Ljava/lang/String;", "GetGetMajorBrandHandler")]
		public virtual unsafe string? MajorBrand {
			get {
				const string __id = "getMajorBrand.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Reads the Java string into a managed string and releases the returned local
					// reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setMajorBrand", "(Ljava/lang/String;)V", "GetSetMajorBrand_Ljava_lang_String_Handler")] set {
				const string __id = "setMajorBrand.(Ljava/lang/String;)V";
				// `NewString` allocates a Java string as a local reference, which must be deleted
				// in the finally block below.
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

		static Delegate cb_getMajorBrand;
		static Delegate GetGetMajorBrandHandler ()
		{
			if (cb_getMajorBrand == null)
				cb_getMajorBrand = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMajorBrand);
			return cb_getMajorBrand;
		}

		static IntPtr n_GetMajorBrand (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a fresh local reference to a Java string built from the managed value.
			return JNIEnv.NewString (__this.MajorBrand);
		}

		static Delegate cb_setMajorBrand_Ljava_lang_String_;
		static Delegate GetSetMajorBrand_Ljava_lang_String_Handler ()
		{
			if (cb_setMajorBrand_Ljava_lang_String_ == null)
				cb_setMajorBrand_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMajorBrand_Ljava_lang_String_);
			return cb_setMajorBrand_Ljava_lang_String_;
		}

		/// <summary>
		/// Hands the base class this type's member table, so inherited invocation code resolves
		/// methods against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The JNI class handle and managed type (below) describe this binding; the runtime
			// compares them with the instance's actual type when dispatching.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Raw JNI class handle for other code in the assembly that needs the Java class itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static void n_SetMajorBrand_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_majorBrand)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the borrowed Java string without freeing it, since the caller still owns
			// the reference.
			string? majorBrand = JNIEnv.GetString (native_majorBrand, JniHandleOwnership.DoNotTransfer);
			__this.MajorBrand = majorBrand;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='FileTypeBox']/method[@name='getMinorVersion' and count(parameter)=0]"
		[Register ("getMinorVersion", "()J", "GetGetMinorVersionHandler")]
		public virtual unsafe long MinorVersion {
			get {
				const string __id = "getMinorVersion.()J";
				try {
					// Result comes straight back as a primitive; no handle has to be released.
					long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setMinorVersion", "(J)V", "GetSetMinorVersion_JHandler")] set {
				const string __id = "setMinorVersion.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passed by value as a primitive, so there is no local reference to delete
					// afterwards.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getMinorVersion;
		static Delegate GetGetMinorVersionHandler ()
		{
			if (cb_getMinorVersion == null)
				cb_getMinorVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMinorVersion);
			return cb_getMinorVersion;
		}

		static long n_GetMinorVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MinorVersion;
		}

		static Delegate cb_setMinorVersion_J;
		static Delegate GetSetMinorVersion_JHandler ()
		{
			if (cb_setMinorVersion_J == null)
				cb_setMinorVersion_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetMinorVersion_J);
			return cb_setMinorVersion_J;
		}

		static void n_SetMinorVersion_J (IntPtr jnienv, IntPtr native__this, long minorVersion)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the managed setter, so a managed override receives values set from
			// Java.
			__this.MinorVersion = minorVersion;
		}

		/// <summary>
		/// One table per type, created once. It caches the method and constructor lookups keyed by
		/// the id strings used throughout this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/FileTypeBox", typeof (FileTypeBox));
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='FileTypeBox']/constructor[@name='FileTypeBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe FileTypeBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when activation or a subclass constructor has bound a
			// Java object. Returning here avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// `GetType()` rather than `FileTypeBox`, so a managed subclass gets the Java type
				// registered for that subclass.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is bound before the Java constructor runs in `FinishCreateInstance`,
				// so callbacks made during construction can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='FileTypeBox']/constructor[@name='FileTypeBox' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register (".ctor", "(Ljava/lang/String;JLjava/util/List;)V", "")]
		public unsafe FileTypeBox (string? majorBrand, long minorVersion, global::System.Collections.Generic.IList<string>? compatibleBrands) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments are converted to local references before the try block, and both are
			// deleted in the finally block on every path.
			IntPtr native_majorBrand = JNIEnv.NewString (majorBrand);
			IntPtr native_compatibleBrands = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (compatibleBrands);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_majorBrand);
				// The `long` goes in directly; only the string and list need references.
				__args [1] = new JniArgumentValue (minorVersion);
				__args [2] = new JniArgumentValue (native_compatibleBrands);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;JLjava/util/List;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;JLjava/util/List;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_majorBrand);
				JNIEnv.DeleteLocalRef (native_compatibleBrands);
				// Keeps the list reachable until the Java constructor has finished with its
				// converted form.
				GC.KeepAlive (compatibleBrands);
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists; `transfer` says whether this wrapper takes
		/// ownership of `javaReference`.
		/// </summary>
		protected FileTypeBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='FileTypeBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer becomes a null JNI reference. Otherwise the wrapper's existing
				// handle is passed, so no new local reference is created and nothing needs
				// deleting.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the buffer wrapper, and so its handle, alive for the duration of the Java
				// call.
				GC.KeepAlive (content);
			}
		}

		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Handler for the `getContent` callback. The static field it fills is declared further
		/// down, which is fine because static fields start as null.
		/// </summary>
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Obtains a managed wrapper for the borrowed buffer reference without taking ownership
			// of it.
			global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a managed subclass's `_parseDetails` override runs when Java calls
			// it.
			__this._parseDetails (content);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='FileTypeBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null handling as in `_parseDetails`: the existing handle is passed through
				// unchanged.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (byteBuffer);
			}
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Coremedia.Iso.Boxes.FileTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.FileTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the caller-owned buffer reference with `DoNotTransfer`, so the reference is
			// left for Java to release.
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}

	}
}
