// Missing from the generated binding; written as the binding generator writes the invokers beside it, from the interface it implements.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Mp4parser.Aspectj.Internal.Lang.Annotation {


	[global::Android.Runtime.Register ("org/mp4parser/aspectj/internal/lang/annotation/ajcDeclareAnnotation", DoNotGenerateAcw=true)]
	internal partial class IAjcDeclareAnnotationInvoker : global::Java.Lang.Object, IAjcDeclareAnnotation {
		/// <summary>
		/// Cache for the ajcDeclareAnnotation Java annotation interface, which every accessor below
		/// uses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/mp4parser/aspectj/internal/lang/annotation/ajcDeclareAnnotation", typeof (IAjcDeclareAnnotationInvoker));

		/// <summary>
		/// Wraps a handle as IAjcDeclareAnnotation, reusing a registered managed peer where there
		/// is one.
		/// </summary>
		public static IAjcDeclareAnnotation GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAjcDeclareAnnotation> (handle, transfer);
		}

		/// <summary>
		/// Binds to an existing Java annotation instance; this class never creates one.
		/// </summary>
		public IAjcDeclareAnnotationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Points method lookups at the ajcDeclareAnnotation Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type that goes with the cache.
			get { return _members.ManagedPeerType; }
		}

		[Register ("annotation", "()Ljava/lang/String;", "")]
		public unsafe string Annotation ()
		{
			// Each annotation element is a Java method with no arguments that returns a string.
			const string __id = "annotation.()Ljava/lang/String;";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Converts the returned Java string and releases its local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("kind", "()Ljava/lang/String;", "")]
		public unsafe string Kind ()
		{
			// Read the same way as annotation().
			const string __id = "kind.()Ljava/lang/String;";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("pattern", "()Ljava/lang/String;", "")]
		public unsafe string Pattern ()
		{
			// Read the same way as annotation().
			const string __id = "pattern.()Ljava/lang/String;";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("annotationType", "()Ljava/lang/Class;", "")]
		public unsafe global::Java.Lang.Class AnnotationType ()
		{
			// annotationType is declared by java.lang.annotation.Annotation, which every
			// annotation interface extends.
			const string __id = "annotationType.()Ljava/lang/Class;";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The returned Class reference is wrapped and its local reference is taken over by
				// the wrapper.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("equals", "(Ljava/lang/Object;)Z", "")]
		public unsafe bool Equals (global::Java.Lang.Object obj)
		{
			// This Equals takes a Java object, so it is an overload that calls Java's equals and
			// does not override the managed object's Equals.
			const string __id = "equals.(Ljava/lang/Object;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Comparing against null passes a Java null.
				__args [0] = new JniArgumentValue (obj == null ? IntPtr.Zero : ((global::Java.Lang.Object) obj).Handle);
				// "Z" in the signature means a Java boolean result, which maps straight to bool.
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Keeps the argument's wrapper alive until equals has returned.
				global::System.GC.KeepAlive (obj);
			}
		}
	}
}
