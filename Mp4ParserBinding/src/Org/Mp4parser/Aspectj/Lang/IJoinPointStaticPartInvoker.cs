// Missing from the generated binding; written as the binding generator writes the invokers beside it, from the interface it implements.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Mp4parser.Aspectj.Lang {


	[global::Android.Runtime.Register ("org/mp4parser/aspectj/lang/JoinPoint$StaticPart", DoNotGenerateAcw=true)]
	internal partial class IJoinPointStaticPartInvoker : global::Java.Lang.Object, IJoinPointStaticPart {
		/// <summary>
		/// Binds lookups to org/mp4parser/aspectj/lang/JoinPoint$StaticPart; the nested Java type
		/// is named with $, and every key below resolves against it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/mp4parser/aspectj/lang/JoinPoint$StaticPart", typeof (IJoinPointStaticPartInvoker));

		/// <summary>
		/// Returns the IJoinPointStaticPart peer for a JNI handle, with ownership set by transfer.
		/// </summary>
		public static IJoinPointStaticPart GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IJoinPointStaticPart> (handle, transfer);
		}

		/// <summary>
		/// Wraps Java StaticPart objects that have no managed class; the handle and ownership go to
		/// the base peer.
		/// </summary>
		public IJoinPointStaticPartInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Makes inherited calls resolve against JoinPoint$StaticPart.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this invoker type, as stored in _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Id reads getId, the only member here that returns a primitive.
		/// </summary>
		public unsafe int Id {
			[Register ("getId", "()I", "")]
			get {
				const string __id = "getId.()I";
				try {
					JniArgumentValue* __args = null;
					// InvokeAbstractInt32Method returns the int itself, so there is no reference
					// to convert or release.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Calls getKind and converts the Java string; null stays null.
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
		/// Wraps the Signature returned by getSignature, and the wrapper takes over the local
		/// reference.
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
		/// Wraps the source location returned by getSourceLocation.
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
		/// Returns toLongString from the Java static part.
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
		/// Returns toShortString from the Java static part.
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
		/// Calls Java toString through the StaticPart interface and converts the result.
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
