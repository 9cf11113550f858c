/*
 * Exposes a Java H.264 scaling-list object to .NET through JNI, where every property and method
 * forwards to the Java peer by name and JNI signature through the shared static _members. The List
 * and UseDefaultScalingMatrixFlag properties read and write the Java object's fields directly.
 * Read calls the Java static read with a CAVLCReader and a list size and wraps the object it
 * returns. Write calls the Java write method. When Java calls write on a .NET subclass, the
 * registered handler returns a delegate to n_Write, which finds the managed instance and runs its
 * Write.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Com.Googlecode.Mp4parser.H264.Read;
using Com.Googlecode.Mp4parser.H264.Write;

namespace Com.Googlecode.Mp4parser.H264.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ScalingList']"
	[Register ("com/googlecode/mp4parser/h264/model/ScalingList", DoNotGenerateAcw=true)]
	public class ScalingList : global::Java.Lang.Object {
		/// <summary>
		/// Cached callback delegate for Java-to-.NET calls of write, built on first request by
		/// GetWrite_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_Handler and then reused.
		/// </summary>
		static Delegate cb_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ScalingList']/field[@name='List']"
		[Register ("scalingList")]
		public unsafe global::System.Collections.Generic.IList<int> List {
			get {
				// Reads the int[] field "scalingList" ("[I" is the JNI code for int array) and
				// wraps the array as an IList; TransferLocalRef hands the local reference to the
				// wrapper.
				return global::Android.Runtime.JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("scalingList.[I", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Converts the managed list into a Java int array held as a local reference, which
				// the finally block deletes even when SetValue throws.
				var __v = JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("scalingList.[I", this, new JniObjectReference (__v));
				} finally {
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ScalingList']/field[@name='useDefaultScalingMatrixFlag']"
		[Register ("useDefaultScalingMatrixFlag")]
		public bool UseDefaultScalingMatrixFlag {
			get {
				// "Z" is the JNI type code for boolean.
				var __v = _members.InstanceFields.GetBooleanValue ("useDefaultScalingMatrixFlag.Z", this);
				return __v;
			}
			set {
				try {
					_members.InstanceFields.SetValue ("useDefaultScalingMatrixFlag.Z", this, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Ties this type to the Java class name; every field, constructor and method lookup in the
		/// class goes through this one instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/model/ScalingList", typeof (ScalingList));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same peer members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, reports this binding's Java class and managed type to
			// the Java.Lang.Object base.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the given
		/// reference.
		/// </summary>
		protected ScalingList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ScalingList']/constructor[@name='ScalingList' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ScalingList () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor has already attached a Java object, no second one is
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than ScalingList lets a subclass get a Java instance of
				// its own type.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// The handle must be attached between Start and Finish so that
				// FinishCreateInstance runs against this wrapper.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ScalingList']/method[@name='read' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.h264.read.CAVLCReader'] and parameter[2][@type='int']]"
		[Register ("read", "(Lcom/googlecode/mp4parser/h264/read/CAVLCReader;I)Lcom/googlecode/mp4parser/h264/model/ScalingList;", "")]
		public static unsafe global::Com.Googlecode.Mp4parser.H264.Model.ScalingList? Read (global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader? @is, int sizeOfScalingList)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null reader becomes a null Java reference (IntPtr.Zero).
				__args [0] = new JniArgumentValue ((@is == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @is).Handle);
				__args [1] = new JniArgumentValue (sizeOfScalingList);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("read.(Lcom/googlecode/mp4parser/h264/read/CAVLCReader;I)Lcom/googlecode/mp4parser/h264/model/ScalingList;", __args);
				// Wraps the returned local reference; a null result from Java gives null here.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.ScalingList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed reader from being collected while Java still uses its handle
				// during the call.
				global::System.GC.KeepAlive (@is);
			}
		}

		static Delegate GetWrite_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_Handler ()
		{
			if (cb_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_ == null)
				cb_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_);
			return cb_write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_;
		}

		/// <summary>
		/// Entry point Java calls on a managed subclass; native__out is the Java writer argument.
		/// </summary>
		static void n_Write_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_ (IntPtr jnienv, IntPtr native__this, IntPtr native__out)
		{
			// DoNotTransfer because these references belong to the JNI caller and must not be
			// released by the wrappers.
			global::Com.Googlecode.Mp4parser.H264.Model.ScalingList __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.ScalingList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter? @out = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (native__out, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch, so a subclass override runs; without an override the base Write
			// forwards back to the Java method.
			__this.Write (@out);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='ScalingList']/method[@name='write' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.h264.write.CAVLCWriter']]"
		[Register ("write", "(Lcom/googlecode/mp4parser/h264/write/CAVLCWriter;)V", "GetWrite_Lcom_googlecode_mp4parser_h264_write_CAVLCWriter_Handler")]
		public virtual unsafe void Write (global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter? @out)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((@out == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
				// Virtual invocation, so the call reaches the Java override when the object's Java
				// type is a subclass.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("write.(Lcom/googlecode/mp4parser/h264/write/CAVLCWriter;)V", this, __args);
			} finally {
				// Keeps the writer alive until the Java call has returned.
				global::System.GC.KeepAlive (@out);
			}
		}

	}
}
