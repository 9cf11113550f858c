// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.H264.Model {

	/// <summary>
	/// Binds the Java picture parameter set class. It derives from the BitstreamElement binding and
	/// overrides its Write.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/model/PictureParameterSet", DoNotGenerateAcw=true)]
	public class PictureParameterSet : global::Com.Googlecode.Mp4parser.H264.Model.BitstreamElement {
		/// <summary>
		/// Cache used for the constructor, the static Read and the Write override.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/model/PictureParameterSet", typeof (PictureParameterSet));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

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
		/// Wraps an existing Java object, such as the one Read returns.
		/// </summary>
		protected PictureParameterSet (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe PictureParameterSet () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// An existing handle means Java made the object, so the Java constructor is not run
			// again.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Static Java read from a byte array, returning the parsed object as a new wrapper, or
		/// null when Java returns null.
		/// </summary>
		[Register ("read", "([B)Lcom/googlecode/mp4parser/h264/model/PictureParameterSet;", "")]
		public static unsafe global::Com.Googlecode.Mp4parser.H264.Model.PictureParameterSet Read (byte[] b)
		{
			const string __id = "read.([B)Lcom/googlecode/mp4parser/h264/model/PictureParameterSet;";
			// NewArray copies b into a new Java byte[], so the Java method works on that copy and
			// not on the .NET array.
			IntPtr native_b = JNIEnv.NewArray (b);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_b);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned local reference is handed to the wrapper, which takes ownership of
				// it.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.PictureParameterSet> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies the Java array back after the call, so any changes Java made appear in b,
				// then frees it. Both steps are skipped when b is null.
				if (b != null) {
					JNIEnv.CopyArray (native_b, b);
					JNIEnv.DeleteLocalRef (native_b);
				}
			}
		}

		[Register ("write", "(Ljava/io/OutputStream;)V", "")]
		public override unsafe void Write (global::System.IO.Stream @out)
		{
			const string __id = "write.(Ljava/io/OutputStream;)V";
			// ToLocalJniHandle wraps the .NET Stream in a Java OutputStream, so bytes written by
			// Java reach @out. The adapter is a local reference that is deleted afterwards.
			IntPtr native_out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_out);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_out);
				// Keeps the Stream reachable until the Java write has returned.
				global::System.GC.KeepAlive (@out);
			}
		}
	}

	/// <summary>
	/// Binds the Java VUI parameters class with only construction and the runtime plumbing. No
	/// fields or methods of it are reachable from .NET here.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/model/VUIParameters", DoNotGenerateAcw=true)]
	public class VUIParameters : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the VUIParameters Java class, used by the constructor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/model/VUIParameters", typeof (VUIParameters));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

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
		/// Wraps an existing Java VUIParameters object.
		/// </summary>
		protected VUIParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe VUIParameters () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// An existing handle means the Java object already exists, so no second one is
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}
	}
}
