// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.H265 {

	/// <summary>
	/// Binds the Java H265NalUnitHeader class. Only its no-argument constructor is exposed, so on
	/// the managed side the peer has no bound fields or methods.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/h265/H265NalUnitHeader", DoNotGenerateAcw=true)]
	public class H265NalUnitHeader : global::Java.Lang.Object {
		/// <summary>
		/// Caches the JNI IDs for H265NalUnitHeader, looked up by signature when a member is first
		/// used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/h265/H265NalUnitHeader", typeof (H265NalUnitHeader));

		/// <summary>
		/// The new modifier hides the inherited class_ref, so this returns the H265NalUnitHeader
		/// class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the same class handle as class_ref, so runtime lookups through either path
			// agree.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java header object that already exists, for example one returned from Java.
		/// </summary>
		protected H265NalUnitHeader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Calls the Java ()V constructor. There are no arguments, so __args stays null.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe H265NalUnitHeader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Returns early when a Java peer is already attached, so no second Java object is
			// built.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// TransferLocalRef makes this object own the new reference and releases the JNI
				// local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}
	}

	[Register ("com/googlecode/mp4parser/authoring/tracks/h265/H265NalUnitTypes", "", "Com.Googlecode.Mp4parser.Authoring.Tracks.H265.IH265NalUnitTypesInvoker")]
	public partial interface IH265NalUnitTypes : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/h265/H265NalUnitTypes", DoNotGenerateAcw=true)]
	internal partial class IH265NalUnitTypesInvoker : global::Java.Lang.Object, IH265NalUnitTypes {
		/// <summary>
		/// IH265NalUnitTypes binds a Java interface with no methods. This invoker gives Java
		/// objects that implement it a concrete managed wrapper.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/h265/H265NalUnitTypes", typeof (IH265NalUnitTypesInvoker));

		/// <summary>
		/// Returns an existing registered wrapper for the handle when there is one; otherwise it
		/// builds an invoker using the given ownership.
		/// </summary>
		public static IH265NalUnitTypes GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IH265NalUnitTypes> (handle, transfer);
		}

		public IH265NalUnitTypesInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
