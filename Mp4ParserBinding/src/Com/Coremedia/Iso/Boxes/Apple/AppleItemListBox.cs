/*
 * Exposes a Java container box class to .NET with no members of its own beyond construction, so
 * all other behaviour comes from the container base. Instances come from one of two constructors:
 * the public one builds a new Java object, and the protected one wraps an object Java already
 * holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Apple {
	/// <summary>
	/// <para>The ilst box contains the metadata of the file.
	///  All the metadata intems go in a list.
	/// </para>
	/// </summary>
	/// <java-name>
	/// com/coremedia/iso/boxes/apple/AppleItemListBox
	/// </java-name>
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/apple/AppleItemListBox", DoNotGenerateAcw=true)]
	public class AppleItemListBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// JNI class handle from the shared peer table, independent of any instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1822:MarkMembersAsStatic", Justification = "Instance reference stored in this type.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used when an existing Java reference has to appear as this type; transfer decides who
		/// owns that reference afterwards.
		/// </summary>
		protected AppleItemListBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleItemListBox']/constructor[@name='AppleItemListBox' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AppleItemListBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a subclass or the runtime has already attached a Java object, no second one is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Builds the Java object for the runtime type and takes over its local reference,
				// then runs the Java no-argument constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Per-class member table binding the Java class name to this managed type; every instance
		/// shares it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/apple/AppleItemListBox", typeof (AppleItemListBox));
	}
}
