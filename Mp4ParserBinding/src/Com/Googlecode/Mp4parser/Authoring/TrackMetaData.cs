/*
 * Wraps the Java class com/googlecode/mp4parser/authoring/TrackMetaData so managed code can create
 * instances and read or write its creation and modification times, group, layer, size, language,
 * matrix, timescale, track id and volume, and clone it. Each property accessor and Clone calls the
 * matching Java virtual method through the shared static _members table, keyed by a
 * "name.signature" string. Calls also run the other way: each static n_ callback, reached through
 * a lazily cached delegate, lets Java calls land on managed overrides of these members. The
 * per-member cb_ fields and _members are the only shared state.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring {
/// <java-name>
///   com/googlecode/mp4parser/authoring/TrackMetaData
/// </java-name>
[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/TrackMetaData", DoNotGenerateAcw=true)]
public class TrackMetaData : global::Java.Lang.Object, global::Java.Lang.ICloneable {
	/// <summary>
	/// Returns the same JNI class handle as ThresholdClass, read from the shared _members table,
	/// for code elsewhere in the assembly that needs the raw class reference.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Gives the base Java.Lang.Object the member table for this Java class, so inherited calls
	/// resolve their method IDs on TrackMetaData rather than on java/lang/Object.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Reports the Java class handle this binding is tied to; ThresholdType below reports the
	/// matching managed type from the same _members table.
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
	/// Wraps a Java object that already exists; transfer says whether this wrapper takes over the
	/// incoming reference or leaves it with the caller. GetObject uses this path when Java hands
	/// back an instance.
	/// </summary>
	protected TrackMetaData (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='TrackMetaData']/constructor[@name='TrackMetaData' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe TrackMetaData () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means the Java object already exists and is bound to this wrapper, so
		// creating a second Java instance here would orphan one of them.
		if (Handle != IntPtr.Zero)
			return;

		try {
			global::Java.Interop.JniObjectReference o;
			// GetType() is passed rather than typeof(TrackMetaData), so a managed subclass has an
			// instance of its own Java class created instead of the base class.
			o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef makes the wrapper take over the local reference that
			// StartCreateInstance returned, and the handle is bound before the constructor step
			// below.
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor only after the handle is bound, so any Java
			// callback into overridden managed members during construction finds this wrapper
			// already registered.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Caches the marshaling delegate for the getCreationTime callback; it stays null until the
	/// runtime first asks for the handler.
	/// </summary>
	static Delegate cb_getCreationTime;
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate cb_setCreationTime_Ljava_util_Date_;
#pragma warning restore 0169

	/// <summary>
	/// Named as the connector in the getter's Register attribute; the first call wraps
	/// n_GetCreationTime with JNINativeWrapper.CreateDelegate, and later calls return the cached
	/// delegate.
	/// </summary>
	static Delegate GetGetCreationTimeHandler ()
	{
		if (cb_getCreationTime == null)
			cb_getCreationTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCreationTime);
		return cb_getCreationTime;
	}

	/// <summary>
	/// Entry point when Java calls getCreationTime on an instance whose managed type overrides
	/// CreationTime; it runs the managed property and hands the result back as a JNI reference.
	/// </summary>
	static IntPtr n_GetCreationTime (IntPtr jnienv, IntPtr native__this)
	{
		// DoNotTransfer because native__this belongs to the JNI caller; the wrapper must not
		// delete it.
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// Converts the managed Date wrapper into a new local reference, which is the form a JNI
		// return value must take.
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.CreationTime);
	}

	/// <summary>
	/// Same lazy caching as the getter handler, here for the setter callback that takes one object
	/// argument and returns void.
	/// </summary>
	static Delegate GetSetCreationTime_Ljava_util_Date_Handler ()
	{
		if (cb_setCreationTime_Ljava_util_Date_ == null)
			cb_setCreationTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCreationTime_Ljava_util_Date_);
		return cb_setCreationTime_Ljava_util_Date_;
	}

	static void n_SetCreationTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_creationTime)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// Looks up or creates a wrapper for the incoming Date without taking over the caller's
		// reference.
		global::Java.Util.Date creationTime = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_creationTime, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.CreationTime = creationTime;
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='TrackMetaData']/property[@name='creationTime']"
	public virtual unsafe global::Java.Util.Date CreationTime {
		// Binds the getter to Java getCreationTime; the JNI signature "()Ljava/util/Date;" means
		// no arguments and a java.util.Date result.
		[Register ("getCreationTime", "()Ljava/util/Date;", "GetGetCreationTimeHandler")]
		get {
			// The "name.signature" key lets _members look up the Java method ID once and reuse it
			// on later calls.
			const string __id = "getCreationTime.()Ljava/util/Date;";
			try {
				// Virtual dispatch, so a Java subclass that overrides getCreationTime has its
				// version run.
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets GetObject take over and release the returned local
				// reference; a null Java result gives a null managed value.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		[Register ("setCreationTime", "(Ljava/util/Date;)V", "GetSetCreationTime_Ljava_util_Date_Handler")]
		set {
			const string __id = "setCreationTime.(Ljava/util/Date;)V";
			try {
				// One argument slot on the stack; the pointer is only valid for the duration of
				// this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value becomes IntPtr.Zero, which Java receives as null; otherwise the
				// wrapper's raw handle is passed.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns, so its handle
				// cannot be released while Java is still reading it.
				GC.KeepAlive (value);
			}
		}
	}

#pragma warning disable 0169
	static Delegate cb_getGroup;
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate cb_setGroup_I;
#pragma warning restore 0169

	static Delegate GetGetGroupHandler ()
	{
		if (cb_getGroup == null)
			cb_getGroup = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetGroup);
		return cb_getGroup;
	}

	/// <summary>
	/// Primitive results need no handle conversion: the managed int goes straight back to Java as a
	/// jint.
	/// </summary>
	static int n_GetGroup (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return __this.Group;
	}

	static Delegate GetSetGroup_IHandler ()
	{
		if (cb_setGroup_I == null)
			cb_setGroup_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetGroup_I);
		return cb_setGroup_I;
	}

	/// <summary>
	/// Called from Java setGroup(int); the int arrives by value and is assigned through the managed
	/// property, so a managed override of Group runs.
	/// </summary>
	static void n_SetGroup_I (IntPtr jnienv, IntPtr native__this, int group)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.Group = group;
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='TrackMetaData']/property[@name='group']"
	public virtual unsafe int Group {
		// "()I" is Java int, which maps one to one onto C# int.
		[Register ("getGroup", "()I", "GetGetGroupHandler")]
		get {
			const string __id = "getGroup.()I";
			try {
				// Returns the Java int with no conversion or reference handling.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
		[Register ("setGroup", "(I)V", "GetSetGroup_IHandler")]
		set {
			const string __id = "setGroup.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int overload of JniArgumentValue stores the value as a jint; nothing needs
				// releasing afterwards.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	static Delegate cb_getHeight;
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate cb_setHeight_D;
#pragma warning restore 0169

	static Delegate GetGetHeightHandler ()
	{
		if (cb_getHeight == null)
			cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetHeight);
		return cb_getHeight;
	}

	/// <summary>
	/// Same pattern as n_GetGroup but for a Java double (signature letter D).
	/// </summary>
	static double n_GetHeight (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return __this.Height;
	}

	static Delegate GetSetHeight_DHandler ()
	{
		if (cb_setHeight_D == null)
			cb_setHeight_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetHeight_D);
		return cb_setHeight_D;
	}

	/// <summary>
	/// Java setHeight(double) lands here and writes through the managed Height property.
	/// </summary>
	static void n_SetHeight_D (IntPtr jnienv, IntPtr native__this, double height)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.Height = height;
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='TrackMetaData']/property[@name='height']"
	public virtual unsafe double Height {
		// "()D" is Java double, carried unchanged as C# double.
		[Register ("getHeight", "()D", "GetGetHeightHandler")]
		get {
			const string __id = "getHeight.()D";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
		[Register ("setHeight", "(D)V", "GetSetHeight_DHandler")]
		set {
			const string __id = "setHeight.(D)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// For example, Height = 480.0 passes one double slot holding 480.0 to setHeight
				// "(D)V".
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	static Delegate cb_getLanguage;
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate cb_setLanguage_Ljava_lang_String_;
#pragma warning restore 0169

	static Delegate GetGetLanguageHandler ()
	{
		if (cb_getLanguage == null)
			cb_getLanguage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLanguage);
		return cb_getLanguage;
	}

	/// <summary>
	/// Called from Java getLanguage on a managed override; it reads the managed string and converts
	/// it back into a Java string.
	/// </summary>
	static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// NewString creates a new java.lang.String local reference from the managed string, which
		// becomes the JNI return value.
		return global::Android.Runtime.JNIEnv.NewString (__this.Language);
	}

	static Delegate GetSetLanguage_Ljava_lang_String_Handler ()
	{
		if (cb_setLanguage_Ljava_lang_String_ == null)
			cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLanguage_Ljava_lang_String_);
		return cb_setLanguage_Ljava_lang_String_;
	}

	static void n_SetLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_language)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// Copies the Java string into a managed string; DoNotTransfer leaves the caller's
		// reference alone.
		string language = global::Android.Runtime.JNIEnv.GetString (native_language, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.Language = language;
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='TrackMetaData']/property[@name='language']"
	public virtual unsafe string Language {
		// "()Ljava/lang/String;" means a Java String result, which the getter copies into a
		// managed string instead of wrapping it.
		[Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
		get {
			const string __id = "getLanguage.()Ljava/lang/String;";
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the characters and, with TransferLocalRef, releases the
				// returned local reference.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		[Register ("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler")]
		set {
			const string __id = "setLanguage.(Ljava/lang/String;)V";
			// Created before the try, so the finally only runs once this temporary reference
			// exists. For example, Language = "eng" makes a Java string here, passes it to
			// setLanguage and deletes it below.
			IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Releases the temporary Java string; without this, repeated sets within one JNI
				// frame would keep piling up local references until that frame ends.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

#pragma warning disable 0169
	static Delegate cb_getLayer;
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate cb_setLayer_I;
#pragma warning restore 0169

	static Delegate GetGetLayerHandler ()
	{
		if (cb_getLayer == null)
			cb_getLayer = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLayer);
		return cb_getLayer;
	}

	/// <summary>
	/// Same int pattern as Group, reached from Java getLayer.
	/// </summary>
	static int n_GetLayer (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return __this.Layer;
	}

	static Delegate GetSetLayer_IHandler ()
	{
		if (cb_setLayer_I == null)
			cb_setLayer_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLayer_I);
		return cb_setLayer_I;
	}

	/// <summary>
	/// Java setLayer(int) lands here and assigns through the managed Layer property.
	/// </summary>
	static void n_SetLayer_I (IntPtr jnienv, IntPtr native__this, int layer)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.Layer = layer;
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='TrackMetaData']/property[@name='layer']"
	public virtual unsafe int Layer {
		[Register ("getLayer", "()I", "GetGetLayerHandler")]
		get {
			const string __id = "getLayer.()I";
			try {
				// Returns the Java int from getLayer unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
		[Register ("setLayer", "(I)V", "GetSetLayer_IHandler")]
		set {
			const string __id = "setLayer.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the int by value to setLayer "(I)V".
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	static Delegate cb_getMatrix;
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_;
#pragma warning restore 0169

	/// <summary>
	/// Connector for the getMatrix callback; the delegate type returns a reference, as the Date and
	/// String getters do.
	/// </summary>
	static Delegate GetGetMatrixHandler ()
	{
		if (cb_getMatrix == null)
			cb_getMatrix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMatrix);
		return cb_getMatrix;
	}

	static IntPtr n_GetMatrix (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// Converts the managed Matrix wrapper into a new local reference for Java.
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Matrix);
	}

	static Delegate GetSetMatrix_Lcom_googlecode_mp4parser_util_Matrix_Handler ()
	{
		if (cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_ == null)
			cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMatrix_Lcom_googlecode_mp4parser_util_Matrix_);
		return cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_;
	}

	static void n_SetMatrix_Lcom_googlecode_mp4parser_util_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_matrix)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// Wraps the incoming Java Matrix without taking ownership, then assigns it through the
		// managed property.
		global::Com.Googlecode.Mp4parser.Util.Matrix matrix = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (native_matrix, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.Matrix = matrix;
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='TrackMetaData']/property[@name='matrix']"
	public virtual unsafe global::Com.Googlecode.Mp4parser.Util.Matrix Matrix {
		// The signature names com/googlecode/mp4parser/util/Matrix, so the result is wrapped as
		// the managed Matrix binding.
		[Register ("getMatrix", "()Lcom/googlecode/mp4parser/util/Matrix;", "GetGetMatrixHandler")]
		get {
			const string __id = "getMatrix.()Lcom/googlecode/mp4parser/util/Matrix;";
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned local reference to the wrapper that
				// GetObject produces.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		[Register ("setMatrix", "(Lcom/googlecode/mp4parser/util/Matrix;)V", "GetSetMatrix_Lcom_googlecode_mp4parser_util_Matrix_Handler")]
		set {
			const string __id = "setMatrix.(Lcom/googlecode/mp4parser/util/Matrix;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is sent as a Java null; a Matrix is passed by its wrapper's handle, so Java
				// receives a reference to the same object, not a copy made here.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Matrix wrapper alive until setMatrix returns.
				GC.KeepAlive (value);
			}
		}
	}

#pragma warning disable 0169
	static Delegate cb_getModificationTime;
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate cb_setModificationTime_Ljava_util_Date_;
#pragma warning restore 0169

	static Delegate GetGetModificationTimeHandler ()
	{
		if (cb_getModificationTime == null)
			cb_getModificationTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModificationTime);
		return cb_getModificationTime;
	}

	/// <summary>
	/// Same reference-returning pattern as n_GetCreationTime, for the modification time.
	/// </summary>
	static IntPtr n_GetModificationTime (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.ModificationTime);
	}

	static Delegate GetSetModificationTime_Ljava_util_Date_Handler ()
	{
		if (cb_setModificationTime_Ljava_util_Date_ == null)
			cb_setModificationTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetModificationTime_Ljava_util_Date_);
		return cb_setModificationTime_Ljava_util_Date_;
	}

	static void n_SetModificationTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_modificationTime)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// Wraps the incoming Date without owning the reference before assigning it.
		global::Java.Util.Date modificationTime = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_modificationTime, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.ModificationTime = modificationTime;
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='TrackMetaData']/property[@name='modificationTime']"
	public virtual unsafe global::Java.Util.Date ModificationTime {
		[Register ("getModificationTime", "()Ljava/util/Date;", "GetGetModificationTimeHandler")]
		get {
			const string __id = "getModificationTime.()Ljava/util/Date;";
			try {
				global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over the returned local reference; a Java null gives a null managed Date.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		[Register ("setModificationTime", "(Ljava/util/Date;)V", "GetSetModificationTime_Ljava_util_Date_Handler")]
		set {
			const string __id = "setModificationTime.(Ljava/util/Date;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null-to-IntPtr.Zero mapping as the CreationTime setter.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Date wrapper alive for the length of the Java call.
				GC.KeepAlive (value);
			}
		}
	}

#pragma warning disable 0169
	static Delegate cb_getTimescale;
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate cb_setTimescale_J;
#pragma warning restore 0169

	static Delegate GetGetTimescaleHandler ()
	{
		if (cb_getTimescale == null)
			cb_getTimescale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimescale);
		return cb_getTimescale;
	}

	/// <summary>
	/// J is Java long, 64 bits wide, matching C# long, so nothing is narrowed on the way back.
	/// </summary>
	static long n_GetTimescale (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return __this.Timescale;
	}

	static Delegate GetSetTimescale_JHandler ()
	{
		if (cb_setTimescale_J == null)
			cb_setTimescale_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTimescale_J);
		return cb_setTimescale_J;
	}

	/// <summary>
	/// Java setTimescale(long) lands here and assigns through the managed Timescale property.
	/// </summary>
	static void n_SetTimescale_J (IntPtr jnienv, IntPtr native__this, long timescale)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.Timescale = timescale;
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='TrackMetaData']/property[@name='timescale']"
	public virtual unsafe long Timescale {
		[Register ("getTimescale", "()J", "GetGetTimescaleHandler")]
		get {
			const string __id = "getTimescale.()J";
			try {
				// Reads the 64-bit result of getTimescale.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
		[Register ("setTimescale", "(J)V", "GetSetTimescale_JHandler")]
		set {
			const string __id = "setTimescale.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the full 64-bit value to setTimescale "(J)V".
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	static Delegate cb_getTrackId;
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate cb_setTrackId_J;
#pragma warning restore 0169

	static Delegate GetGetTrackIdHandler ()
	{
		if (cb_getTrackId == null)
			cb_getTrackId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTrackId);
		return cb_getTrackId;
	}

	/// <summary>
	/// Same 64-bit pattern as n_GetTimescale, for getTrackId.
	/// </summary>
	static long n_GetTrackId (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return __this.TrackId;
	}

	static Delegate GetSetTrackId_JHandler ()
	{
		if (cb_setTrackId_J == null)
			cb_setTrackId_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTrackId_J);
		return cb_setTrackId_J;
	}

	/// <summary>
	/// Java setTrackId(long) lands here and assigns through the managed TrackId property.
	/// </summary>
	static void n_SetTrackId_J (IntPtr jnienv, IntPtr native__this, long trackId)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.TrackId = trackId;
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='TrackMetaData']/property[@name='trackId']"
	public virtual unsafe long TrackId {
		[Register ("getTrackId", "()J", "GetGetTrackIdHandler")]
		get {
			const string __id = "getTrackId.()J";
			try {
				// Returns the Java long from getTrackId unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
		[Register ("setTrackId", "(J)V", "GetSetTrackId_JHandler")]
		set {
			const string __id = "setTrackId.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the long by value to setTrackId "(J)V".
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	static Delegate cb_getVolume;
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate cb_setVolume_F;
#pragma warning restore 0169

	static Delegate GetGetVolumeHandler ()
	{
		if (cb_getVolume == null)
			cb_getVolume = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetVolume);
		return cb_getVolume;
	}

	/// <summary>
	/// F is Java float, matching C# float, returned directly to Java.
	/// </summary>
	static float n_GetVolume (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return __this.Volume;
	}

	static Delegate GetSetVolume_FHandler ()
	{
		if (cb_setVolume_F == null)
			cb_setVolume_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetVolume_F);
		return cb_setVolume_F;
	}

	/// <summary>
	/// Java setVolume(float) lands here and assigns through the managed Volume property.
	/// </summary>
	static void n_SetVolume_F (IntPtr jnienv, IntPtr native__this, float volume)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.Volume = volume;
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='TrackMetaData']/property[@name='volume']"
	public virtual unsafe float Volume {
		[Register ("getVolume", "()F", "GetGetVolumeHandler")]
		get {
			const string __id = "getVolume.()F";
			try {
				// InvokeVirtualSingleMethod reads the Java float result, since Single is the .NET
				// name for float.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
		[Register ("setVolume", "(F)V", "GetSetVolume_FHandler")]
		set {
			const string __id = "setVolume.(F)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The float overload of JniArgumentValue stores the value as a jfloat for
				// setVolume "(F)V".
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	static Delegate cb_getWidth;
#pragma warning restore 0169

#pragma warning disable 0169
	static Delegate cb_setWidth_D;
#pragma warning restore 0169

	static Delegate GetGetWidthHandler ()
	{
		if (cb_getWidth == null)
			cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetWidth);
		return cb_getWidth;
	}

	/// <summary>
	/// Same double pattern as n_GetHeight, for getWidth.
	/// </summary>
	static double n_GetWidth (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return __this.Width;
	}

	static Delegate GetSetWidth_DHandler ()
	{
		if (cb_setWidth_D == null)
			cb_setWidth_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetWidth_D);
		return cb_setWidth_D;
	}

	/// <summary>
	/// Java setWidth(double) lands here and writes through the managed Width property.
	/// </summary>
	static void n_SetWidth_D (IntPtr jnienv, IntPtr native__this, double width)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.Width = width;
	}

	// Metadata.xml XPath property reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='TrackMetaData']/property[@name='width']"
	public virtual unsafe double Width {
		[Register ("getWidth", "()D", "GetGetWidthHandler")]
		get {
			const string __id = "getWidth.()D";
			try {
				// Returns the Java double from getWidth unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}
		[Register ("setWidth", "(D)V", "GetSetWidth_DHandler")]
		set {
			const string __id = "setWidth.(D)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// For example, Width = 640.0 passes one double slot holding 640.0 to setWidth
				// "(D)V".
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Caches the delegate for the clone callback; clone has no setter, so it is the only cache for
	/// this member.
	/// </summary>
	static Delegate cb_clone;
#pragma warning restore 0169

	static Delegate GetCloneHandler ()
	{
		if (cb_clone == null)
			cb_clone = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Clone);
		return cb_clone;
	}

	/// <summary>
	/// Called when Java invokes clone on an instance whose managed type overrides Clone; the
	/// managed result goes back as a local reference.
	/// </summary>
	static IntPtr n_Clone (IntPtr jnienv, IntPtr native__this)
	{
		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Clone ());
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='TrackMetaData']/method[@name='clone' and count(parameter)=0]"
	[Register ("clone", "()Ljava/lang/Object;", "GetCloneHandler")]
	public virtual unsafe global::Java.Lang.Object Clone ()
	{
		// "()Ljava/lang/Object;" is the signature of java.lang.Object.clone, so the result is
		// typed as a plain Object.
		const string __id = "clone.()Ljava/lang/Object;";
		try {
			// Virtual dispatch, so a Java subclass's clone runs if one exists.
			global::Java.Interop.JniObjectReference __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Returns a Java.Lang.Object wrapper, not a TrackMetaData; this method does not
			// convert it, so callers convert it themselves before using the TrackMetaData
			// properties.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
		}
	}

	/// <summary>
	/// The single member table every accessor, callback and constructor uses; it ties the JNI class
	/// name to this managed type and caches method IDs by their "name.signature" keys.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/TrackMetaData", typeof (TrackMetaData));
}
}
