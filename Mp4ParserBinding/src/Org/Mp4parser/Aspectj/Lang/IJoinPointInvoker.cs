// Missing from the generated binding; written as the binding generator writes the invokers beside it, from the interface it implements.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Mp4parser.Aspectj.Lang {


	[global::Android.Runtime.Register ("org/mp4parser/aspectj/lang/JoinPoint", DoNotGenerateAcw=true)]
	internal partial class IJoinPointInvoker : global::Java.Lang.Object, IJoinPoint {
		/// <summary>
		/// Binds lookups to org/mp4parser/aspectj/lang/JoinPoint. Every property getter and method
		/// below calls through this table with its own "name.signature" key, and a mismatched key
		/// fails only when that member is used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/mp4parser/aspectj/lang/JoinPoint", typeof (IJoinPointInvoker));

		/// <summary>
		/// Returns the IJoinPoint peer for a JNI reference, with ownership decided by transfer.
		/// </summary>
		public static IJoinPoint GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IJoinPoint> (handle, transfer);
		}

		/// <summary>
		/// Wraps Java JoinPoint objects that have no managed class, storing the handle in the base
		/// peer.
		/// </summary>
		public IJoinPointInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Supplies the JoinPoint lookup table to the base class for inherited calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this invoker type, taken from _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Kind maps to the Java getter getKind. Each read makes a fresh JNI call and returns a
		/// fresh .NET string, so callers that need the value repeatedly should keep it.
		/// </summary>
		public unsafe string Kind {
			[Register ("getKind", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getKind.()Ljava/lang/String;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Each read calls getSignature and wraps the result as ISignature; the wrapper owns the
		/// returned local reference.
		/// </summary>
		public unsafe global::Org.Mp4parser.Aspectj.Lang.ISignature Signature {
			[Register ("getSignature", "()Lorg/mp4parser/aspectj/lang/Signature;", "")]
			get {
				const string __id = "getSignature.()Lorg/mp4parser/aspectj/lang/Signature;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.ISignature> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Calls getSourceLocation and wraps the result, whose interface is in the Reflect
		/// namespace.
		/// </summary>
		public unsafe global::Org.Mp4parser.Aspectj.Lang.Reflect.ISourceLocation SourceLocation {
			[Register ("getSourceLocation", "()Lorg/mp4parser/aspectj/lang/reflect/SourceLocation;", "")]
			get {
				const string __id = "getSourceLocation.()Lorg/mp4parser/aspectj/lang/reflect/SourceLocation;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.ISourceLocation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns the join point's StaticPart through getStaticPart.
		/// </summary>
		public unsafe global::Org.Mp4parser.Aspectj.Lang.IJoinPointStaticPart StaticPart {
			[Register ("getStaticPart", "()Lorg/mp4parser/aspectj/lang/JoinPoint$StaticPart;", "")]
			get {
				// The $ in the key is how JNI writes the nested type JoinPoint.StaticPart, so it
				// must stay as written for the lookup to match.
				const string __id = "getStaticPart.()Lorg/mp4parser/aspectj/lang/JoinPoint$StaticPart;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.IJoinPointStaticPart> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Wraps whatever getTarget returns as a general Java.Lang.Object; a null Java result gives
		/// null.
		/// </summary>
		public unsafe global::Java.Lang.Object Target {
			[Register ("getTarget", "()Ljava/lang/Object;", "")]
			get {
				const string __id = "getTarget.()Ljava/lang/Object;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Like Target, but reads getThis.
		/// </summary>
		public unsafe global::Java.Lang.Object This {
			[Register ("getThis", "()Ljava/lang/Object;", "")]
			get {
				const string __id = "getThis.()Ljava/lang/Object;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Fetches the arguments as a Java Object[] array.
		/// </summary>
		[Register ("getArgs", "()[Ljava/lang/Object;", "")]
		public unsafe global::Java.Lang.Object[] GetArgs ()
		{
			const string __id = "getArgs.()[Ljava/lang/Object;";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// GetArray builds a new managed array of peers. Changing that array does not
				// change the Java array, and the local array reference is released afterwards.
				return (global::Java.Lang.Object[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Java.Lang.Object));
			} finally {
			}
		}

		/// <summary>
		/// Returns the Java toLongString text.
		/// </summary>
		[Register ("toLongString", "()Ljava/lang/String;", "")]
		public unsafe string ToLongString ()
		{
			const string __id = "toLongString.()Ljava/lang/String;";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Returns the Java toShortString text.
		/// </summary>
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

		/// <summary>
		/// Calls the Java toString through the JoinPoint interface, so the text comes from the Java
		/// implementation.
		/// </summary>
		[Register ("toString", "()Ljava/lang/String;", "")]
		public unsafe string ToString ()
		{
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
