// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping {

	/// <summary>
	/// Abstract binding for the Java base class. Type, Get and Parse have no body here, so a
	/// concrete subclass such as CencSampleEncryptionInformationGroupEntry, or GroupEntryInvoker
	/// for other Java objects, supplies them.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/GroupEntry", DoNotGenerateAcw=true)]
	public abstract class GroupEntry : global::Java.Lang.Object {
		/// <summary>
		/// Keyed to typeof(GroupEntry). Size and the constructor resolve their Java methods against
		/// the GroupEntry class through this cache.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/GroupEntry", typeof (GroupEntry));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Subclasses return their own cache here, so runtime lookups made through this
			// property use the subclass's Java type.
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
		/// Also used by GroupEntryInvoker's constructor when an existing Java object is wrapped.
		/// </summary>
		protected GroupEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe GroupEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// When the Java side created the object first, the handle is already set, and only the
			// managed part is initialised.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				// GetType() is passed so that a managed subclass gets its own Java type, not the
				// abstract GroupEntry, which Java cannot instantiate.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Abstract, so every concrete binding must return the Java getType() result.
		/// </summary>
		public abstract unsafe string Type {
			[Register ("getType", "()Ljava/lang/String;", "")]
			get;
		}

		[Register ("get", "()Ljava/nio/ByteBuffer;", "")]
		public abstract global::Java.Nio.ByteBuffer Get ();

		[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "")]
		public abstract void Parse (global::Java.Nio.ByteBuffer byteBuffer);

		/// <summary>
		/// Virtual and not abstract: the Java class has its own size(), so subclasses inherit this
		/// binding unless they override it.
		/// </summary>
		[Register ("size", "()I", "")]
		public virtual unsafe int Size ()
		{
			const string __id = "size.()I";
			try {
				JniArgumentValue* __args = null;
				// InvokeVirtualInt32Method dispatches virtually or non-virtually depending on the
				// threshold type, and returns the Java int unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/GroupEntry", DoNotGenerateAcw=true)]
	internal partial class GroupEntryInvoker : GroupEntry {
		/// <summary>
		/// The runtime builds this invoker when a Java object is exposed as GroupEntry and no more
		/// specific managed type fits. It can be instantiated because every abstract member is
		/// implemented below.
		/// </summary>
		public GroupEntryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Its own cache, keyed to the invoker type, so that ThresholdType below reports
		/// GroupEntryInvoker and not GroupEntry.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/GroupEntry", typeof (GroupEntryInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Returning the invoker's own type makes the runtime treat this wrapper as the exact
			// peer type when choosing how to dispatch.
			get { return _members.ManagedPeerType; }
		}

		public override unsafe string Type {
			[Register ("getType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				try {
					JniArgumentValue* __args = null;
					// InvokeAbstract always dispatches virtually. The Java getType() is abstract,
					// so there is no GroupEntry body to call non-virtually, and the concrete Java
					// subclass answers.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[Register ("get", "()Ljava/nio/ByteBuffer;", "")]
		public override unsafe global::Java.Nio.ByteBuffer Get ()
		{
			const string __id = "get.()Ljava/nio/ByteBuffer;";
			try {
				JniArgumentValue* __args = null;
				// Same virtual dispatch as Type. The Java object's own get() produces the buffer.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "")]
		public override unsafe void Parse (global::Java.Nio.ByteBuffer byteBuffer)
		{
			const string __id = "parse.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (byteBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				// Virtual dispatch, so the Java object's concrete parse() receives the buffer.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (byteBuffer);
			}
		}
	}
}
