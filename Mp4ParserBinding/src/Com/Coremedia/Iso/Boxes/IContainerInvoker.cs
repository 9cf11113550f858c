// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {


	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/Container", DoNotGenerateAcw=true)]
	internal partial class IContainerInvoker : global::Java.Lang.Object, IContainer {
		/// <summary>
		/// Caches the Java interface's class and method IDs. Each member below resolves its method
		/// through this by the JNI signature in its id string.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/Container", typeof (IContainerInvoker));

		/// <summary>
		/// Turns a raw Java reference into an IContainer, creating a wrapper when needed; transfer
		/// says whether the reference is taken over.
		/// </summary>
		public static IContainer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IContainer> (handle, transfer);
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that implements the interface but has no
		/// managed implementation.
		/// </summary>
		public IContainerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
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

		public unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> Boxes {
			[Register ("getBoxes", "()Ljava/util/List;", "")]
			get {
				const string __id = "getBoxes.()Ljava/util/List;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// The returned Java list is wrapped as a typed list of boxes, and its local
					// reference passes to that wrapper.
					return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setBoxes", "(Ljava/util/List;)V", "")]
			set {
				const string __id = "setBoxes.(Ljava/util/List;)V";
				// Converts the managed list into a Java list local reference, which is freed in
				// finally once the call returns.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until Java has finished with the call.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Java generics are erased at this boundary, so the result comes back as an untyped list
		/// whose items callers must cast.
		/// </summary>
		[Register ("getBoxes", "(Ljava/lang/Class;)Ljava/util/List;", "")]
		public unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class p0)
		{
			const string __id = "getBoxes.(Ljava/lang/Class;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Same as the overload above, with the extra bool passed as a JNI boolean.
		/// </summary>
		[Register ("getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;", "")]
		public unsafe global::System.Collections.IList GetBoxes (global::Java.Lang.Class p0, bool p1)
		{
			const string __id = "getBoxes.(Ljava/lang/Class;Z)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Both longs pass by value, so there are no references to keep alive or free.
		/// </summary>
		[Register ("getByteBuffer", "(JJ)Ljava/nio/ByteBuffer;", "")]
		public unsafe global::Java.Nio.ByteBuffer GetByteBuffer (long p0, long p1)
		{
			const string __id = "getByteBuffer.(JJ)Ljava/nio/ByteBuffer;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The returned buffer reference is taken over by its wrapper; a Java null gives
				// null.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("writeContainer", "(Ljava/nio/channels/WritableByteChannel;)V", "")]
		public unsafe void WriteContainer (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			const string __id = "writeContainer.(Ljava/nio/channels/WritableByteChannel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the channel wrapper alive until Java returns, so its handle stays valid
				// during the write.
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
