// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.H264 {

	/// <summary>
	/// Binds a Java tree class with a default constructor, a value getter, string-keyed insertion
	/// and child navigation.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/BTree", DoNotGenerateAcw=true)]
	public class BTree : global::Java.Lang.Object {
		/// <summary>
		/// Cache that resolves every BTree member below against the Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/BTree", typeof (BTree));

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
		/// Wraps an existing Java BTree, such as the node returned by Down.
		/// </summary>
		protected BTree (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe BTree () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// Skips Java construction when the Java object already exists and this peer is only
			// being attached.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = null;
				// The handle is set before FinishCreateInstance, so the wrapper is already linked
				// to its Java object when construction completes.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// The Java getter returns Object, so the result arrives typed as Java.Lang.Object. A null
		/// value gives null.
		/// </summary>
		public virtual unsafe global::Java.Lang.Object Value {
			[Register ("getValue", "()Ljava/lang/Object;", "")]
			get {
				const string __id = "getValue.()Ljava/lang/Object;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Passes the path string and the value object to Java addString, in that order.
		/// </summary>
		[Register ("addString", "(Ljava/lang/String;Ljava/lang/Object;)V", "")]
		public virtual unsafe void AddString (string path, global::Java.Lang.Object value)
		{
			const string __id = "addString.(Ljava/lang/String;Ljava/lang/Object;)V";
			// NewString creates a Java String local reference for path. It is deleted in the
			// finally block even when the call throws, because otherwise local references
			// accumulate on this thread.
			IntPtr native_path = JNIEnv.NewString (path);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_path);
				// The value may be any Java object. Null is passed as a Java null.
				__args [1] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_path);
				global::System.GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Calls Java down with b and wraps the BTree it returns. A null Java result gives null.
		/// </summary>
		[Register ("down", "(I)Lcom/googlecode/mp4parser/h264/BTree;", "")]
		public virtual unsafe global::Com.Googlecode.Mp4parser.H264.BTree Down (int b)
		{
			const string __id = "down.(I)Lcom/googlecode/mp4parser/h264/BTree;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (b);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// If the returned Java node already has a managed peer, that peer is returned
				// instead of a new wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.BTree> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	/// <summary>
	/// Binds a second Java class from the same package: it is built with a capacity, appended to as
	/// strings or single chars, cleared, and its length is read.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/CharCache", DoNotGenerateAcw=true)]
	public class CharCache : global::Java.Lang.Object {
		/// <summary>
		/// Separate cache, keyed to the CharCache Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/CharCache", typeof (CharCache));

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

		protected CharCache (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The capacity is passed straight to the Java (I)V constructor, with no range check on
		/// this side.
		/// </summary>
		[Register (".ctor", "(I)V", "")]
		public unsafe CharCache (int capacity) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(I)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The argument is set before StartCreateInstance because Start and Finish both
				// receive the same argument block.
				__args [0] = new JniArgumentValue (capacity);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// C# overload resolution picks this overload or the char one, which map to Java
		/// append(String) and append(C) respectively.
		/// </summary>
		[Register ("append", "(Ljava/lang/String;)V", "")]
		public virtual unsafe void Append (string str)
		{
			const string __id = "append.(Ljava/lang/String;)V";
			// Local reference for str, released in the finally block.
			IntPtr native_str = JNIEnv.NewString (str);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_str);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_str);
			}
		}

		[Register ("append", "(C)V", "")]
		public virtual unsafe void Append (char c)
		{
			const string __id = "append.(C)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A .NET char and a Java char are both 16-bit UTF-16 code units, so c passes
				// unchanged.
				__args [0] = new JniArgumentValue (c);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Register ("clear", "()V", "")]
		public virtual unsafe void Clear ()
		{
			const string __id = "clear.()V";
			try {
				JniArgumentValue* __args = null;
				// No arguments. Whatever Java clear() resets happens on the Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Register ("length", "()I", "")]
		public virtual unsafe int Length ()
		{
			const string __id = "length.()I";
			try {
				JniArgumentValue* __args = null;
				// Returns the Java int result unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}
	}
}
