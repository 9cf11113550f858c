// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors {

	/// <summary>
	/// Abstract managed peer that AudioSpecificConfig, ESDescriptor and ObjectDescriptorBase derive
	/// from. Java instances whose class has no managed binding are wrapped by BaseDescriptorInvoker
	/// below.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor", DoNotGenerateAcw=true)]
	public abstract class BaseDescriptor : global::Java.Lang.Object {
		/// <summary>
		/// Peer members keyed to the Java BaseDescriptor class. The parse, size and tag calls below
		/// look up their method IDs here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor", typeof (BaseDescriptor));

		/// <summary>
		/// Hides Java.Lang.Object's class_ref so callers get the BaseDescriptor class handle.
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
		/// ThresholdClass and ThresholdType name this binding's Java class and managed type. The
		/// InvokeVirtual calls compare the instance against them to choose virtual or non-virtual
		/// Java calls.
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
		/// Wraps an existing Java object handle; transfer decides who owns the reference.
		/// </summary>
		protected BaseDescriptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Public constructor for managed subclasses; it runs Java's ()V constructor. The base call
		/// receives a zero handle and creates nothing.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe BaseDescriptor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A handle already exists when the runtime is building this peer for a Java-created
			// object, so creation is skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				// Passing the runtime type makes a managed subclass get an instance of its own
				// Java class. The local reference is then handed to SetHandle.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Size, SizeSize and Tag are read-only. Each getter calls the matching Java getter with no
		/// arguments and returns its JNI int (signature ()I) as Int32.
		/// </summary>
		public virtual unsafe int Size {
			[Register ("getSize", "()I", "")]
			get {
				const string __id = "getSize.()I";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		public virtual unsafe int SizeSize {
			[Register ("getSizeSize", "()I", "")]
			get {
				const string __id = "getSizeSize.()I";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		public virtual unsafe int Tag {
			[Register ("getTag", "()I", "")]
			get {
				const string __id = "getTag.()I";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Not virtual in C#, but the Java call goes through InvokeVirtualVoidMethod, so Java's own
		/// dispatch applies on a plain Java instance. The signature (ILjava/nio/ByteBuffer;)V lists
		/// the int tag first and the buffer second, matching the two argument slots below.
		/// </summary>
		[Register ("parse", "(ILjava/nio/ByteBuffer;)V", "")]
		public unsafe void Parse (int tag, global::Java.Nio.ByteBuffer bb)
		{
			const string __id = "parse.(ILjava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (tag);
				// A null bb is sent as a zero handle, received by Java as null.
				__args [1] = new JniArgumentValue (bb == null ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps bb's managed wrapper alive until the call returns, so its handle stays
				// valid.
				global::System.GC.KeepAlive (bb);
			}
		}

		/// <summary>
		/// Abstract in C# as in Java. AudioSpecificConfig binds its own Java implementation, and
		/// the invoker forwards the call with an abstract-method invocation.
		/// </summary>
		[Register ("parseDetail", "(Ljava/nio/ByteBuffer;)V", "")]
		public abstract void ParseDetail (global::Java.Nio.ByteBuffer bb);

		[Register ("serialize", "()Ljava/nio/ByteBuffer;", "")]
		public abstract global::Java.Nio.ByteBuffer Serialize ();

		/// <summary>
		/// Passes the buffer first and the int second, as the signature (Ljava/nio/ByteBuffer;I)V
		/// requires.
		/// </summary>
		[Register ("writeSize", "(Ljava/nio/ByteBuffer;I)V", "")]
		public virtual unsafe void WriteSize (global::Java.Nio.ByteBuffer bb, int size)
		{
			const string __id = "writeSize.(Ljava/nio/ByteBuffer;I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (bb == null ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
				__args [1] = new JniArgumentValue (size);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (bb);
			}
		}
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor", DoNotGenerateAcw=true)]
	internal partial class BaseDescriptorInvoker : BaseDescriptor {
		/// <summary>
		/// Created by the runtime to wrap a Java BaseDescriptor whose concrete class has no managed
		/// binding. It never creates a Java object itself.
		/// </summary>
		public BaseDescriptorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Separate peer members for the same Java class, keyed to the invoker type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/BaseDescriptor", typeof (BaseDescriptorInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Only JniPeerMembers and ThresholdType are overridden. ThresholdClass is inherited, so it
		/// still names the Java BaseDescriptor class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("parseDetail", "(Ljava/nio/ByteBuffer;)V", "")]
		public override unsafe void ParseDetail (global::Java.Nio.ByteBuffer bb)
		{
			const string __id = "parseDetail.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (bb == null ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
				// InvokeAbstractVoidMethod dispatches virtually, which an abstract Java method
				// needs. The object's actual Java class supplies the body; a non-virtual call
				// would have none to reach.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (bb);
			}
		}

		[Register ("serialize", "()Ljava/nio/ByteBuffer;", "")]
		public override unsafe global::Java.Nio.ByteBuffer Serialize ()
		{
			const string __id = "serialize.()Ljava/nio/ByteBuffer;";
			try {
				JniArgumentValue* __args = null;
				// Same abstract dispatch for serialize.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// GetObject wraps the returned ByteBuffer, takes over its local reference, and
				// yields null for a null result.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
