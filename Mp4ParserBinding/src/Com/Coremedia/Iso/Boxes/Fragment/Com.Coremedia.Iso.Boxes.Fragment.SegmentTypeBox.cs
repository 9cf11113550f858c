/*
 * Wraps a Java SegmentTypeBox object so managed code can read and write its major brand, minor
 * version and compatible-brand list, and so Java can call back into managed overrides of those
 * members. Each managed member turns its arguments into JNI values, invokes the Java method by
 * name and signature through the shared static _members table, and converts the result back,
 * deleting any local references it created in a finally block. Each static n_ method does the
 * reverse: it finds the managed peer for a JNI handle and calls the managed virtual member. The
 * Get...Handler methods named in the Register attributes build those callback delegates on first
 * use and cache them.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Fragment {
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/SegmentTypeBox", DoNotGenerateAcw=true)]
	public partial class SegmentTypeBox : global::Com.Googlecode.Mp4parser.AbstractBox {
		/// <summary>
		/// Hides the base class_ref so code in this class gets the JNI class handle of
		/// SegmentTypeBox itself rather than that of AbstractBox.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this class's member table, so calls made through the base type are resolved
			// against the SegmentTypeBox Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the Java class that this binding layer maps to, taken from the same _members
			// table as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed counterpart of ThresholdClass; both come from _members, so they always
			// describe the same binding.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected SegmentTypeBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/constructor[@name='SegmentTypeBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SegmentTypeBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime is activating this object for a Java
			// instance that already exists; returning here avoids creating a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type lets a managed subclass be created as its own
				// registered Java type instead of as plain SegmentTypeBox.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The handle must be set before FinishCreateInstance, because that call runs the
				// Java constructor on this object; TransferLocalRef hands the local reference to
				// the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/constructor[@name='SegmentTypeBox' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long'] and parameter[3][@type='java.util.List&lt;java.lang.String&gt;']]"
		[Register (".ctor", "(Ljava/lang/String;JLjava/util/List;)V", "")]
		public unsafe SegmentTypeBox (string majorBrand, long minorVersion, global::System.Collections.Generic.IList<string> compatibleBrands) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the parameterless constructor, taken when a handle is already
			// set.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Creates a Java string local reference from majorBrand; it lives only until the
			// finally block deletes it.
			IntPtr native_majorBrand = JNIEnv.NewString (majorBrand);
			// Builds a Java list local reference from the managed list so it can be passed through
			// JNI.
			IntPtr native_compatibleBrands = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (compatibleBrands);
			try {
				// Holds three arguments in the order of the signature (String, long, List); the
				// long needs no conversion and is stored by value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_majorBrand);
				__args [1] = new JniArgumentValue (minorVersion);
				__args [2] = new JniArgumentValue (native_compatibleBrands);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;JLjava/util/List;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;JLjava/util/List;)V", this, __args);
			} finally {
				// Both local references are deleted whether construction succeeds or throws, so
				// repeated construction does not fill the JNI local reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_majorBrand);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_compatibleBrands);
				// Keeps the managed list reachable until the Java constructor call has returned.
				global::System.GC.KeepAlive (compatibleBrands);
			}
		}

		/// <summary>
		/// Cached callback delegate; null until GetGetCompatibleBrandsHandler first runs.
		/// </summary>
		static Delegate cb_getCompatibleBrands;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the CompatibleBrands getter; the check-then-assign
		/// has no lock, so two threads may each build a delegate, and the last one stored is kept.
		/// </summary>
		static Delegate GetGetCompatibleBrandsHandler ()
		{
			if (cb_getCompatibleBrands == null)
				cb_getCompatibleBrands = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCompatibleBrands);
			return cb_getCompatibleBrands;
		}

		static IntPtr n_GetCompatibleBrands (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java object without taking ownership of the caller's
			// reference.
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property virtually, so a managed override supplies the value, and returns
			// a new Java list local reference to the Java caller.
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.CompatibleBrands);
		}
#pragma warning restore 0169

		static Delegate cb_setCompatibleBrands_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetCompatibleBrands_Ljava_util_List_Handler ()
		{
			if (cb_setCompatibleBrands_Ljava_util_List_ == null)
				cb_setCompatibleBrands_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCompatibleBrands_Ljava_util_List_);
			return cb_setCompatibleBrands_Ljava_util_List_;
		}

		static void n_SetCompatibleBrands_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_compatibleBrands)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list with DoNotTransfer, since the reference still belongs
			// to the Java caller.
			global::System.Collections.Generic.IList<string> value = global::Android.Runtime.JavaList<string>.FromJniHandle (native_compatibleBrands, JniHandleOwnership.DoNotTransfer);
			__this.CompatibleBrands = value;
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<string> CompatibleBrands {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/method[@name='getCompatibleBrands' and count(parameter)=0]"
			[Register ("getCompatibleBrands", "()Ljava/util/List;", "GetGetCompatibleBrandsHandler")]
			get {
				try {
					// Calls getCompatibleBrands virtually; the key is the method name and JNI
					// signature joined by a dot, and "()Ljava/util/List;" means no arguments
					// returning a List.
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCompatibleBrands.()Ljava/util/List;", this, null);
					// TransferLocalRef gives the returned local reference to the conversion, so no
					// explicit delete is needed here.
					return global::Android.Runtime.JavaList<string>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/method[@name='setCompatibleBrands' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
			[Register ("setCompatibleBrands", "(Ljava/util/List;)V", "GetSetCompatibleBrands_Ljava_util_List_Handler")]
			set {
				// Converts the managed list to a Java list local reference that
				// setCompatibleBrands receives as its only argument.
				IntPtr native_value = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setCompatibleBrands.(Ljava/util/List;)V", this, __args);
				} finally {
					// The reference is deleted and the list kept alive until after the Java call,
					// even when the call throws.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Called from Java; returns the managed ContentSize so a subclass override supplies the
		/// size.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the AbstractBox content size by asking the Java object; "()J" means no
		/// arguments returning a long.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					long __result = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __result;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getMajorBrand callback, built on first request by
		/// GetGetMajorBrandHandler.
		/// </summary>
		static Delegate cb_getMajorBrand;
#pragma warning disable 0169
		static Delegate GetGetMajorBrandHandler ()
		{
			if (cb_getMajorBrand == null)
				cb_getMajorBrand = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMajorBrand);
			return cb_getMajorBrand;
		}

		static IntPtr n_GetMajorBrand (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string local reference built from the managed MajorBrand to the
			// Java caller.
			return JNIEnv.NewString (__this.MajorBrand);
		}
#pragma warning restore 0169

		static Delegate cb_setMajorBrand_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMajorBrand_Ljava_lang_String_Handler ()
		{
			if (cb_setMajorBrand_Ljava_lang_String_ == null)
				cb_setMajorBrand_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMajorBrand_Ljava_lang_String_);
			return cb_setMajorBrand_Ljava_lang_String_;
		}

		static void n_SetMajorBrand_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_majorBrand)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string into a managed string; DoNotTransfer leaves the caller's
			// reference alone.
			string value = JNIEnv.GetString (native_majorBrand, JniHandleOwnership.DoNotTransfer);
			__this.MajorBrand = value;
		}
#pragma warning restore 0169

		public virtual unsafe string MajorBrand {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/method[@name='getMajorBrand' and count(parameter)=0]"
			[Register ("getMajorBrand", "()Ljava/lang/String;", "GetGetMajorBrandHandler")]
			get {
				try {
					// Invokes getMajorBrand virtually with no arguments.
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getMajorBrand.()Ljava/lang/String;", this, null);
					// TransferLocalRef releases the returned local reference once its text has
					// been read.
					return JNIEnv.GetString (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/method[@name='setMajorBrand' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setMajorBrand", "(Ljava/lang/String;)V", "GetSetMajorBrand_Ljava_lang_String_Handler")]
			set {
				// Creates a Java string local reference for setMajorBrand; the finally block
				// deletes it after the call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setMajorBrand.(Ljava/lang/String;)V", this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getMinorVersion;
#pragma warning disable 0169
		static Delegate GetGetMinorVersionHandler ()
		{
			if (cb_getMinorVersion == null)
				cb_getMinorVersion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetMinorVersion);
			return cb_getMinorVersion;
		}

		/// <summary>
		/// Returns the managed MinorVersion as a JNI long with no conversion.
		/// </summary>
		static long n_GetMinorVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MinorVersion;
		}
#pragma warning restore 0169

		static Delegate cb_setMinorVersion_J;
#pragma warning disable 0169
		static Delegate GetSetMinorVersion_JHandler ()
		{
			if (cb_setMinorVersion_J == null)
				cb_setMinorVersion_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetMinorVersion_J);
			return cb_setMinorVersion_J;
		}

		/// <summary>
		/// The long arrives as a primitive, so no reference handling is needed before the managed
		/// setter runs.
		/// </summary>
		static void n_SetMinorVersion_J (IntPtr jnienv, IntPtr native__this, long minorVersion)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MinorVersion = minorVersion;
		}
#pragma warning restore 0169

		public virtual unsafe long MinorVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/method[@name='getMinorVersion' and count(parameter)=0]"
			[Register ("getMinorVersion", "()J", "GetGetMinorVersionHandler")]
			get {
				try {
					// "()J" returns a primitive long, so nothing has to be released and the
					// finally block stays empty.
					long __result = _members.InstanceMethods.InvokeVirtualInt64Method ("getMinorVersion.()J", this, null);
					return __result;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/method[@name='setMinorVersion' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setMinorVersion", "(J)V", "GetSetMinorVersion_JHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value is passed directly as a JNI long; no local references are created,
					// so the finally block has nothing to clean up.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setMinorVersion.(J)V", this, __args);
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
		/// Java calls this with a buffer handle; the buffer is wrapped without taking ownership,
		/// and the call is routed to the managed _parseDetails so an override can handle the
		/// content.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is passed as IntPtr.Zero, which Java sees as null; otherwise the
				// buffer's existing handle is passed and no new reference is made.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the buffer wrapper reachable so its handle stays valid until the Java call
				// returns.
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
		/// Same routing as the parse callback: the Java buffer is wrapped without ownership and
		/// handed to the managed GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SegmentTypeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SegmentTypeBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null handling as _parseDetails: a null buffer becomes a Java null, and
				// otherwise its handle is passed as is.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps byteBuffer alive for the whole Java call, for the same reason as in
				// _parseDetails.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// One static table keyed by the Java class name; every constructor, property and method in
		/// this class looks up its JNI members through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/fragment/SegmentTypeBox", typeof (SegmentTypeBox));
	}
}
