/*
 * Gives .NET code a managed peer for a Java box class; this file adds only construction, and every
 * other member comes from AbstractContainerBox. All JNI lookups go through the static _members
 * table. The parameterless constructor creates the Java object, binds its handle to this peer, and
 * then completes creation, in that order.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Apple
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackApertureModeDimensionAtom']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/TrackApertureModeDimensionAtom", DoNotGenerateAcw=true)]
	public class TrackApertureModeDimensionAtom : AbstractContainerBox
	{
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

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected TrackApertureModeDimensionAtom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackApertureModeDimensionAtom']/constructor[@name='TrackApertureModeDimensionAtom' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TrackApertureModeDimensionAtom ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the peer is already bound, for example when Java created the
			// object and then activated this managed peer, so a second Java instance must not be
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() lets a managed subclass get its own Java counterpart instead
				// of a plain instance of this Java class.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the two-step creation against the handle that is now bound, so it has
				// to come after SetHandle.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Binds this managed type to its JNI class name; every handle lookup and method call in
		/// this class resolves through this table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/TrackApertureModeDimensionAtom", typeof (TrackApertureModeDimensionAtom));
	}
}
