/*
 * Exposes the Java SchemeInformationBox class, which extends AbstractContainerBox, to managed code
 * through JNI. The class adds only the plumbing to create a Java instance or wrap an existing one,
 * and it inherits all box behavior from its base.
 */
using System;

using Android.Runtime;
using Java.Nio;
using Java.Interop;
using Java.IO;
using Com.Googlecode.Mp4parser;

namespace Com.Coremedia.Iso.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SchemeInformationBox']"
	[Register ("com/coremedia/iso/boxes/SchemeInformationBox", DoNotGenerateAcw=true)]
	public class SchemeInformationBox : AbstractContainerBox {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("ApiDesign", "CS0809:ObsoleteMemberOverridesNonObsoleteMember", Justification="<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("ApiDesign", "CS0809:ObsoleteMemberOverridesNonObsoleteMember", Justification="<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("ApiDesign", "CS0809:ObsoleteMemberOverridesNonObsoleteMember", Justification="<Pending>")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object, with transfer deciding ownership of
		/// javaReference.
		/// </summary>
		protected SchemeInformationBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SchemeInformationBox']/constructor[@name='SchemeInformationBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SchemeInformationBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object through its no-argument constructor. The handle is
				// attached before FinishCreateInstance so that callbacks raised during
				// construction can reach this wrapper.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		/// <summary>
		/// Binds all JNI lookups for this class to com/coremedia/iso/boxes/SchemeInformationBox,
		/// which must match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/SchemeInformationBox", typeof (SchemeInformationBox));

	}
}
