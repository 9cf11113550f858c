/*
 * Lets .NET code drive a Java CAVLCWriter, which extends the BitstreamWriter wrapper. The
 * constructor wraps a .NET Stream as a java.io.OutputStream and creates the Java writer on it, and
 * each Write method packs its arguments as JNI values and invokes the matching Java method on that
 * peer. Overloads that take a string first turn it into a new Java string local reference, then
 * delete that reference in a finally block, so it is released even if the Java call throws. The
 * static n_ callbacks, reached through lazily cached delegates, carry calls from Java into managed
 * overrides. None of the methods return a value, so callers see the written bits only through the
 * stream.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.H264.Write {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='CAVLCWriter']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/write/CAVLCWriter", DoNotGenerateAcw=true)]
	public class CAVLCWriter : global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter {
		/// <summary>
		/// This table is separate from the base class's table, so ids for the signatures listed
		/// here are looked up on the CAVLCWriter Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/write/CAVLCWriter", typeof (CAVLCWriter));

		/// <summary>
		/// Hides the base class_ref, so this type reports its own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning CAVLCWriter's table makes runtime lookups start at this class rather than
			// at BitstreamWriter.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Roslynator", "RCS1221:Use pattern matching instead of comparison.", Justification = "Required for JNI optimization.")]
		protected override IntPtr ThresholdClass {
			// Both threshold properties name CAVLCWriter as the peer type that the runtime
			// compares against when choosing virtual or non-virtual dispatch.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Roslynator", "RCS1221:Use pattern matching instead of comparison.", Justification = "Required for JNI optimization.")]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java writer reference; transfer says whether that reference becomes
		/// owned by this wrapper.
		/// </summary>
		protected CAVLCWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='CAVLCWriter']/constructor[@name='CAVLCWriter' and count(parameter)=1 and parameter[1][@type='java.io.OutputStream']]"
		[Register (".ctor", "(Ljava/io/OutputStream;)V", "")]
		public unsafe CAVLCWriter (global::System.IO.Stream @out) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A peer already attached means the Java object exists, for example when Java
			// constructed it and this managed object is being activated. Creating another one here
			// would orphan a Java object.
			if (Handle != IntPtr.Zero)
				return;

			// Exposes @out to Java as a java.io.OutputStream, so the bytes the Java writer emits
			// land in the .NET stream.
			IntPtr native_out = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (@out);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_out);
				// The handle must be set before FinishCreateInstance so that callbacks from the
				// Java constructor reach this peer. this.GetType() lets a managed subclass get its
				// own Java type.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/OutputStream;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/OutputStream;)V", this, __args);
			} finally {
				// Releases only the local reference; the Java writer keeps its own. KeepAlive
				// stops @out from being collected before the Java constructor returns.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_out);
				GC.KeepAlive (@out);
			}
		}

		static Delegate cb_writeBool_ZLjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Each handler name includes the JNI signature, so overloads such as the two WriteU and
		/// two WriteUE methods get separate cached delegates.
		/// </summary>
		static Delegate GetWriteBool_ZLjava_lang_String_Handler ()
		{
			if (cb_writeBool_ZLjava_lang_String_ == null)
				cb_writeBool_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZL_V) n_WriteBool_ZLjava_lang_String_);
			return cb_writeBool_ZLjava_lang_String_;
		}

		static void n_WriteBool_ZLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool value, IntPtr native__string)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer is used because the Java caller owns native__string. A null Java
			// string arrives here as a null @string, which the nullable parameter allows.
			var @string = JNIEnv.GetString (native__string, JniHandleOwnership.DoNotTransfer);
			__this.WriteBool (value, @string);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='CAVLCWriter']/method[@name='writeBool' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
		[Register ("writeBool", "(ZLjava/lang/String;)V", "GetWriteBool_ZLjava_lang_String_Handler")]
		public virtual unsafe void WriteBool (bool value, string? @string)
		{
			// NewString makes a Java copy of @string as a local reference; a null @string becomes
			// a null Java reference. The finally block deletes it after the call, whether or not
			// Java throws.
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				// The argument order must follow the (ZLjava/lang/String;)V signature: boolean
				// first, then string. Swapping them would mismatch the JNI types.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (value);
				__args [1] = new JniArgumentValue (native_string);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeBool.(ZLjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		static Delegate cb_writeNBit_JILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWriteNBit_JILjava_lang_String_Handler ()
		{
			if (cb_writeNBit_JILjava_lang_String_ == null)
				cb_writeNBit_JILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJIL_V) n_WriteNBit_JILjava_lang_String_);
			return cb_writeNBit_JILjava_lang_String_;
		}

		static void n_WriteNBit_JILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, long value, int n, IntPtr native__string)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var @string = JNIEnv.GetString (native__string, JniHandleOwnership.DoNotTransfer);
			// Forwards the Java long, int and string arguments to the managed override in the
			// order of the Java signature.
			__this.WriteNBit (value, n, @string);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='CAVLCWriter']/method[@name='writeNBit' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register ("writeNBit", "(JILjava/lang/String;)V", "GetWriteNBit_JILjava_lang_String_Handler")]
		public virtual unsafe void WriteNBit (long value, int n, string? @string)
		{
			// As in WriteBool, the Java string is a local reference that is released in the
			// finally block.
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				// Three slots follow (JILjava/lang/String;)V: value is a 64-bit long, while n
				// stays a 32-bit int. No check ties n to the size of value here.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (value);
				__args [1] = new JniArgumentValue (n);
				__args [2] = new JniArgumentValue (native_string);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeNBit.(JILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		static Delegate cb_writeSE_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWriteSE_ILjava_lang_String_Handler ()
		{
			if (cb_writeSE_ILjava_lang_String_ == null)
				cb_writeSE_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_WriteSE_ILjava_lang_String_);
			return cb_writeSE_ILjava_lang_String_;
		}

		static void n_WriteSE_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int value, IntPtr native__string)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var @string = JNIEnv.GetString (native__string, JniHandleOwnership.DoNotTransfer);
			__this.WriteSE (value, @string);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='CAVLCWriter']/method[@name='writeSE' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("writeSE", "(ILjava/lang/String;)V", "GetWriteSE_ILjava_lang_String_Handler")]
		public virtual unsafe void WriteSE (int value, string? @string)
		{
			// The same string-marshalling pattern is used, with an int value for
			// (ILjava/lang/String;)V.
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (value);
				__args [1] = new JniArgumentValue (native_string);
				// A negative value passes through unchanged; the Java side alone decides how it is
				// encoded.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeSE.(ILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		static Delegate cb_writeSliceTrailingBits;
#pragma warning disable 0169
		static Delegate GetWriteSliceTrailingBitsHandler ()
		{
			if (cb_writeSliceTrailingBits == null)
				cb_writeSliceTrailingBits = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_WriteSliceTrailingBits);
			return cb_writeSliceTrailingBits;
		}

		static void n_WriteSliceTrailingBits (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteSliceTrailingBits ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='CAVLCWriter']/method[@name='writeSliceTrailingBits' and count(parameter)=0]"
		[Register ("writeSliceTrailingBits", "()V", "GetWriteSliceTrailingBitsHandler")]
		public virtual unsafe void WriteSliceTrailingBits ()
		{
			// Takes no arguments, so there is nothing to allocate or free around the call.
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeSliceTrailingBits.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_writeTrailingBits;
#pragma warning disable 0169
		static Delegate GetWriteTrailingBitsHandler ()
		{
			if (cb_writeTrailingBits == null)
				cb_writeTrailingBits = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_WriteTrailingBits);
			return cb_writeTrailingBits;
		}

		static void n_WriteTrailingBits (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteTrailingBits ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='CAVLCWriter']/method[@name='writeTrailingBits' and count(parameter)=0]"
		[Register ("writeTrailingBits", "()V", "GetWriteTrailingBitsHandler")]
		public virtual unsafe void WriteTrailingBits ()
		{
			// Forwards to the Java writeTrailingBits with no arguments. Whether it finishes the
			// current byte is decided by the Java method.
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeTrailingBits.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_writeU_II;
#pragma warning disable 0169
		/// <summary>
		/// A separate delegate for the two-int writeU overload, kept apart from the
		/// (IILjava/lang/String;)V overload's handler.
		/// </summary>
		static Delegate GetWriteU_IIHandler ()
		{
			if (cb_writeU_II == null)
				cb_writeU_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_WriteU_II);
			return cb_writeU_II;
		}

		static void n_WriteU_II (IntPtr jnienv, IntPtr native__this, int i, int n)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteU (i, n);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='CAVLCWriter']/method[@name='writeU' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("writeU", "(II)V", "GetWriteU_IIHandler")]
		public virtual unsafe void WriteU (int i, int n)
		{
			// Unlike the string overload, this one creates no local reference, so the finally
			// block has nothing to release.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// i and n go in the order (II)V. Passing them the other way round would silently
				// swap meaning, since both are plain ints.
				__args [0] = new JniArgumentValue (i);
				__args [1] = new JniArgumentValue (n);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeU.(II)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_writeU_IILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWriteU_IILjava_lang_String_Handler ()
		{
			if (cb_writeU_IILjava_lang_String_ == null)
				cb_writeU_IILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIL_V) n_WriteU_IILjava_lang_String_);
			return cb_writeU_IILjava_lang_String_;
		}

		static void n_WriteU_IILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int value, int n, IntPtr native__string)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var @string = JNIEnv.GetString (native__string, JniHandleOwnership.DoNotTransfer);
			__this.WriteU (value, n, @string);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='CAVLCWriter']/method[@name='writeU' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String']]"
		[Register ("writeU", "(IILjava/lang/String;)V", "GetWriteU_IILjava_lang_String_Handler")]
		public virtual unsafe void WriteU (int value, int n, string? @string)
		{
			// The three-argument overload marshals the string the same way as the other string
			// overloads and deletes it afterwards.
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (value);
				__args [1] = new JniArgumentValue (n);
				__args [2] = new JniArgumentValue (native_string);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeU.(IILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		static Delegate cb_writeUE_I;
#pragma warning disable 0169
		static Delegate GetWriteUE_IHandler ()
		{
			if (cb_writeUE_I == null)
				cb_writeUE_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_WriteUE_I);
			return cb_writeUE_I;
		}

		static void n_WriteUE_I (IntPtr jnienv, IntPtr native__this, int value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteUE (value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='CAVLCWriter']/method[@name='writeUE' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("writeUE", "(I)V", "GetWriteUE_IHandler")]
		public virtual unsafe void WriteUE (int value)
		{
			// The single-int overload packs value only, with no string conversion.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeUE.(I)V", this, __args);
			} finally {
			}
		}

		static Delegate cb_writeUE_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetWriteUE_ILjava_lang_String_Handler ()
		{
			if (cb_writeUE_ILjava_lang_String_ == null)
				cb_writeUE_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_WriteUE_ILjava_lang_String_);
			return cb_writeUE_ILjava_lang_String_;
		}

		static void n_WriteUE_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int value, IntPtr native__string)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.CAVLCWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var @string = JNIEnv.GetString (native__string, JniHandleOwnership.DoNotTransfer);
			__this.WriteUE (value, @string);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='CAVLCWriter']/method[@name='writeUE' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("writeUE", "(ILjava/lang/String;)V", "GetWriteUE_ILjava_lang_String_Handler")]
		public virtual unsafe void WriteUE (int value, string? @string)
		{
			// Same string handling as the other overloads; the Java string local reference is
			// freed in finally, even when the invocation throws.
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (value);
				__args [1] = new JniArgumentValue (native_string);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("writeUE.(ILjava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}
	}
}
