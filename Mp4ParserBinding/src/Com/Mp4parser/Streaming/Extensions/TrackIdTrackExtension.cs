/*
 * Wraps the Java track-id extension class as an ITrackExtension that carries one 64-bit track id.
 * The constructor passes the id to the Java constructor through the shared _members table, and
 * TrackId reads it back by calling Java getTrackId. A cached callback lets Java reach the virtual
 * TrackId property of a managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Mp4parser.Streaming.Extensions {
	[Register ("com/mp4parser/streaming/extensions/TrackIdTrackExtension", DoNotGenerateAcw=true)]
	public class TrackIdTrackExtension : Java.Lang.Object, global::Com.Mp4parser.Streaming.ITrackExtension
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
			// Gives the base object the member table for this type.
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
		/// Wraps an existing Java object, for example one handed back from Java. The transfer
		/// argument says whether the wrapper takes over the JNI reference.
		/// </summary>
		protected TrackIdTrackExtension (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(J)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required to satisfy the C# compiler.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0025:Use block body", Justification = "Required to satisfy the C# compiler.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Required to satisfy the C# compiler.")]
		public unsafe TrackIdTrackExtension (long trackId)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when Java already created the object and is activating this managed
			// peer, so the id is not applied to a second object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The id is passed as a Java long, signature J, which is 64-bit signed like C#
				// long, so every value crosses unchanged.
				__args [0] = new JniArgumentValue (trackId);
				// The (J)V signature selects the single-long Java constructor. The same argument
				// block is passed to both creation steps.
				JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);

				// The handle must be set before FinishCreateInstance runs the Java constructor on
				// this peer.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);

				_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
			} finally {
			}
		}

		static Delegate? cb_getTrackId;

		/// <summary>
		/// Returns the cached getTrackId callback and creates it on first use. The name matches the
		/// connector string in the Register attribute on TrackId.
		/// </summary>
		static Delegate GetGetTrackIdHandler ()
		{
			if (cb_getTrackId == null)
				cb_getTrackId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTrackId);
			return cb_getTrackId;
		}

		/// <summary>
		/// Entry point from Java for getTrackId. It finds the managed peer without taking over the
		/// caller's reference and returns the virtual TrackId value.
		/// </summary>
		static long n_GetTrackId (IntPtr jnienv, IntPtr native__this)
		{
			TrackIdTrackExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.TrackIdTrackExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TrackId;
		}

		/// <summary>
		/// Read-only from C#. Each read calls Java getTrackId, so the value comes from the Java
		/// object rather than from managed state.
		/// </summary>
		public virtual unsafe long TrackId {
			[Register ("getTrackId", "()J", "GetGetTrackIdHandler")]
			get {
				const string __id = "getTrackId.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Member table for the Java class. The constructor and TrackId both resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/mp4parser/streaming/extensions/TrackIdTrackExtension", typeof (TrackIdTrackExtension));
	}
}
