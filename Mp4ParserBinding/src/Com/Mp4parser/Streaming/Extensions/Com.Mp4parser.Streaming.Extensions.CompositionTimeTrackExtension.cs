/*
 * Wraps a Java composition-time track extension for .NET, adding no members of its own beyond
 * construction and peer plumbing. The parameterless constructor builds the Java object through the
 * shared _members table. The protected constructor wraps an object that was created elsewhere.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Mp4parser.Streaming.Extensions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='CompositionTimeTrackExtension']"
	[global::Android.Runtime.Register ("com/mp4parser/streaming/extensions/CompositionTimeTrackExtension", DoNotGenerateAcw=true)]
	public class CompositionTimeTrackExtension : global::Java.Lang.Object, global::Com.Mp4parser.Streaming.ITrackExtension {

		/// <summary>
		/// Raw JNI handle of the bound Java class, read from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected CompositionTimeTrackExtension (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='CompositionTimeTrackExtension']/constructor[@name='CompositionTimeTrackExtension' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CompositionTimeTrackExtension () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already bound to this instance, so no second
			// Java object is built.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass get a Java peer of its own type; the handle is
				// attached before FinishCreateInstance runs the Java constructor.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type for the handle lookups and the
		/// constructor call above.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/mp4parser/streaming/extensions/CompositionTimeTrackExtension", typeof (CompositionTimeTrackExtension));
	}
}
