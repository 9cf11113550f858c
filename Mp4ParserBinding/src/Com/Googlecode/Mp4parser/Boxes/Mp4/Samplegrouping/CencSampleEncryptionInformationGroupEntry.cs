// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping {

	/// <summary>
	/// Binds the Java class of this name; DoNotGenerateAcw is set because the Java type already
	/// exists in the library, so no Java wrapper class is generated. It derives from the GroupEntry
	/// binding and supplies the abstract Type, Get and Parse members that GroupEntry declares.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/CencSampleEncryptionInformationGroupEntry", DoNotGenerateAcw=true)]
	public class CencSampleEncryptionInformationGroupEntry : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry {
		/// <summary>
		/// Per-type cache of the JNI class and its method IDs. Each "name.signature" __id string
		/// below is the key it uses to find a Java method, and the lookup is stored for later
		/// calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/CencSampleEncryptionInformationGroupEntry", typeof (CencSampleEncryptionInformationGroupEntry));

		/// <summary>
		/// Hides the base class_ref so that code naming this type gets the JNI handle of this Java
		/// class, not of GroupEntry.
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
			// The base Java.Lang.Object compares these threshold values with the instance's own
			// type to decide whether a call through _members dispatches virtually or goes
			// non-virtually to this class's Java method.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. The transfer value decides whether this wrapper
		/// takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected CencSampleEncryptionInformationGroupEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe CencSampleEncryptionInformationGroupEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero handle means the Java object was made first and this managed peer is being
			// attached to it. Running the Java constructor again would leave two Java objects for
			// one wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				// StartCreateInstance receives the runtime type so that a managed subclass is
				// built as its own Java type. SetHandle stores the new reference, and the wrapper
				// owns it, before FinishCreateInstance completes construction with the same empty
				// argument list.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		public virtual unsafe bool Encrypted {
			[Register ("isEncrypted", "()Z", "")]
			get {
				const string __id = "isEncrypted.()Z";
				try {
					JniArgumentValue* __args = null;
					// The Java boolean from isEncrypted() comes back as a bool, and no reference
					// needs releasing.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
				}
			}
			[Register ("setEncrypted", "(Z)V", "")]
			set {
				const string __id = "setEncrypted.(Z)V";
				try {
					// One slot, matching the single Z parameter of setEncrypted.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		public virtual unsafe global::Java.Util.UUID Kid {
			[Register ("getKid", "()Ljava/util/UUID;", "")]
			get {
				const string __id = "getKid.()Ljava/util/UUID;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// GetObject takes over the returned local reference. A null Java result gives
					// a null UUID, and a Java object that already has a managed peer gives that
					// peer.
					return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setKid", "(Ljava/util/UUID;)V", "")]
			set {
				const string __id = "setKid.(Ljava/util/UUID;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value passes a Java null. Otherwise the wrapper's handle is passed,
					// so Java receives the same UUID object and not a copy.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed UUID wrapper reachable until the Java call has returned,
					// so its Java reference cannot be released while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		public override unsafe string Type {
			[Register ("getType", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// GetString turns the Java String into a .NET string and deletes the local
					// reference. A null result gives null.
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
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Returns the ByteBuffer that Java get() produces, wrapped for .NET. Ownership of
				// the local reference passes to the new or existing wrapper.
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
				// The buffer is handed over by handle, so Java works on the same ByteBuffer object
				// the caller holds.
				__args [0] = new JniArgumentValue (byteBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The buffer wrapper stays alive for the whole call, including when the Java
				// method throws.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}
	}
}
