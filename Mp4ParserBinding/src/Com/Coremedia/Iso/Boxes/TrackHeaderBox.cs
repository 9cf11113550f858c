// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {

	/// <summary>
	/// Binds the Java TrackHeaderBox; its parent here is AbstractFullBox, so Version, Flags and the
	/// version-and-flags helpers come from there.
	/// </summary>
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/TrackHeaderBox", DoNotGenerateAcw=true)]
	public class TrackHeaderBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// JNI cache keyed by this class's __id strings; methods resolve against TrackHeaderBox's
		/// own Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/TrackHeaderBox", typeof (TrackHeaderBox));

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
		/// Used when a TrackHeaderBox reference crosses from Java into managed code; the transfer
		/// mode decides who owns javaReference.
		/// </summary>
		protected TrackHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe TrackHeaderBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Skips creation when the runtime has already attached this wrapper to a Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				// For a managed subclass the runtime type selects the subclass's Java peer class,
				// and the "()V" constructor runs on it.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		public virtual unsafe long Duration {
			[Register ("getDuration", "()J", "")]
			get {
				const string __id = "getDuration.()J";
				try {
					JniArgumentValue* __args = null;
					// "()J" returns a Java long, which is read as a 64-bit C# long with no
					// conversion.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
			[Register ("setDuration", "(J)V", "")]
			set {
				const string __id = "setDuration.(J)V";
				try {
					// stackalloc keeps the single argument on the stack for the length of the
					// call, so no heap block is needed to pass it.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value is passed as a Java long to setDuration(J)V; no handle or
					// ownership is involved.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		public virtual unsafe long TrackId {
			[Register ("getTrackId", "()J", "")]
			get {
				const string __id = "getTrackId.()J";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
			[Register ("setTrackId", "(J)V", "")]
			set {
				const string __id = "setTrackId.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Like the Duration setter, this passes one 64-bit argument, with virtual
					// dispatch unless this is a managed subclass.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Overrides a protected base member by calling TrackHeaderBox's concrete Java
		/// getContentSize, so this uses a virtual-method call where the abstract-level invoker uses
		/// an abstract call.
		/// </summary>
		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "")]
			get {
				const string __id = "getContentSize.()J";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer p0)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Java receives only the raw handle, and a null buffer is sent as a zero handle,
				// which is a Java null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the ByteBuffer wrapper reachable until the Java call returns, so the GC
				// cannot collect it and release the Java reference while Java still uses the
				// buffer.
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer p0)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// GetContent passes its buffer the same way; anything Java writes lands in the
				// Java ByteBuffer that this wrapper refers to.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
