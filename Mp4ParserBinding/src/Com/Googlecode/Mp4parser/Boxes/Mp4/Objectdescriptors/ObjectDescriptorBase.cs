// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors {

	/// <summary>
	/// Abstract managed peer between BaseDescriptor and its Java subclasses. It adds only
	/// construction and peer plumbing, so ParseDetail and Serialize remain abstract here.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/ObjectDescriptorBase", DoNotGenerateAcw=true)]
	public abstract class ObjectDescriptorBase : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor {
		/// <summary>
		/// Peer members keyed to the Java ObjectDescriptorBase class, used for the constructor
		/// lookup below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/ObjectDescriptorBase", typeof (ObjectDescriptorBase));

		/// <summary>
		/// Hides BaseDescriptor's class_ref so callers get this class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the dispatch checks.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle without calling a Java constructor.
		/// </summary>
		protected ObjectDescriptorBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// For managed subclasses: runs Java's ()V constructor. The base receives a zero handle and
		/// creates nothing.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe ObjectDescriptorBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Creation is skipped when a handle is already set, as when Java created the object
			// first.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				// Passing the runtime type makes the new Java object belong to the subclass's own
				// Java class. SetHandle then takes ownership of the returned local reference.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}
	}
}
