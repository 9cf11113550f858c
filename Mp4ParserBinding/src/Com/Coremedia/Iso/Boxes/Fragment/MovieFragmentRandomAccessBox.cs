/*
 * Exposes a Java box class to .NET as a managed peer. The Register attribute ties the type to its
 * JNI class name. The static _members table supplies the class handle and managed type that the
 * runtime reads through class_ref, ThresholdClass and ThresholdType. The public constructor
 * creates a new Java object, while the protected one wraps a reference that already exists.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Fragment;

[Register ("com/coremedia/iso/boxes/fragment/MovieFragmentRandomAccessBox", DoNotGenerateAcw=true)]
public class MovieFragmentRandomAccessBox : Com.Googlecode.Mp4parser.AbstractContainerBox {
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	public override Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[DebuggerBrowsable (DebuggerBrowsableState.Never)]
	[EditorBrowsable (EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	protected MovieFragmentRandomAccessBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static readonly JniPeerMembers _members =  new XAPeerMembers ("com/coremedia/iso/boxes/fragment/MovieFragmentRandomAccessBox", typeof (MovieFragmentRandomAccessBox));

	[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
	public unsafe MovieFragmentRandomAccessBox ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// Handle is non-zero only if a Java object was already attached during base construction,
		// and in that case no second instance is created.
		if (Handle != IntPtr.Zero)
			return;

		try {
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef gives the local reference from StartCreateInstance to this peer,
			// which then owns it.
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
	}
}
