/*
 * Binds the abstract Java BitstreamElement, whose one operation writes the element to an output
 * stream. Managed subclasses override Write, and the public constructor creates the matching Java
 * object. When Java then calls write, the n_Write callback wraps the Java OutputStream as a
 * System.IO.Stream and dispatches to the override. When Java hands back an instance with no
 * managed subclass, BitstreamElementInvoker wraps it and forwards Write to Java, converting the
 * Stream in the other direction.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.H264.Model {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='BitstreamElement']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/model/BitstreamElement", DoNotGenerateAcw=true)]
	public abstract partial class BitstreamElement : global::Java.Lang.Object {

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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The runtime compares an instance's type against ManagedPeerType to choose between
		/// virtual and non-virtual Java calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without running any Java constructor.
		/// </summary>
		protected BitstreamElement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='BitstreamElement']/constructor[@name='BitstreamElement' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BitstreamElement () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, for example when Java
			// created it and the runtime is activating this wrapper. A second Java instance must
			// then not be created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passing this.GetType() lets a managed subclass be created as its own Java class
				// rather than as BitstreamElement itself.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// SetHandle must come before FinishCreateInstance, which receives this and relies
				// on its handle being set.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		static Delegate? cb_write_Ljava_io_OutputStream_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates and caches the delegate that the Register attribute on Write names as its
		/// connector.
		/// </summary>
		static Delegate GetWrite_Ljava_io_OutputStream_Handler ()
		{
			if (cb_write_Ljava_io_OutputStream_ is null)
				cb_write_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Write_Ljava_io_OutputStream_);
			return cb_write_Ljava_io_OutputStream_;
		}

		/// <summary>
		/// Called from Java when write reaches a managed override. The Java stream is wrapped by
		/// OutputStreamInvoker without taking ownership of its reference, so bytes written to p0 go
		/// to that Java stream.
		/// </summary>
		static void n_Write_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Model.BitstreamElement> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Write (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='BitstreamElement']/method[@name='write' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[global::Android.Runtime.Register ("write", "(Ljava/io/OutputStream;)V", "GetWrite_Ljava_io_OutputStream_Handler")]
		public abstract void Write (global::System.IO.Stream p0);

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/model/BitstreamElement", typeof (BitstreamElement));
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/model/BitstreamElement", DoNotGenerateAcw=true)]
	internal partial class BitstreamElementInvoker : global::Com.Googlecode.Mp4parser.H264.Model.BitstreamElement {

		/// <summary>
		/// Created by the runtime to wrap Java objects whose concrete class has no managed binding,
		/// since the abstract BitstreamElement cannot be instantiated.
		/// </summary>
		public BitstreamElementInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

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
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.model']/class[@name='BitstreamElement']/method[@name='write' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[global::Android.Runtime.Register ("write", "(Ljava/io/OutputStream;)V", "GetWrite_Ljava_io_OutputStream_Handler")]
		public override unsafe void Write (global::System.IO.Stream p0)
		{
			const string __id = "write.(Ljava/io/OutputStream;)V";

			// Wraps the managed stream in a Java OutputStream and returns a local reference, which
			// must be released after the call.
			IntPtr native_p0 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// InvokeAbstractVoidMethod dispatches virtually to the Java object's own write
				// implementation.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Releases the local reference even if the Java call throws. KeepAlive stops p0
				// from being collected while Java may still be writing through the adapter during
				// the call.
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Registered with the invoker type, so the ManagedPeerType returned by ThresholdType here
		/// is BitstreamElementInvoker, not BitstreamElement.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/model/BitstreamElement", typeof (BitstreamElementInvoker));
	}
}
