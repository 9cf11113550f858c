/*
 * Wraps the Java sample-flags track extension class so C# code can create it and pass it around as
 * an ITrackExtension. Construction is the only Java member it binds. The public constructor
 * creates a new Java object through the shared _members table, while the protected constructor
 * wraps a Java reference that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mp4parser.Streaming.Extensions {
	[Register ("com/mp4parser/streaming/extensions/SampleFlagsTrackExtension", DoNotGenerateAcw=true)]
	public class SampleFlagsTrackExtension : Java.Lang.Object, global::Com.Mp4parser.Streaming.ITrackExtension
	{
		/// <summary>
		/// Handle of the Java class object, taken from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base object the member table it uses for this type's JNI lookups.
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
		/// Used when an existing Java object of this class reaches managed code. The transfer
		/// argument says whether the wrapper takes over the JNI reference.
		/// </summary>
		protected SampleFlagsTrackExtension (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required to satisfy the C# compiler.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0025:Use block body", Justification = "Required to satisfy the C# compiler.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Required to satisfy the C# compiler.")]
		public unsafe SampleFlagsTrackExtension ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set, which happens when Java constructed the
			// object and is activating this managed peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates a Java object for the runtime type, so a managed subclass gets its own
				// Java class.
				JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);

				// The handle must be set before FinishCreateInstance runs the Java no-argument
				// constructor on this peer.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Shared member table for the Java class. Its class path must match the one in Register.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/mp4parser/streaming/extensions/SampleFlagsTrackExtension", typeof (SampleFlagsTrackExtension));
	}
}
