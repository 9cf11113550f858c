/*
 * Wraps a Java class built from nine double values. It has four static presets read from Java
 * static fields, two static factories, and a method that writes the values into a ByteBuffer. The
 * public constructor and FromFileOrder take the same nine values in different parameter orders and
 * pass each one to Java in the order received. GetContent is virtual and has a registered callback
 * handler, so when Java calls getContent on a managed subclass, the subclass override is what
 * runs. All JNI lookups share the one static _members table.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Util {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Matrix']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/util/Matrix", DoNotGenerateAcw=true)]
	public class Matrix : global::Java.Lang.Object {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Matrix']/field[@name='ROTATE_0']"
		[Register ("ROTATE_0")]
		public static global::Com.Googlecode.Mp4parser.Util.Matrix Rotate0 {
			// Each read queries the Java static field again rather than caching it, and wraps the
			// returned local reference.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (_members.StaticFields.GetObjectValue ("ROTATE_0.Lcom/googlecode/mp4parser/util/Matrix;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Matrix']/field[@name='ROTATE_180']"
		[Register ("ROTATE_180")]
		public static global::Com.Googlecode.Mp4parser.Util.Matrix Rotate180 {
			get {
				// Same lookup as Rotate0, for ROTATE_180.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (_members.StaticFields.GetObjectValue ("ROTATE_180.Lcom/googlecode/mp4parser/util/Matrix;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Matrix']/field[@name='ROTATE_270']"
		[Register ("ROTATE_270")]
		public static global::Com.Googlecode.Mp4parser.Util.Matrix Rotate270 {
			get {
				// Same lookup as Rotate0, for ROTATE_270.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (_members.StaticFields.GetObjectValue ("ROTATE_270.Lcom/googlecode/mp4parser/util/Matrix;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Matrix']/field[@name='ROTATE_90']"
		[Register ("ROTATE_90")]
		public static global::Com.Googlecode.Mp4parser.Util.Matrix Rotate90 {
			get {
				// Same lookup as Rotate0, for ROTATE_90.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (_members.StaticFields.GetObjectValue ("ROTATE_90.Lcom/googlecode/mp4parser/util/Matrix;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI handle of the Java class; hides the inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Directs base-class JNI calls to this class's member table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Both thresholds read _members, so they always name this Java class and managed type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object with the ownership given by transfer.
		/// </summary>
		protected Matrix (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared lookup table for the Java class's fields, constructor and methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/util/Matrix", typeof (Matrix));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Matrix']/constructor[@name='Matrix' and count(parameter)=9 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double'] and parameter[5][@type='double'] and parameter[6][@type='double'] and parameter[7][@type='double'] and parameter[8][@type='double'] and parameter[9][@type='double']]"
		[Register (".ctor", "(DDDDDDDDD)V", "")]
		public unsafe Matrix (double a, double b, double c, double d, double u, double v, double w, double tx, double ty) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips construction when the peer already wraps a Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Arguments go to Java in the order a, b, c, d, u, v, w, tx, ty, which must match
				// the (DDDDDDDDD)V constructor; swapping two doubles would still compile but would
				// build a different matrix.
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (a);
				__args [1] = new JniArgumentValue (b);
				__args [2] = new JniArgumentValue (c);
				__args [3] = new JniArgumentValue (d);
				__args [4] = new JniArgumentValue (u);
				__args [5] = new JniArgumentValue (v);
				__args [6] = new JniArgumentValue (w);
				__args [7] = new JniArgumentValue (tx);
				__args [8] = new JniArgumentValue (ty);
				// The nine-value buffer is passed to both steps. The handle is set between them so
				// the peer is bound when the Java constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(DDDDDDDDD)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(DDDDDDDDD)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Matrix']/method[@name='fromByteBuffer' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("fromByteBuffer", "(Ljava/nio/ByteBuffer;)Lcom/googlecode/mp4parser/util/Matrix;", "")]
		public static unsafe global::Com.Googlecode.Mp4parser.Util.Matrix FromByteBuffer (global::Java.Nio.ByteBuffer byteBuffer)
		{
			try {
				 var __args = stackalloc JniArgumentValue [1];
				// A null byteBuffer is sent to Java as a null reference; how it is handled depends
				// on the Java method.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);

				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromByteBuffer.(Ljava/nio/ByteBuffer;)Lcom/googlecode/mp4parser/util/Matrix;", __args);

				// The wrapper takes ownership of the returned reference; a null result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps byteBuffer alive until Java has finished reading it.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Matrix']/method[@name='fromFileOrder' and count(parameter)=9 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='double'] and parameter[5][@type='double'] and parameter[6][@type='double'] and parameter[7][@type='double'] and parameter[8][@type='double'] and parameter[9][@type='double']]"
		[Register ("fromFileOrder", "(DDDDDDDDD)Lcom/googlecode/mp4parser/util/Matrix;", "")]
		public static unsafe global::Com.Googlecode.Mp4parser.Util.Matrix FromFileOrder (double a, double b, double u, double c, double d, double v, double tx, double ty, double w)
		{
			// This buffer keeps the parameter order a, b, u, c, d, v, tx, ty, w, which differs
			// from the constructor. For example, FromFileOrder(1, 0, 0, 0, 1, 0, 0, 0, 1) sends u
			// third, where new Matrix sends c third.
			try {
				 var __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (a);
				__args [1] = new JniArgumentValue (b);
				__args [2] = new JniArgumentValue (u);
				__args [3] = new JniArgumentValue (c);
				__args [4] = new JniArgumentValue (d);
				__args [5] = new JniArgumentValue (v);
				__args [6] = new JniArgumentValue (tx);
				__args [7] = new JniArgumentValue (ty);
				__args [8] = new JniArgumentValue (w);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromFileOrder.(DDDDDDDDD)Lcom/googlecode/mp4parser/util/Matrix;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getContent callback, created once by the handler below.
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
		/// <summary>
		/// Found by name from GetContent's Register attribute when a managed subclass is registered
		/// with Java.
		/// </summary>
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java's entry point for getContent on a managed subclass. It wraps the this-pointer and
		/// buffer without taking ownership and calls the virtual GetContent, so a subclass override
		/// runs.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Util.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Matrix']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			try {
				 var __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as a Java null.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				// InvokeVirtualVoidMethod makes a virtual call on the bound Java class and a
				// nonvirtual call for a managed subclass peer, so base.GetContent from an override
				// reaches the Java code instead of looping back.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps byteBuffer reachable while Java writes into it.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

	}
}
