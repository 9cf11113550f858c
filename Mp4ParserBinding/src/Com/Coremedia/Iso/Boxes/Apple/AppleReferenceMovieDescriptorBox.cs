/*
 * Exposes a Java container box class to .NET with nothing beyond construction; all other behaviour
 * comes from the container base. New Java objects come from the public constructor, and existing
 * ones are wrapped by the protected handle constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Apple {
	/// <summary>
	/// <para>Container for the rdrf box.
	/// </para>
	/// </summary>
	/// <java-name>
	/// com/coremedia/iso/boxes/apple/AppleReferenceMovieDescriptorBox
	/// </java-name>
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/apple/AppleReferenceMovieDescriptorBox", DoNotGenerateAcw=true)]
	public class AppleReferenceMovieDescriptorBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// JNI class handle of the Java class, read from the shared peer table.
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
		/// Wraps a Java reference that already exists; transfer decides whether this peer owns it
		/// from now on.
		/// </summary>
		protected AppleReferenceMovieDescriptorBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleReferenceMovieDescriptorBox']/constructor[@name='AppleReferenceMovieDescriptorBox' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AppleReferenceMovieDescriptorBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a subclass or the runtime already attached a Java object, this body returns
			// without creating another.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Builds the Java object for the runtime type, so a managed subclass gets its own
				// Java counterpart, then takes over the reference and runs the Java constructor.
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
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/apple/AppleReferenceMovieDescriptorBox", typeof (AppleReferenceMovieDescriptorBox));
	}
}
