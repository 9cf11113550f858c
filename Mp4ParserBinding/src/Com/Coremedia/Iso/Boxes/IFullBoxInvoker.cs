// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {


	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/FullBox", DoNotGenerateAcw=true)]
	internal partial class IFullBoxInvoker : global::Java.Lang.Object, IFullBox {
		/// <summary>
		/// Caches the Java interface's class and method IDs. The property accessors and methods
		/// below all resolve through it by their JNI signatures.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/FullBox", typeof (IFullBoxInvoker));

		/// <summary>
		/// Turns a raw Java reference into an IFullBox, creating a wrapper when needed; transfer
		/// says whether the reference is taken over.
		/// </summary>
		public static IFullBox GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFullBox> (handle, transfer);
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that implements the interface when no managed
		/// type implements it.
		/// </summary>
		public IFullBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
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

		/// <summary>
		/// Each accessor maps to a Java getter or setter. Ints cross JNI by value, so no references
		/// are created or freed.
		/// </summary>
		public unsafe int Flags {
			[Register ("getFlags", "()I", "")]
			get {
				const string __id = "getFlags.()I";
				try {
					JniArgumentValue* __args = null;
					// The int comes back as a plain value, not as a reference that needs
					// releasing, and abstract dispatch always runs the Java object's own
					// implementation.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
			[Register ("setFlags", "(I)V", "")]
			set {
				const string __id = "setFlags.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Read and written through its own Java getter and setter, in the same way as Flags.
		/// </summary>
		public unsafe int Version {
			[Register ("getVersion", "()I", "")]
			get {
				const string __id = "getVersion.()I";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
			[Register ("setVersion", "(I)V", "")]
			set {
				const string __id = "setVersion.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Read-only here, since only a Java getter is bound; the long returns as a primitive.
		/// </summary>
		public unsafe long Offset {
			[Register ("getOffset", "()J", "")]
			get {
				const string __id = "getOffset.()J";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// GetBox returns nothing; its only effect is the Java call that receives the channel.
		/// </summary>
		[Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "")]
		public unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			const string __id = "getBox.(Ljava/nio/channels/WritableByteChannel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the channel wrapper alive until the call returns.
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// The getter maps a Java null back to null, and the setter sends a null value as a JNI
		/// null reference.
		/// </summary>
		public unsafe global::Com.Coremedia.Iso.Boxes.IContainer Parent {
			[Register ("getParent", "()Lcom/coremedia/iso/boxes/Container;", "")]
			get {
				const string __id = "getParent.()Lcom/coremedia/iso/boxes/Container;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setParent", "(Lcom/coremedia/iso/boxes/Container;)V", "")]
			set {
				const string __id = "setParent.(Lcom/coremedia/iso/boxes/Container;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Keeps the assigned parent reachable until Java has received its handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Reference arguments become JNI handles, with null sent as a null reference; the long p2
		/// passes by value.
		/// </summary>
		[Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "")]
		public unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource p0, global::Java.Nio.ByteBuffer p1, long p2, global::Com.Coremedia.Iso.IBoxParser p3)
		{
			const string __id = "parse.(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Only the three reference arguments need keeping alive, since p2 is a primitive.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
				global::System.GC.KeepAlive (p3);
			}
		}

		/// <summary>
		/// Read-only: only the Java getter is bound, and the long returns directly.
		/// </summary>
		public unsafe long Size {
			[Register ("getSize", "()J", "")]
			get {
				const string __id = "getSize.()J";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		public unsafe string Type {
			[Register ("getType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// GetString builds a managed string and releases the local reference; a Java
					// null gives null.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
