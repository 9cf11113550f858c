// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser {

	/// <summary>
	/// Abstract binding of the Java AbstractFullBox, which extends AbstractBox and implements
	/// FullBox; TrackHeaderBox derives from it, and AbstractFullBoxInvoker below covers Java
	/// instances that have no more specific managed type.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/AbstractFullBox", DoNotGenerateAcw=true)]
	public abstract class AbstractFullBox : global::Com.Googlecode.Mp4parser.AbstractBox, global::Com.Coremedia.Iso.Boxes.IFullBox {
		/// <summary>
		/// This cache resolves against AbstractFullBox itself, so Flags and Version calls reach its
		/// Java implementations whichever subclass the object is.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/AbstractFullBox", typeof (AbstractFullBox));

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
		/// Subclasses and the invoker chain their wrapping constructors here when they adopt an
		/// existing Java reference.
		/// </summary>
		protected AbstractFullBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Protected, so it is reachable only from a managed subclass, which then gets its own Java
		/// peer class created with the type string as the argument.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		protected unsafe AbstractFullBox (string type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The type string becomes a Java String local reference, which the finally block frees
			// whether or not construction throws.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		/// <summary>
		/// The two-argument form adds a user type byte array, passed as "[B", after the type
		/// string.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;[B)V", "")]
		protected unsafe AbstractFullBox (string type, byte[] userType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;[B)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			IntPtr native_type = JNIEnv.NewString (type);
			// NewArray copies the bytes of userType into a new Java byte[] local reference for the
			// call.
			IntPtr native_userType = JNIEnv.NewArray (userType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_type);
				__args [1] = new JniArgumentValue (native_userType);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
				// When userType is non-null, CopyArray writes the Java array's bytes back into it,
				// so any change Java made during construction shows up in the caller's array, and
				// the local reference is then freed.
				if (userType != null) {
					JNIEnv.CopyArray (native_userType, userType);
					JNIEnv.DeleteLocalRef (native_userType);
				}
			}
		}

		/// <summary>
		/// The flags are a Java int read and written through getFlags and setFlags; nothing is kept
		/// on the managed side between calls.
		/// </summary>
		public virtual unsafe int Flags {
			[Register ("getFlags", "()I", "")]
			get {
				const string __id = "getFlags.()I";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
			[Register ("setFlags", "(I)V", "")]
			set {
				const string __id = "setFlags.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int is passed unchanged as the single "(I)V" argument.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Version goes through getVersion and setVersion in the same way as Flags: one JNI call
		/// per access, with a 32-bit int each way.
		/// </summary>
		public virtual unsafe int Version {
			[Register ("getVersion", "()I", "")]
			get {
				const string __id = "getVersion.()I";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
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
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Not virtual in C#, so managed subclasses cannot override it, though the Java call itself
		/// still uses the virtual-or-non-virtual choice that the threshold members drive; it
		/// returns the Java long unchanged.
		/// </summary>
		[Register ("parseVersionAndFlags", "(Ljava/nio/ByteBuffer;)J", "")]
		protected unsafe long ParseVersionAndFlags (global::Java.Nio.ByteBuffer content)
		{
			const string __id = "parseVersionAndFlags.(Ljava/nio/ByteBuffer;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the content buffer wrapper alive until Java has finished reading from it.
				global::System.GC.KeepAlive (content);
			}
		}

		[Register ("writeVersionAndFlags", "(Ljava/nio/ByteBuffer;)V", "")]
		protected unsafe void WriteVersionAndFlags (global::Java.Nio.ByteBuffer bb)
		{
			const string __id = "writeVersionAndFlags.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (bb == null ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (bb);
			}
		}
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/AbstractFullBox", DoNotGenerateAcw=true)]
	internal partial class AbstractFullBoxInvoker : AbstractFullBox {
		/// <summary>
		/// Public so the runtime can build it directly from a handle; this is its only constructor.
		/// </summary>
		public AbstractFullBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to AbstractFullBoxInvoker, so ManagedPeerType is the invoker and calls on it are
		/// never treated as coming from a managed subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/AbstractFullBox", typeof (AbstractFullBoxInvoker));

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

		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "")]
			get {
				const string __id = "getContentSize.()J";
				try {
					JniArgumentValue* __args = null;
					// InvokeAbstractInt64Method makes a plain virtual Java call, because the
					// abstract Java method has no body that could be called non-virtually.
					var __rm = _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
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
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The buffer goes by handle to whatever Java subclass implements _parseDetails,
				// with null sent as a Java null.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer p0)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Dispatches to the Java subclass's getContent; the KeepAlive in finally holds p0
				// until that returns.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}
	}
}
