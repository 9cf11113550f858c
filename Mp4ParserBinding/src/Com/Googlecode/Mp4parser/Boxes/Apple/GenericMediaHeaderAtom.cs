/*
 * Wraps a Java box class as a managed peer that inherits its container behaviour from
 * AbstractContainerBox and adds no members of its own. All JNI lookups for the type go through one
 * static member table. The public constructor either keeps a Java handle that is already attached
 * or creates a new Java object with the no-argument constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Apple
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderAtom']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/GenericMediaHeaderAtom", DoNotGenerateAcw=true)]
	public class GenericMediaHeaderAtom : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// Per-type JNI member table read by the properties and the constructor below; the static
		/// readonly initializer builds it once for the type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/GenericMediaHeaderAtom", typeof (GenericMediaHeaderAtom));

		/// <summary>
		/// Raw handle of this Java class; new hides the inherited class_ref so code reaching this
		/// type gets this class, not the base one.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType identify this binding type, so the runtime can tell it
		/// apart from a managed subclass when it dispatches calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected GenericMediaHeaderAtom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderAtom']/constructor[@name='GenericMediaHeaderAtom' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GenericMediaHeaderAtom () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, so creating
			// another would leave the first one orphaned.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Binds the returned local reference before the Java constructor runs in
				// FinishCreateInstance; TransferLocalRef hands ownership of that reference to this
				// wrapper.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
	}
}
