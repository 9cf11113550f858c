/*
 * Wraps the Java sync-sample extension class as an ITrackExtension. It binds no Java methods
 * beyond construction. A new instance comes from the public constructor through _members, and an
 * existing Java object is wrapped through the protected constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mp4parser.Streaming.Extensions {
	[Register ("com/mp4parser/streaming/extensions/SyncSampleExtension", DoNotGenerateAcw=true)]
	public class SyncSampleExtension : Java.Lang.Object, global::Com.Mp4parser.Streaming.ITrackExtension
	{
		/// <summary>
		/// Handle of the Java class object that this wrapper binds to.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the shared member table to the base object for JNI lookups.
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Conditionally reachable")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Conditionally reachable")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer argument decides who owns the
		/// incoming reference.
		/// </summary>
		protected SyncSampleExtension (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required to satisfy the C# compiler.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0025:Use block body", Justification = "Required to satisfy the C# compiler.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Required to satisfy the C# compiler.")]
		public unsafe SyncSampleExtension ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means Java created the object first. Creating another
			// one here would leave two Java objects for one peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);

				// Adopts the local reference as this peer's handle before the Java constructor is
				// run on it.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);

				// Completes creation by calling the Java ()V constructor.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Member table keyed by the Java class path, which must stay identical to the Register
		/// path.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/mp4parser/streaming/extensions/SyncSampleExtension", typeof (SyncSampleExtension));
	}
}
