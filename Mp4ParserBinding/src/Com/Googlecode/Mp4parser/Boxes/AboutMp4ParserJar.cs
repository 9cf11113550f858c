/*
 * Exposes the Java MP4 box class AbstractSampleEncryptionBox to C# by forwarding each member
 * across JNI. Field properties read and write Java instance fields by id, while the virtual
 * properties and methods call the Java methods through the shared static _members table. Each
 * overridable Java method has a cached delegate getter and an n_ callback, so that Java calls can
 * reach a managed override. The protected string constructor creates the Java object and binds its
 * handle before any member is used. The invoker class gives a concrete wrapper for Java instances
 * known only as this abstract class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox", DoNotGenerateAcw=true)]
	public abstract class AbstractSampleEncryptionBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
	{

	// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/field[@name='algorithmId']"
	[Register ("algorithmId")]
	protected int AlgorithmId {
			get {
				const string __id = "algorithmId.I";

				var __rm = _members.InstanceFields.GetInt32Value (__id, this);
				return __rm;
			}
			set {
				const string __id = "algorithmId.I";

				try {
					// Writes straight into the Java object's field, which runs no Java code, so
					// any int is stored exactly as given.
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/field[@name='ivSize']"
	[Register ("ivSize")]
	protected int IvSize {
			get {
				// Same direct field access as AlgorithmId, applied to the ivSize int field.
				const string __id = "ivSize.I";

				var __rm = _members.InstanceFields.GetInt32Value (__id, this);
				return __rm;
			}
			set {
				const string __id = "ivSize.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

	// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/field[@name='kid']"
	[Register ("kid")]
	protected global::System.Collections.Generic.IList<byte> Kid {
			get {
				// [B is the JNI descriptor for byte[], so the field holds a Java byte array that
				// is marshaled to and from an IList<byte>.
				const string __id = "kid.[B";

				var __rm = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands the local reference from GetObjectValue to the returned
				// wrapper, which then owns releasing it, so repeated reads do not pile up local
				// references.
				return JavaArray<byte>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "kid.[B";

				// ToLocalJniHandle yields a Java byte array as a local reference for SetValue;
				// once the field is set, the field's own reference keeps the array alive.
				IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Deleting the local reference in finally keeps repeated writes from filling
					// the JNI local reference table, even when SetValue throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hides the base class_ref with the JNI class handle of AbstractSampleEncryptionBox, taken
		/// from the same _members table that every call in this class uses.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				// Returning this class's _members makes field and method lookups on this wrapper
				// resolve against the AbstractSampleEncryptionBox Java class.
				return _members;
			}
		}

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
		/// Wraps an existing Java object. transfer says whether this wrapper takes over the passed
		/// reference or leaves it with the caller. The invoker class relies on this path.
		/// </summary>
		protected AbstractSampleEncryptionBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/constructor[@name='AbstractSampleEncryptionBox' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		unsafe protected AbstractSampleEncryptionBox (string type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this wrapper, and creating
			// another would pair two Java objects with one managed peer. The base call above
			// passes IntPtr.Zero, so normally this check falls through.
			if (Handle != IntPtr.Zero)
				return;

			// The managed string becomes a Java string local reference, which finally releases
			// whether or not construction succeeds.
			var native_type = JNIEnv.NewString (type);
			const string __id = "(Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				// Passing GetType() rather than this class lets a managed subclass be paired with
				// its own Java class. The id selects the Java constructor that takes one String.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// The handle must be set before FinishCreateInstance so the constructor step has a
				// Java object to run on. TransferLocalRef makes the wrapper own that reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		/// <summary>
		/// Cached delegate for the Java getContentSize callback. It stays null until first
		/// requested and is then reused.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// This getter is named in the Register attribute on ContentSize, so the runtime asks for
		/// this delegate when a managed subclass overrides ContentSize and Java must call into it.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed wrapper for the Java this and reads
		/// ContentSize virtually, so a managed override supplies the long result. DoNotTransfer
		/// leaves the reference with the Java caller.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		unsafe protected override long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";
				try {
					// ()J is the JNI signature of a no-argument method returning long. The Java
					// result is returned unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getEntrySizes;
#pragma warning disable 0169
		static Delegate GetGetEntrySizesHandler ()
		{
			if (cb_getEntrySizes == null)
				cb_getEntrySizes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEntrySizes);
			return cb_getEntrySizes;
		}

		static IntPtr n_GetEntrySizes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a java.util.List local reference, which becomes the
			// Java method's return value.
			return global::Android.Runtime.JavaList<global::Java.Lang.Short>.ToLocalJniHandle (__this.EntrySizes);
		}
#pragma warning restore 0169

		public virtual unsafe global::System.Collections.Generic.IList<global::Java.Lang.Short> EntrySizes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getEntrySizes' and count(parameter)=0]"
			[Register ("getEntrySizes", "()Ljava/util/List;", "GetGetEntrySizesHandler")]
			get {
				const string __id = "getEntrySizes.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned java.util.List so its elements appear as Java.Lang.Short
					// objects. TransferLocalRef gives the wrapper ownership of the reference.
					return global::Android.Runtime.JavaList<global::Java.Lang.Short>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_isOverrideTrackEncryptionBoxParameters;
#pragma warning disable 0169
		static Delegate GetIsOverrideTrackEncryptionBoxParametersHandler ()
		{
			if (cb_isOverrideTrackEncryptionBoxParameters == null)
				cb_isOverrideTrackEncryptionBoxParameters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOverrideTrackEncryptionBoxParameters);
			return cb_isOverrideTrackEncryptionBoxParameters;
		}

		static bool n_IsOverrideTrackEncryptionBoxParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the protected property, so a managed subclass override answers the Java
			// isOverrideTrackEncryptionBoxParameters call.
			return __this.IsOverrideTrackEncryptionBoxParameters;
		}
#pragma warning restore 0169

		protected virtual unsafe bool IsOverrideTrackEncryptionBoxParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='isOverrideTrackEncryptionBoxParameters' and count(parameter)=0]"
			[Register ("isOverrideTrackEncryptionBoxParameters", "()Z", "GetIsOverrideTrackEncryptionBoxParametersHandler")]
			get {
				const string __id = "isOverrideTrackEncryptionBoxParameters.()Z";
				try {
					// Z is the JNI descriptor for boolean, so the Java result maps directly to a
					// C# bool.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getOffsetToFirstIV;
#pragma warning disable 0169
		static Delegate GetGetOffsetToFirstIVHandler ()
		{
			if (cb_getOffsetToFirstIV == null)
				cb_getOffsetToFirstIV = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOffsetToFirstIV);
			return cb_getOffsetToFirstIV;
		}

		static int n_GetOffsetToFirstIV (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetToFirstIV;
		}
#pragma warning restore 0169

		public virtual unsafe int OffsetToFirstIV {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getOffsetToFirstIV' and count(parameter)=0]"
			[Register ("getOffsetToFirstIV", "()I", "GetGetOffsetToFirstIVHandler")]
			get {
				const string __id = "getOffsetToFirstIV.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_isSubSampleEncryption;
#pragma warning disable 0169
		static Delegate GetIsSubSampleEncryptionHandler ()
		{
			if (cb_isSubSampleEncryption == null)
				cb_isSubSampleEncryption = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSubSampleEncryption);
			return cb_isSubSampleEncryption;
		}

		static bool n_IsSubSampleEncryption (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SubSampleEncryption;
		}
#pragma warning restore 0169

		static Delegate cb_setSubSampleEncryption_Z;
#pragma warning disable 0169
		static Delegate GetSetSubSampleEncryption_ZHandler ()
		{
			if (cb_setSubSampleEncryption_Z == null)
				cb_setSubSampleEncryption_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSubSampleEncryption_Z);
			return cb_setSubSampleEncryption_Z;
		}

		static void n_SetSubSampleEncryption_Z (IntPtr jnienv, IntPtr native__this, bool b)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Setter callback: Java passes the boolean as b, and it is assigned through the
			// virtual property so that a managed override of the setter runs.
			__this.SubSampleEncryption = b;
		}
#pragma warning restore 0169

		/// <summary>
		/// Backed by two Java methods, isSubSampleEncryption and setSubSampleEncryption, each with
		/// its own cached delegate and n_ callback.
		/// </summary>
		public virtual unsafe bool SubSampleEncryption {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='isSubSampleEncryption' and count(parameter)=0]"
			[Register ("isSubSampleEncryption", "()Z", "GetIsSubSampleEncryptionHandler")]
			get {
				const string __id = "isSubSampleEncryption.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='setSubSampleEncryption' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setSubSampleEncryption", "(Z)V", "GetSetSubSampleEncryption_ZHandler")]
			set {
				const string __id = "setSubSampleEncryption.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The single boolean argument sits in a stack buffer that lives only until
					// this method returns, which is enough because the Java call completes within
					// it.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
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

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ByteBuffer handle is wrapped without taking ownership, because the Java caller
			// still holds it for the rest of the call.
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		unsafe protected override void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is passed to Java as a null reference (IntPtr.Zero) rather than
				// being rejected here.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the ByteBuffer wrapper reachable until the Java call returns. Only its raw
				// handle was passed, so collecting the wrapper mid-call could release the Java
				// reference.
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

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		unsafe protected override void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same marshaling as _parseDetails: null maps to a Java null, and the buffer stays
				// alive across the call through the KeepAlive below.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// Single static table for this class. Every field id and method id above is resolved
		/// against the Java class named here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox", typeof (AbstractSampleEncryptionBox));
	}

	/// <summary>
	/// Concrete subclass used to wrap Java objects seen only as AbstractSampleEncryptionBox, since
	/// the abstract class cannot be instantiated in C#. DoNotGenerateAcw keeps it from getting a
	/// Java class of its own.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox", DoNotGenerateAcw=true)]
	internal class AbstractSampleEncryptionBoxInvoker : AbstractSampleEncryptionBox {

		/// <summary>
		/// Only wraps existing Java references and has no constructor that creates a Java object.
		/// </summary>
		public AbstractSampleEncryptionBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Separate table whose managed peer type is the invoker, so ThresholdType reports
		/// AbstractSampleEncryptionBoxInvoker while the Java class stays the same.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox", typeof (AbstractSampleEncryptionBoxInvoker));
	}
}
