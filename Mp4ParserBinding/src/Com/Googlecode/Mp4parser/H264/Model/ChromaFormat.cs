/*
 * Wraps a Java ChromaFormat object so managed code can read its id, sub-width and sub-height
 * integers, reach the four shared static instances, look one up by id, and construct new ones.
 * Every member resolves Java fields and methods through the single static _members table, using
 * keys that join a name and a JNI type descriptor. The n_ methods and their cached delegates
 * handle calls in the other direction. When Java calls getId, getSubWidth or getSubHeight on an
 * object that has a managed peer, they find that peer and return its property, so an override in a
 * managed subclass is what Java sees.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.H264.Model;

[global::Android.Runtime.Register("com/googlecode/mp4parser/h264/model/ChromaFormat", DoNotGenerateAcw=true)]
public class ChromaFormat : global::Java.Lang.Object
{

	/// <summary>
	/// Cache for the delegate that Java's getId is bound to. It stays null until GetGetIdHandler
	/// first runs and is then reused for every later lookup.
	/// </summary>
	static global::System.Delegate? cb_getId;
#pragma warning disable 0169
	/// <summary>
	/// Connector named in the Register attribute on Id. Building the delegate once means repeated
	/// registrations share one instance.
	/// </summary>
	static Delegate GetGetIdHandler ()
	{
		if (cb_getId == null)
			cb_getId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetId);
		return cb_getId;
	}

	/// <summary>
	/// Runs when Java calls getId. jnienv and native__this are raw JNI pointers. DoNotTransfer maps
	/// the Java object to its managed peer without taking ownership, because the Java caller still
	/// owns that reference.
	/// </summary>
	static int n_GetId (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<ChromaFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.Id;
	}
#pragma warning restore 0169

	/// <summary>
	/// Same lazily filled delegate cache as cb_getId, here for getSubHeight.
	/// </summary>
	static global::System.Delegate? cb_getSubHeight;
#pragma warning disable 0169
	static Delegate GetGetSubHeightHandler ()
	{
		if (cb_getSubHeight == null)
			cb_getSubHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSubHeight);
		return cb_getSubHeight;
	}

	/// <summary>
	/// Java-to-managed entry for getSubHeight; it follows the same peer lookup as n_GetId.
	/// </summary>
	static int n_GetSubHeight (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<ChromaFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.SubHeight;
	}
#pragma warning restore 0169

	/// <summary>
	/// Same lazily filled delegate cache as cb_getId, here for getSubWidth.
	/// </summary>
	static global::System.Delegate? cb_getSubWidth;
#pragma warning disable 0169
	static Delegate GetGetSubWidthHandler ()
	{
		if (cb_getSubWidth == null)
			cb_getSubWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSubWidth);
		return cb_getSubWidth;
	}

	/// <summary>
	/// Java-to-managed entry for getSubWidth; it follows the same peer lookup as n_GetId.
	/// </summary>
	static int n_GetSubWidth (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<ChromaFormat> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return __this.SubWidth;
	}
#pragma warning restore 0169

	// Metadata.xml XPath field reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ChromaFormat']/field[@name='MONOCHROME']"
	[Register ("MONOCHROME")]
	public static unsafe global::Com.Googlecode.Mp4parser.H264.Model.ChromaFormat Monochrome {
		// Reads the Java static field MONOCHROME again on every access, so nothing is cached on
		// the managed side.
		get {
			const string __id = "MONOCHROME.Lcom/googlecode/mp4parser/h264/model/ChromaFormat;";
		try {
			var __v = _members.StaticFields.GetObjectValue (__id);
			// TransferLocalRef hands the local reference returned by GetObjectValue to the
			// wrapper, so no reference is left behind in this frame.
			return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.ChromaFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
		}
		// Overwrites the Java static field itself, so every later reader of MONOCHROME, in Java or
		// managed code, gets the new object.
		set {
			const string __id = "MONOCHROME.Lcom/googlecode/mp4parser/h264/model/ChromaFormat;";
			// A local JNI reference is needed to pass value through JNI. The outer finally
			// releases it whether or not SetValue throws, so repeated sets do not pile up local
			// references.
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				JniObjectReference __v = new JniObjectReference (native_value);
				try {
					_members.StaticFields.SetValue (__id, __v);
				} finally {
				}
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ChromaFormat']/field[@name='YUV_420']"
	[Register ("YUV_420")]
	public static unsafe global::Com.Googlecode.Mp4parser.H264.Model.ChromaFormat Yuv420 {
		// Same read path as Monochrome, for the YUV_420 static field.
		get {
			const string __id = "YUV_420.Lcom/googlecode/mp4parser/h264/model/ChromaFormat;";
		try {
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.ChromaFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
		}
		// Same write path as the Monochrome setter; the change is global to the Java class.
		set {
			const string __id = "YUV_420.Lcom/googlecode/mp4parser/h264/model/ChromaFormat;";
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				JniObjectReference __v = new JniObjectReference (native_value);
				try {
					_members.StaticFields.SetValue (__id, __v);
				} finally {
				}
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ChromaFormat']/field[@name='YUV_422']"
	[Register ("YUV_422")]
	public static unsafe global::Com.Googlecode.Mp4parser.H264.Model.ChromaFormat Yuv422 {
		// Same read path as Monochrome, for the YUV_422 static field.
		get {
			const string __id = "YUV_422.Lcom/googlecode/mp4parser/h264/model/ChromaFormat;";
		try {
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.ChromaFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
		}
		set {
			const string __id = "YUV_422.Lcom/googlecode/mp4parser/h264/model/ChromaFormat;";
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				JniObjectReference __v = new JniObjectReference (native_value);
				try {
					_members.StaticFields.SetValue (__id, __v);
				} finally {
				}
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ChromaFormat']/field[@name='YUV_444']"
	[Register ("YUV_444")]
	public static unsafe global::Com.Googlecode.Mp4parser.H264.Model.ChromaFormat Yuv444 {
		// Same read path as Monochrome, for the YUV_444 static field.
		get {
			const string __id = "YUV_444.Lcom/googlecode/mp4parser/h264/model/ChromaFormat;";
		try {
			var __v = _members.StaticFields.GetObjectValue (__id);
			return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.ChromaFormat> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
		}
		}
		set {
			const string __id = "YUV_444.Lcom/googlecode/mp4parser/h264/model/ChromaFormat;";
			IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				JniObjectReference __v = new JniObjectReference (native_value);
				try {
					_members.StaticFields.SetValue (__id, __v);
				} finally {
				}
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Handle of the Java class object, taken from _members. The new modifier hides the base member
	/// of the same name.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// These three overrides all answer from _members, so the base Java.Lang.Object logic works
	/// against this Java class and the ChromaFormat managed type.
	/// </summary>
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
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
	/// Binds the JNI class path to the managed type. Every field, method and constructor call in
	/// this class resolves through this one instance.
	/// </summary>
	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/googlecode/mp4parser/h264/model/ChromaFormat", typeof (ChromaFormat));

	public virtual unsafe int Id {
		[Register ("getId", "()I", "GetGetIdHandler")]
		get {
			const string __id = "getId.()I";
		try {
		// Invokes Java getId virtually on this object. The argument pointer is null because the
		// Java method takes no parameters.
		var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		return __rm;
	} finally {
	}
		}
	}

	public virtual unsafe int SubHeight {
		[Register ("getSubHeight", "()I", "GetGetSubHeightHandler")]
		get {
			const string __id = "getSubHeight.()I";
		try {
		// Same virtual int call as Id, for getSubHeight.
		var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		return __rm;
	} finally {
	}
		}
	}

	public virtual unsafe int SubWidth {
		[Register ("getSubWidth", "()I", "GetGetSubWidthHandler")]
		get {
			const string __id = "getSubWidth.()I";
		try {
		// Same virtual int call as Id, for getSubWidth.
		var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
		return __rm;
	} finally {
	}
		}
	}

	/// <summary>
	/// Wraps an already existing Java object. The transfer value decides whether this wrapper takes
	/// over the given reference.
	/// </summary>
	protected ChromaFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ChromaFormat']/constructor[@name='ChromaFormat' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
	[Register (".ctor", "(III)V", "")]
	public unsafe ChromaFormat (int id, int subWidth, int subHeight) : base (
		(	IntPtr.Zero	),
		JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means a Java object is already attached, for example when Java itself
		// created the object and is activating its managed peer. In that case no second Java
		// instance is made.
		if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
			return;

		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// The arguments are packed in (III)V order: id, subWidth, subHeight. This matches the
			// parameter order of this constructor, and swapping two of them would still compile.
			__args [0] = new JniArgumentValue (id);
			__args [1] = new JniArgumentValue (subWidth);
			__args [2] = new JniArgumentValue (subHeight);
			// Creates the Java object for the runtime type of this, which may be a managed
			// subclass. SetHandle binds the new reference before FinishCreateInstance completes
			// construction with the same signature and arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("(III)V", ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(III)V", this, __args);
		} finally {
		}
	}
	// Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ChromaFormat']/method[@name='fromId' and count(parameter)=1 and parameter[1][@type='int']]"
	[Register ("fromId", "(I)Lcom/googlecode/mp4parser/h264/model/ChromaFormat;", "")]
	public static unsafe global::Com.Googlecode.Mp4parser.H264.Model.ChromaFormat FromId (int id)
	{
		const string __id = "fromId.(I)Lcom/googlecode/mp4parser/h264/model/ChromaFormat;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (id);
			// Calls the Java static method fromId and wraps the returned local reference. The !
			// only silences nullable warnings and adds no runtime check.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.ChromaFormat> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
		}
	}

}
