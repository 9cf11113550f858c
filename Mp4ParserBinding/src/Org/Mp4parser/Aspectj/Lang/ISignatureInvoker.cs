// Missing from the generated binding; written as the binding generator writes the invokers beside it, from the interface it implements.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Mp4parser.Aspectj.Lang {


	[global::Android.Runtime.Register ("org/mp4parser/aspectj/lang/Signature", DoNotGenerateAcw=true)]
	internal partial class ISignatureInvoker : global::Java.Lang.Object, ISignature {
		/// <summary>
		/// Method lookups are keyed on the JNI name of the Java interface, so each __id below is
		/// resolved against that interface. A method ID is looked up on first use and reused by
		/// later calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/mp4parser/aspectj/lang/Signature", typeof (ISignatureInvoker));

		/// <summary>
		/// Wraps a raw JNI handle as ISignature, reusing the managed peer already registered for
		/// that Java object when one exists. The transfer value says whether the reference in
		/// handle is kept, copied or released.
		/// </summary>
		public static ISignature GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISignature> (handle, transfer);
		}

		/// <summary>
		/// Runs when a Java object reaches managed code typed only as this interface; the base
		/// class takes the handle as transfer directs.
		/// </summary>
		public ISignatureInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the shared static cache, so every instance resolves methods on the same Java
			// type.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The peer type is this invoker itself, since the Java side is an interface with no
			// managed subclass.
			get { return _members.ManagedPeerType; }
		}

		public unsafe global::Java.Lang.Class DeclaringType {
			[Register ("getDeclaringType", "()Ljava/lang/Class;", "")]
			get {
				// The id is the method name, a dot, then the JNI signature, and it must match the
				// Java declaration exactly or the lookup fails at run time. Here
				// "()Ljava/lang/Class;" means no arguments and a java.lang.Class result.
				const string __id = "getDeclaringType.()Ljava/lang/Class;";
				try {
					// The getter takes no arguments, so a null argument pointer is passed.
					JniArgumentValue* __args = null;
					// An abstract call dispatches virtually on the Java object, so whichever Java
					// class implements Signature supplies the result.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// The call yields a local reference; TransferLocalRef hands it to the wrapper,
					// which owns it from then on.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe string DeclaringTypeName {
			[Register ("getDeclaringTypeName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDeclaringTypeName.()Ljava/lang/String;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// Converts the returned java.lang.String to a managed string; TransferLocalRef
					// lets the conversion dispose of the local reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe int Modifiers {
			[Register ("getModifiers", "()I", "")]
			get {
				const string __id = "getModifiers.()I";
				try {
					JniArgumentValue* __args = null;
					// "()I" returns a Java int, which arrives as a C# int with no reference to
					// release.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		public unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[Register ("toLongString", "()Ljava/lang/String;", "")]
		public unsafe string ToLongString ()
		{
			const string __id = "toLongString.()Ljava/lang/String;";
			try {
				JniArgumentValue* __args = null;
				// Same string path as the getters: abstract call, then conversion with the local
				// reference handed over.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("toShortString", "()Ljava/lang/String;", "")]
		public unsafe string ToShortString ()
		{
			const string __id = "toShortString.()Ljava/lang/String;";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("toString", "()Ljava/lang/String;", "")]
		public unsafe string ToString ()
		{
			// Resolves Java toString through this interface's member cache and converts its result
			// like the other string members.
			const string __id = "toString.()Ljava/lang/String;";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
