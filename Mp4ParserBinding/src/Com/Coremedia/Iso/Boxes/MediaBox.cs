// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {

	/// <summary>
	/// Registers this type under the Java class name, so the runtime maps Java MediaBox objects to
	/// it; DoNotGenerateAcw means no Java wrapper class is emitted for it and the library's own
	/// class acts as the Java peer.
	/// </summary>
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/MediaBox", DoNotGenerateAcw=true)]
	public class MediaBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// Per-type JNI cache: it holds the Java class and the method IDs looked up from the __id
		/// strings below, which are a method name, a dot and the JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/MediaBox", typeof (MediaBox));

		/// <summary>
		/// The new modifier hides the parent's class_ref, so code that reads MediaBox.class_ref
		/// gets this class's handle rather than AbstractContainerBox's.
		/// </summary>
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
		/// Wraps a Java object that already exists when the runtime hands its reference to managed
		/// code; transfer says whether the wrapper takes ownership of javaReference.
		/// </summary>
		protected MediaBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe MediaBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero handle means a Java object is already attached, for example when Java
			// constructed it first, so no second instance is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				// The runtime type is passed so that a managed subclass gets an instance of its
				// own Java peer class rather than a plain MediaBox; FinishCreateInstance then
				// completes the "()V" construction for that case.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// TransferLocalRef lets the wrapper take over the local reference and keep its own
				// lasting one.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		public virtual unsafe global::Com.Coremedia.Iso.Boxes.MediaHeaderBox MediaHeaderBox {
			[Register ("getMediaHeaderBox", "()Lcom/coremedia/iso/boxes/MediaHeaderBox;", "")]
			get {
				const string __id = "getMediaHeaderBox.()Lcom/coremedia/iso/boxes/MediaHeaderBox;";
				try {
					JniArgumentValue* __args = null;
					// When this object is exactly a MediaBox the Java call is virtual; for a
					// managed subclass it calls MediaBox's Java method non-virtually, so a
					// subclass override that calls base does not loop back into itself.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// GetObject wraps the returned reference in a MediaHeaderBox that owns it; a
					// Java null comes back as null.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public virtual unsafe global::Com.Coremedia.Iso.Boxes.MediaInformationBox MediaInformationBox {
			[Register ("getMediaInformationBox", "()Lcom/coremedia/iso/boxes/MediaInformationBox;", "")]
			get {
				const string __id = "getMediaInformationBox.()Lcom/coremedia/iso/boxes/MediaInformationBox;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Same ownership rule as MediaHeaderBox: the returned wrapper takes over the
					// local reference that the Java getter produced.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaInformationBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
