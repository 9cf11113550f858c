// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring {

	/// <summary>
	/// Binds the existing Java Edit class. DoNotGenerateAcw stops the build from emitting a Java
	/// wrapper for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/Edit", DoNotGenerateAcw=true)]
	public class Edit : global::Java.Lang.Object {
		/// <summary>
		/// Resolves the Java class and caches its constructor and method IDs, keyed by the JNI
		/// signature strings used below. Every member of Edit calls through this field.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/Edit", typeof (Edit));

		/// <summary>
		/// The JNI class handle for Edit. The new modifier hides the inherited member, so
		/// Edit.class_ref names this class rather than the base class.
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java Edit that already exists. The transfer value says whether this wrapper
		/// takes over the reference it is given.
		/// </summary>
		protected Edit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The signature (JJDD)V must match the Java constructor exactly: two longs followed by two
		/// doubles, in this argument order.
		/// </summary>
		[Register (".ctor", "(JJDD)V", "")]
		public unsafe Edit (long timeScale, long segmentDurationInMs, double mediaTime, double mediaRate) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(JJDD)V";

			// A non-zero handle means a Java peer is already attached to this object, so no second
			// Java instance is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (timeScale);
				__args [1] = new JniArgumentValue (segmentDurationInMs);
				__args [2] = new JniArgumentValue (mediaTime);
				__args [3] = new JniArgumentValue (mediaRate);
				// Passing the runtime type means a managed subclass that has its own Java class
				// gets that class instantiated. FinishCreateInstance then runs the Java
				// constructor with the four values.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The virtual invoke dispatches virtually when the runtime type matches the peer type.
		/// Otherwise it calls Edit's Java method non-virtually, so a managed override that calls
		/// base does not recurse.
		/// </summary>
		public virtual unsafe double MediaRate {
			[Register ("getMediaRate", "()D", "")]
			get {
				const string __id = "getMediaRate.()D";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// getMediaTime is declared ()J, so this reads a Java long, although the constructor takes
		/// mediaTime as a double.
		/// </summary>
		public virtual unsafe long MediaTime {
			[Register ("getMediaTime", "()J", "")]
			get {
				const string __id = "getMediaTime.()J";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		public virtual unsafe double SegmentDuration {
			[Register ("getSegmentDuration", "()D", "")]
			get {
				const string __id = "getSegmentDuration.()D";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		public virtual unsafe long TimeScale {
			[Register ("getTimeScale", "()J", "")]
			get {
				const string __id = "getTimeScale.()J";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}
	}
}
