// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Apple {

	/// <summary>
	/// Managed peer for an abstract Java class. Each member forwards over JNI to the Java object.
	/// DoNotGenerateAcw marks the Java class as already existing, so no Java wrapper class is
	/// produced for this type. Java instances are surfaced through
	/// AppleVariableSignedIntegerBoxInvoker below.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/AppleVariableSignedIntegerBox", DoNotGenerateAcw=true)]
	public abstract class AppleVariableSignedIntegerBox : global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox {
		/// <summary>
		/// Resolves the Java class by its JNI name and caches the method IDs looked up from the
		/// encoded member strings below. The name must match the Java class exactly, or the first
		/// use fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/AppleVariableSignedIntegerBox", typeof (AppleVariableSignedIntegerBox));

		/// <summary>
		/// Hides the inherited class_ref so that callers get this Java class handle, not the
		/// parent's.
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
		/// ThresholdClass and ThresholdType tell Java.Lang.Object which Java class and managed type
		/// this binding stands for. The InvokeVirtual calls compare the instance against them and
		/// call Java non-virtually for a managed subclass. That way a C# override that calls base
		/// does not loop back into itself.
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
		/// Wraps an existing Java object without calling any Java constructor. transfer says
		/// whether this wrapper takes over the given JNI reference.
		/// </summary>
		protected AppleVariableSignedIntegerBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Runs Java's (String, int) constructor. The base call gets a zero handle with
		/// DoNotTransfer, so the base creates no Java object of its own.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;I)V", "")]
		protected unsafe AppleVariableSignedIntegerBox (string type, int dataType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;I)V";

			// A handle is already set when the runtime builds this peer for an object Java created
			// first. Creation is then skipped.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// NewString returns a local reference. The finally block deletes it even when
			// construction throws, because local references otherwise live until the native frame
			// ends.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_type);
				__args [1] = new JniArgumentValue (dataType);
				// StartCreateInstance receives the runtime type, so a managed subclass gets an
				// instance of its own Java class. SetHandle with TransferLocalRef takes over the
				// returned local reference. FinishCreateInstance then completes construction with
				// the same signature and arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		public virtual unsafe int IntLength {
			[Register ("getIntLength", "()I", "")]
			get {
				const string __id = "getIntLength.()I";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
			[Register ("setIntLength", "(I)V", "")]
			set {
				const string __id = "setIntLength.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The J in getValue.()J and setValue.(J)V is a JNI long, which is why the Int64 invoke
		/// variant is used here. A signature that disagrees with the invoke variant fails at run
		/// time.
		/// </summary>
		public virtual unsafe long Value {
			[Register ("getValue", "()J", "")]
			get {
				const string __id = "getValue.()J";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
			[Register ("setValue", "(J)V", "")]
			set {
				const string __id = "setValue.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		protected override unsafe int DataLength {
			[Register ("getDataLength", "()I", "")]
			get {
				const string __id = "getDataLength.()I";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		[Register ("parseData", "(Ljava/nio/ByteBuffer;)V", "")]
		protected override unsafe void ParseData (global::Java.Nio.ByteBuffer data)
		{
			const string __id = "parseData.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed buffer wrapper alive until the JNI call returns, so its handle
				// cannot be released mid-call.
				global::System.GC.KeepAlive (data);
			}
		}

		[Register ("writeData", "()[B", "")]
		protected override unsafe byte[] WriteData ()
		{
			const string __id = "writeData.()[B";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray copies the returned Java byte[] into a new managed array and, with
				// TransferLocalRef, frees the local reference. A null Java result gives null.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/AppleVariableSignedIntegerBox", DoNotGenerateAcw=true)]
	internal partial class AppleVariableSignedIntegerBoxInvoker : AppleVariableSignedIntegerBox {
		/// <summary>
		/// The runtime uses this invoker to surface a Java object as the abstract type. It only
		/// wraps an existing handle and never creates a Java object.
		/// </summary>
		public AppleVariableSignedIntegerBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// A separate peer-members instance keyed to the invoker type, for the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/AppleVariableSignedIntegerBox", typeof (AppleVariableSignedIntegerBoxInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the invoker as the threshold type, which the dispatch check uses for instances
		/// of this class. ThresholdClass is inherited unchanged.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
