/*
 * Binds the Java AppleDescriptionBox class, a subclass of Utf8AppleDataBox, to managed code. It
 * adds only a public no-argument constructor and the per-type peer members. All other properties
 * and methods come from the base classes.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Googlecode.Mp4parser.Boxes.Apple {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDescriptionBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/AppleDescriptionBox", DoNotGenerateAcw=true)]
	public class AppleDescriptionBox : global::Com.Googlecode.Mp4parser.Boxes.Apple.Utf8AppleDataBox {
		/// <summary>
		/// Member cache keyed to this Java class, so calls made through AppleDescriptionBox resolve
		/// against its methods and not Utf8AppleDataBox's.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/AppleDescriptionBox", typeof (AppleDescriptionBox));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Handle of the AppleDescriptionBox Java class, used with ThresholdType to choose
			// between virtual and non-virtual calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; the transfer value decides whether this wrapper
		/// owns the reference.
		/// </summary>
		protected AppleDescriptionBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDescriptionBox']/constructor[@name='AppleDescriptionBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AppleDescriptionBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Nonzero only when the Java object already exists and this peer is being attached to
			// it; then no new object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Signature "()V" means no arguments and a void result, so a null argument pointer
				// is passed. GetType() lets a managed subclass create its own Java wrapper class.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Hides Utf8AppleDataBox's class_ref, so code here uses this class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	}
}
