// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors {

	/// <summary>
	/// Concrete managed peer, so a Java object of this class is wrapped directly, without an
	/// invoker. Each property and method forwards over JNI to the Java instance.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/AudioSpecificConfig", DoNotGenerateAcw=true)]
	public class AudioSpecificConfig : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor {
		/// <summary>
		/// Keyed to this Java class name, so the overrides of ParseDetail and Serialize look up
		/// their methods against this class rather than the base descriptor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/AudioSpecificConfig", typeof (AudioSpecificConfig));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Overriding JniPeerMembers makes the instance report this class's members, not
		/// BaseDescriptor's, to the invoke machinery.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type of this binding.
		/// The InvokeVirtual calls use them to call Java virtually on a plain AudioSpecificConfig
		/// and non-virtually on a managed subclass.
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
		/// Used by the runtime to wrap an existing Java object; no Java constructor runs.
		/// </summary>
		protected AudioSpecificConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Runs Java's no-argument constructor ()V. The base call gets a zero handle, so the base
		/// creates nothing.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe AudioSpecificConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Skips creation when the runtime has already attached a handle, as for an object Java
			// made first.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				// The runtime type decides which Java class is instantiated. SetHandle takes over
				// the local reference before FinishCreateInstance completes the constructor call.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		public virtual unsafe int AudioObjectType {
			[Register ("getAudioObjectType", "()I", "")]
			get {
				const string __id = "getAudioObjectType.()I";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
			[Register ("setAudioObjectType", "(I)V", "")]
			set {
				const string __id = "setAudioObjectType.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same int getter and setter pair, bound to getChannelConfiguration and
		/// setChannelConfiguration.
		/// </summary>
		public virtual unsafe int ChannelConfiguration {
			[Register ("getChannelConfiguration", "()I", "")]
			get {
				const string __id = "getChannelConfiguration.()I";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
			[Register ("setChannelConfiguration", "(I)V", "")]
			set {
				const string __id = "setChannelConfiguration.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// As with the other properties, the empty callback argument means Java code calling these
		/// methods never reaches a C# override.
		/// </summary>
		public virtual unsafe int SamplingFrequency {
			[Register ("getSamplingFrequency", "()I", "")]
			get {
				const string __id = "getSamplingFrequency.()I";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
			[Register ("setSamplingFrequency", "(I)V", "")]
			set {
				const string __id = "setSamplingFrequency.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// getConfigBytes.()[B returns a Java byte[]. GetArray copies it into a new managed array
		/// and frees the local reference; a null Java array becomes null.
		/// </summary>
		[Register ("getConfigBytes", "()[B", "")]
		public virtual unsafe byte[] GetConfigBytes ()
		{
			const string __id = "getConfigBytes.()[B";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Overrides the abstract base member by calling this class's Java parseDetail through the
		/// virtual invoke path.
		/// </summary>
		[Register ("parseDetail", "(Ljava/nio/ByteBuffer;)V", "")]
		public override unsafe void ParseDetail (global::Java.Nio.ByteBuffer bb)
		{
			const string __id = "parseDetail.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is passed as a zero handle, which Java sees as null.
				__args [0] = new JniArgumentValue (bb == null ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the buffer wrapper reachable until the JNI call has returned.
				global::System.GC.KeepAlive (bb);
			}
		}

		[Register ("serialize", "()Ljava/nio/ByteBuffer;", "")]
		public override unsafe global::Java.Nio.ByteBuffer Serialize ()
		{
			const string __id = "serialize.()Ljava/nio/ByteBuffer;";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetObject returns the managed wrapper for the returned ByteBuffer and takes over
				// the local reference. A zero handle yields null.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
