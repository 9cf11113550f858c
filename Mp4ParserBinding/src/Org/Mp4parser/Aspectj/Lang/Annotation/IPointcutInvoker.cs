// Missing from the generated binding; written as the binding generator writes the invokers beside it, from the interface it implements.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Mp4parser.Aspectj.Lang.Annotation {


	[global::Android.Runtime.Register ("org/mp4parser/aspectj/lang/annotation/Pointcut", DoNotGenerateAcw=true)]
	internal partial class IPointcutInvoker : global::Java.Lang.Object, IPointcut {
		/// <summary>
		/// Binds method lookups to org/mp4parser/aspectj/lang/annotation/Pointcut; the
		/// "name.signature" keys below must match the Java declarations.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/mp4parser/aspectj/lang/annotation/Pointcut", typeof (IPointcutInvoker));

		/// <summary>
		/// Looks up or creates the IPointcut peer for a JNI handle; transfer decides ownership.
		/// </summary>
		public static IPointcut GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPointcut> (handle, transfer);
		}

		/// <summary>
		/// Wraps Java Pointcut objects that have no managed class of their own; the base peer keeps
		/// the handle.
		/// </summary>
		public IPointcutInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Exposes the Pointcut lookup table to the base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this invoker class as the peer type, as stored in _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Calls argNames and copies the Java string into a .NET string, which is null if Java
		/// returned null.
		/// </summary>
		[Register ("argNames", "()Ljava/lang/String;", "")]
		public unsafe string ArgNames ()
		{
			const string __id = "argNames.()Ljava/lang/String;";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Works like ArgNames but reads value.
		/// </summary>
		[Register ("value", "()Ljava/lang/String;", "")]
		public unsafe string Value ()
		{
			const string __id = "value.()Ljava/lang/String;";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Wraps the Class object that Java returns from annotationType.
		/// </summary>
		[Register ("annotationType", "()Ljava/lang/Class;", "")]
		public unsafe global::Java.Lang.Class AnnotationType ()
		{
			const string __id = "annotationType.()Ljava/lang/Class;";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Compares the objects with Java equals, so two distinct managed wrappers of equal Java
		/// objects compare true.
		/// </summary>
		[Register ("equals", "(Ljava/lang/Object;)Z", "")]
		public unsafe bool Equals (global::Java.Lang.Object obj)
		{
			const string __id = "equals.(Ljava/lang/Object;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// obj is reduced to its raw handle, with a null obj sent as a null reference.
				__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Holds obj alive until the call that uses its handle returns.
				global::System.GC.KeepAlive (obj);
			}
		}
	}
}
