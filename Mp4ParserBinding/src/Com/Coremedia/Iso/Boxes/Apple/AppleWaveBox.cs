/*
 * Exposes a Java container-box class to managed code as a sealed subclass of AbstractContainerBox,
 * so each instance is a managed peer that wraps a JNI handle. The static member table, keyed by
 * the Java class name, supplies the class reference, the peer type and the constructor call path.
 * The public constructor either keeps a handle already attached to the peer or has the Java side
 * build a new object and then takes ownership of its local reference.
 */
using System;

namespace Com.Coremedia.Iso.Boxes.Apple {
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/apple/AppleWaveBox", DoNotGenerateAcw=true)]
	public sealed class AppleWaveBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// One shared JNI member table for this class; class_ref, JniPeerMembers, ThresholdClass,
		/// ThresholdType and the constructor all read from it, so the Java class string here must
		/// match the Register attribute above.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/coremedia/iso/boxes/apple/AppleWaveBox", typeof (AppleWaveBox));

		/// <summary>
		/// Declared with new to hide the base class_ref, so code in this type resolves to this Java
		/// class rather than to AbstractContainerBox.
		/// </summary>
		internal static new global::System.IntPtr class_ref {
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
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this peer takes over
		/// javaReference or leaves it with the caller.
		/// </summary>
		internal AppleWaveBox (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AppleWaveBox () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// The base was given IntPtr.Zero, so a nonzero Handle here means a Java object is
			// already bound to this peer, and creating a second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// "()V" selects the Java no-argument constructor.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// TransferLocalRef hands the local reference from __rm to this peer, so it must
				// not be released separately afterwards.
				SetHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Runs only after SetHandle, so construction is finished against the handle this
				// peer now owns.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
