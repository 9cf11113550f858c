/*
 * Exposes a Java container box class to .NET, adding only construction on top of the container
 * base. The public constructor creates a new Java object, and the protected one wraps a reference
 * Java already holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Apple {
	/// <summary>
	/// <para>Container for the rmda box.
	/// </para>
	/// </summary>
	/// <java-name>
	/// com/coremedia/iso/boxes/apple/AppleReferenceMovieBox
	/// </java-name>
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/apple/AppleReferenceMovieBox", DoNotGenerateAcw=true)]
	public class AppleReferenceMovieBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// JNI class handle from the shared peer table, not tied to any instance.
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
		/// Used when an existing Java reference must appear as this type; transfer states whether
		/// this peer takes ownership of it.
		/// </summary>
		protected AppleReferenceMovieBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleReferenceMovieBox']/constructor[@name='AppleReferenceMovieBox' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AppleReferenceMovieBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java object attached earlier, by a subclass or the runtime, is kept, and nothing
			// new is built.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object for the runtime type, takes over its local reference,
				// then runs the Java no-argument constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Member table shared by all instances, linking the Java class name to this managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/apple/AppleReferenceMovieBox", typeof (AppleReferenceMovieBox));
	}
}
