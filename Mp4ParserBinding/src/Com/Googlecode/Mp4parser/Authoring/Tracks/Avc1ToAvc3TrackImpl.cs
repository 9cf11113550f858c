/*
 * Binds a Java track class that is built around one parent track: the constructor hands the
 * parent's JNI handle to the Java constructor, and the other members are inherited from
 * WrappingTrack.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='Avc1ToAvc3TrackImpl']"
	[Register ("com/googlecode/mp4parser/authoring/tracks/Avc1ToAvc3TrackImpl", DoNotGenerateAcw=true)]
	public partial class Avc1ToAvc3TrackImpl : global::Com.Googlecode.Mp4parser.Authoring.WrappingTrack {
		/// <summary>
		/// JNI class handle for this type, hiding the one declared on WrappingTrack so lookups made
		/// here use this class.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; the runtime uses it when a Java reference of this type
		/// has to appear in managed code.
		/// </summary>
		protected Avc1ToAvc3TrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Peer table keyed by the Java class name; the constructor looks up its Java constructor
		/// here by JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/Avc1ToAvc3TrackImpl", typeof (Avc1ToAvc3TrackImpl));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='Avc1ToAvc3TrackImpl']/constructor[@name='Avc1ToAvc3TrackImpl' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track']]"
		[Register (".ctor", "(Lcom/googlecode/mp4parser/authoring/Track;)V", "")]
		public unsafe Avc1ToAvc3TrackImpl (global::Com.Googlecode.Mp4parser.Authoring.ITrack? parent) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this peer is only being
			// attached to it, so no second object is created.
			if (Handle != IntPtr.Zero)
				return;

			const int __stackAllocLimit = 128;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null parent becomes a null JNI argument. A non-null parent must derive from
				// Java.Lang.Object, otherwise the cast throws InvalidCastException before any Java
				// object is made.
				__args [0] = new JniArgumentValue (parent == null ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;)V", GetType (), __args);
				// The handle is stored before the Java constructor runs, so callbacks made from
				// that constructor can find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;)V", this, __args);
			} finally {
				// Keeps parent reachable until the Java constructor has used its handle.
				GC.KeepAlive (parent);
			}
		}

	}
}
