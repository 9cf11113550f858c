// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Org.Mp4parser.Aspectj.Lang.Reflect {

	[Register ("org/mp4parser/aspectj/lang/reflect/SourceLocation", "", "Org.Mp4parser.Aspectj.Lang.Reflect.ISourceLocationInvoker")]
	public partial interface ISourceLocation : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Bound to Java getColumn; "()I" means no arguments and an int result.
		/// </summary>
		int Column {
			[Register ("getColumn", "()I", "")]
			get;
		}

		/// <summary>
		/// Bound to getFileName, whose Java result is a java.lang.String surfaced as a managed
		/// string.
		/// </summary>
		string FileName {
			[Register ("getFileName", "()Ljava/lang/String;", "")]
			get;
		}

		int Line {
			[Register ("getLine", "()I", "")]
			get;
		}

		/// <summary>
		/// Bound to getWithinType, whose java.lang.Class result is exposed as the Java.Lang.Class
		/// wrapper.
		/// </summary>
		global::Java.Lang.Class WithinType {
			[Register ("getWithinType", "()Ljava/lang/Class;", "")]
			get;
		}
	}

	[global::Android.Runtime.Register ("org/mp4parser/aspectj/lang/reflect/SourceLocation", DoNotGenerateAcw=true)]
	internal partial class ISourceLocationInvoker : global::Java.Lang.Object, ISourceLocation {
		/// <summary>
		/// Keys method lookups on the SourceLocation interface; each ID is looked up once and then
		/// reused.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/mp4parser/aspectj/lang/reflect/SourceLocation", typeof (ISourceLocationInvoker));

		/// <summary>
		/// Returns the existing managed peer for the handle or creates one, with transfer deciding
		/// what happens to the passed reference.
		/// </summary>
		public static ISourceLocation GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISourceLocation> (handle, transfer);
		}

		/// <summary>
		/// Used when a Java SourceLocation reaches managed code without its own managed class.
		/// </summary>
		public ISourceLocationInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The invoker is its own peer type.
			get { return _members.ManagedPeerType; }
		}

		public unsafe int Column {
			[Register ("getColumn", "()I", "")]
			get {
				const string __id = "getColumn.()I";
				try {
					JniArgumentValue* __args = null;
					// An abstract int call dispatches to the Java implementation and returns the
					// value as is.
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		public unsafe string FileName {
			[Register ("getFileName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getFileName.()Ljava/lang/String;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// The string's local reference is handed to the conversion through
					// TransferLocalRef.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe int Line {
			[Register ("getLine", "()I", "")]
			get {
				const string __id = "getLine.()I";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
					// Same int path as Column, keyed by getLine's own signature.
					return __rm;
				} finally {
				}
			}
		}

		public unsafe global::Java.Lang.Class WithinType {
			[Register ("getWithinType", "()Ljava/lang/Class;", "")]
			get {
				const string __id = "getWithinType.()Ljava/lang/Class;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// The local reference is handed to the Class wrapper, which owns it
					// afterwards.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
