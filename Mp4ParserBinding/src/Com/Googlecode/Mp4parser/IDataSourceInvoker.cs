// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser {


	[global::Android.Runtime.Register ("com/googlecode/mp4parser/DataSource", DoNotGenerateAcw=true)]
	internal partial class IDataSourceInvoker : global::Java.Lang.Object, IDataSource {
		/// <summary>
		/// One member cache per type: it resolves the Java class by its JNI name and caches method
		/// IDs looked up by name and signature, and every call in this class goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/DataSource", typeof (IDataSourceInvoker));

		/// <summary>
		/// Wraps a Java object handle as IDataSource and reuses a registered managed peer for that
		/// handle where one exists; transfer decides whether this call takes over the reference or
		/// leaves it to the caller.
		/// </summary>
		public static IDataSource GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IDataSource> (handle, transfer);
		}

		/// <summary>
		/// Only binds to a Java object that already exists, so creating an invoker never creates a
		/// Java object.
		/// </summary>
		public IDataSourceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's own cache makes method lookups resolve against the Java
			// interface and not against a base class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[Register ("close", "()V", "")]
		public unsafe void Close ()
		{
			// The id is the Java method name and its JNI signature joined by a dot, and "()V"
			// means no arguments and a void result. A wrong name or signature shows up as a failed
			// method lookup on the first call, not at compile time.
			const string __id = "close.()V";
			try {
				JniArgumentValue* __args = null;
				// Abstract invocation dispatches through the Java object's runtime class, because
				// an interface method has no body that could be called nonvirtually.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Register ("map", "(JJ)Ljava/nio/ByteBuffer;", "")]
		public unsafe global::Java.Nio.ByteBuffer Map (long p0, long p1)
		{
			const string __id = "map.(JJ)Ljava/nio/ByteBuffer;";
			try {
				// The argument block is stack memory that lasts only for this call, and the two
				// longs go into it in the order the caller passed them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The call returns a local reference, and the wrapper takes it over and releases
				// it; a zero handle comes back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("position", "()J", "")]
		public unsafe long Position ()
		{
			const string __id = "position.()J";
			try {
				JniArgumentValue* __args = null;
				// Both overloads are named "position" and only the signature tells them apart:
				// "()J" returns a Java long and takes nothing, while "(J)V" below takes one long
				// and returns nothing.
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		[Register ("position", "(J)V", "")]
		public unsafe void Position (long p0)
		{
			const string __id = "position.(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Register ("read", "(Ljava/nio/ByteBuffer;)I", "")]
		public unsafe int Read (global::Java.Nio.ByteBuffer p0)
		{
			const string __id = "read.(Ljava/nio/ByteBuffer;)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null managed buffer is passed to Java as a null reference, so what happens on
				// null is up to the Java implementation.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the buffer wrapper reachable until the Java call has returned, so a
				// collection during the call cannot finalize it and release the handle it passed.
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("size", "()J", "")]
		public unsafe long Size ()
		{
			const string __id = "size.()J";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		[Register ("transferTo", "(JJLjava/nio/channels/WritableByteChannel;)J", "")]
		public unsafe long TransferTo (long p0, long p1, global::Java.Nio.Channels.IWritableByteChannel p2)
		{
			const string __id = "transferTo.(JJLjava/nio/channels/WritableByteChannel;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				// The channel is the third argument after the two longs; a null channel is sent as
				// a Java null.
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (p2);
			}
		}
	}
}
