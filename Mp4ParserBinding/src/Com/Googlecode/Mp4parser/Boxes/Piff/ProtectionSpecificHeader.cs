// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Piff {

	/// <summary>
	/// Abstract binding for the Java protection header base class. Data, SystemId and Parse must
	/// come from a subclass or from ProtectionSpecificHeaderInvoker, while CreateFor is a static
	/// call.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader", DoNotGenerateAcw=true)]
	public abstract class ProtectionSpecificHeader : global::Java.Lang.Object {
		/// <summary>
		/// Cache used by the constructor and by the static CreateFor lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader", typeof (ProtectionSpecificHeader));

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
			// Reports this class's JNI handle for the runtime's virtual or non-virtual dispatch
			// decision.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java header object is wrapped, including by the invoker.
		/// </summary>
		protected ProtectionSpecificHeader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe ProtectionSpecificHeader () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle already present means Java constructed the object, so no second Java
			// instance is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				// The runtime type is passed so that a managed subclass is created as its own Java
				// type, since this abstract class cannot be instantiated on the Java side.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Getter-only and abstract. Each concrete binding returns the ByteBuffer from Java
		/// getData().
		/// </summary>
		public abstract unsafe global::Java.Nio.ByteBuffer Data {
			[Register ("getData", "()Ljava/nio/ByteBuffer;", "")]
			get;
		}

		/// <summary>
		/// Getter-only and abstract. Each concrete binding returns the UUID from Java
		/// getSystemId().
		/// </summary>
		public abstract unsafe global::Java.Util.UUID SystemId {
			[Register ("getSystemId", "()Ljava/util/UUID;", "")]
			get;
		}

		[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "")]
		public abstract void Parse (global::Java.Nio.ByteBuffer buffer);

		/// <summary>
		/// Calls the Java static factory, which picks the concrete header class. The managed
		/// wrapper is typed as the abstract base, and the runtime chooses the most specific
		/// registered managed type for the returned object, falling back to
		/// ProtectionSpecificHeaderInvoker.
		/// </summary>
		[Register ("createFor", "(Ljava/util/UUID;Ljava/nio/ByteBuffer;)Lcom/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader;", "")]
		public static unsafe global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader CreateFor (global::Java.Util.UUID systemId, global::Java.Nio.ByteBuffer bufferWrapper)
		{
			const string __id = "createFor.(Ljava/util/UUID;Ljava/nio/ByteBuffer;)Lcom/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader;";
			try {
				// Two slots, in the UUID-then-ByteBuffer order of the JNI signature. Swapping them
				// would pass each handle as the wrong Java parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null argument is passed to Java as null. No check is made on the .NET side.
				__args [0] = new JniArgumentValue (systemId == null ? IntPtr.Zero : ((global::Java.Lang.Object) systemId).Handle);
				__args [1] = new JniArgumentValue (bufferWrapper == null ? IntPtr.Zero : ((global::Java.Lang.Object) bufferWrapper).Handle);
				// A static call has no instance, so there is no virtual or non-virtual choice to
				// make.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// A null result from Java gives a null header.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers stay reachable until the Java call ends, so neither handle is
				// released while Java is still using it.
				global::System.GC.KeepAlive (systemId);
				global::System.GC.KeepAlive (bufferWrapper);
			}
		}
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader", DoNotGenerateAcw=true)]
	internal partial class ProtectionSpecificHeaderInvoker : ProtectionSpecificHeader {
		/// <summary>
		/// Created by the runtime around an existing Java header object whose managed type is not
		/// otherwise known.
		/// </summary>
		public ProtectionSpecificHeaderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// The invoker's own cache, so that ThresholdType reports the invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader", typeof (ProtectionSpecificHeaderInvoker));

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

		public override unsafe global::Java.Nio.ByteBuffer Data {
			[Register ("getData", "()Ljava/nio/ByteBuffer;", "")]
			get {
				const string __id = "getData.()Ljava/nio/ByteBuffer;";
				try {
					JniArgumentValue* __args = null;
					// Always dispatches virtually, because getData() has no body on the abstract
					// Java class.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public override unsafe global::Java.Util.UUID SystemId {
			[Register ("getSystemId", "()Ljava/util/UUID;", "")]
			get {
				const string __id = "getSystemId.()Ljava/util/UUID;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// Same virtual call pattern. The returned UUID reference is taken over by
					// GetObject.
					return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "")]
		public override unsafe void Parse (global::Java.Nio.ByteBuffer buffer)
		{
			const string __id = "parse.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (buffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) buffer).Handle);
				// Dispatches to the concrete Java parse(), passing the caller's buffer by handle.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (buffer);
			}
		}
	}
}
