/*
 * Binds a Java container box class to C# via JNI, giving managed code a constructor and a getter
 * for its track fragment header box. Member calls look up Java method IDs through the shared
 * _members table keyed by JNI signature. The getter has a cached callback delegate and an n_
 * method that forward Java calls to the managed virtual property, so a managed override is what
 * Java sees.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes.Fragment {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/TrackFragmentBox", DoNotGenerateAcw=true)]
	public partial class TrackFragmentBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// Same JNI class handle as _members holds, shared by every instance of this wrapper.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that all of the XAPeerMembers instances are trimmer-rooted when trimming.")]
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Used with ThresholdType to choose between a direct Java call and virtual dispatch
			// through a managed subclass override.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "It is expected that all of the XAPeerMembers instances are trimmer-rooted when trimming.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected TrackFragmentBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared lookup table for this class's Java method IDs, keyed by JNI name and signature.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/coremedia/iso/boxes/fragment/TrackFragmentBox", typeof (TrackFragmentBox));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBox']/constructor[@name='TrackFragmentBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TrackFragmentBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already bound at this point means the Java object exists, so no second
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniObjectReference o;
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef moves ownership of the new local reference to this wrapper
				// before the Java constructor runs on it.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_getTrackFragmentHeaderBox;
#pragma warning disable 0169
		static Delegate GetGetTrackFragmentHeaderBoxHandler ()
		{
			// The delegate is created on first request and cached; _JniMarshal_PP_L returns an
			// object reference as IntPtr.
			if (cb_getTrackFragmentHeaderBox == null)
				cb_getTrackFragmentHeaderBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackFragmentHeaderBox);
			return cb_getTrackFragmentHeaderBox;
		}

		static IntPtr n_GetTrackFragmentHeaderBox (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed result into a new local JNI reference for the Java caller; a
			// null header box becomes a null reference.
			return JNIEnv.ToLocalJniHandle (__this.TrackFragmentHeaderBox);
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox? TrackFragmentHeaderBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentBox']/method[@name='getTrackFragmentHeaderBox' and count(parameter)=0]"
			[Register ("getTrackFragmentHeaderBox", "()Lcom/coremedia/iso/boxes/fragment/TrackFragmentHeaderBox;", "GetGetTrackFragmentHeaderBoxHandler")]
			get {
				const string __id = "getTrackFragmentHeaderBox.()Lcom/coremedia/iso/boxes/fragment/TrackFragmentHeaderBox;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes over the returned local reference and yields the managed wrapper for
					// it. The return type is nullable because Java may return null.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentHeaderBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
