/*
 * Binds the Java CAVLCReader, a BitstreamReader subclass constructed over an InputStream, whose
 * methods return bool, int, long, byte array or Java object results. Every public method follows
 * the same path. It converts its arguments to JNI values, creating local references for strings,
 * then calls the Java method through _members by name and signature. It releases those references
 * in a finally block. Each method also has a static n_ callback and a lazily cached delegate,
 * which convert JNI arguments back to managed types so that Java calls reach managed overrides.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.H264.Read {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/read/CAVLCReader", DoNotGenerateAcw=true)]
	public partial class CAVLCReader : global::Com.Googlecode.Mp4parser.H264.Read.BitstreamReader {

		/// <summary>
		/// JNI class handle of the bound Java class, taken from the shared _members table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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

		/// <summary>
		/// The runtime compares an instance's type against this to decide whether calls from a
		/// managed subclass go to the Java methods non-virtually.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; used by the runtime and by subclasses, and runs no
		/// Java constructor.
		/// </summary>
		protected CAVLCReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/constructor[@name='CAVLCReader' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/io/InputStream;)V", "")]
		public unsafe CAVLCReader (global::System.IO.Stream @is) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, for example when the
			// runtime activates this wrapper for an instance Java created, so no second one is
			// made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// InputStreamAdapter gives the Java constructor an InputStream over the managed
			// stream. Its local reference is freed in finally once construction has finished, and
			// KeepAlive holds @is until that point.
			IntPtr native_is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (@is);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_is);
				// The same argument array goes to both creation steps, so the Java constructor
				// receives the stream whichever step actually runs it. GetType lets managed
				// subclasses be created as their own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/io/InputStream;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/io/InputStream;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_is);
				global::System.GC.KeepAlive (@is);
			}
		}

		/// <summary>
		/// Cache for the delegate built on first request by GetRead_IHandler; it stays null until
		/// then.
		/// </summary>
		static Delegate? cb_read_I;
#pragma warning disable 0169
		/// <summary>
		/// The marshal type name encodes the JNI shape. _JniMarshal_PPI_L takes the env and this
		/// pointers plus one int and returns a reference, matching n_Read_I below.
		/// </summary>
		static Delegate GetRead_IHandler ()
		{
			if (cb_read_I is null)
				cb_read_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_L) n_Read_I);
			return cb_read_I;
		}

		/// <summary>
		/// Entry point from Java when read is invoked on an object whose managed type overrides
		/// Read; this reference stays owned by the JNI caller.
		/// </summary>
		static IntPtr n_Read_I (IntPtr jnienv, IntPtr native__this, int payloadSize)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed result becomes a new Java byte array, returned to the caller as a local
			// reference.
			return JNIEnv.NewArray (__this.Read (payloadSize));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='read' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("read", "(I)[B", "GetRead_IHandler")]
		public virtual unsafe byte[] Read (int payloadSize)
		{
			const string __id = "read.(I)[B";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (payloadSize);
				// InvokeVirtualObjectMethod is used because a Java byte[] is an object reference
				// in JNI.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetArray turns the Java array into a managed byte[], and TransferLocalRef lets
				// it release the returned local reference.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
			} finally {
			}
		}

		static Delegate? cb_readAE;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_Z takes only the env and this pointers and returns a boolean, matching
		/// ReadAE's empty argument list.
		/// </summary>
		static Delegate GetReadAEHandler ()
		{
			if (cb_readAE is null)
				cb_readAE = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_ReadAE);
			return cb_readAE;
		}

		/// <summary>
		/// Java entry point for readAE on a managed override; it returns the override's value
		/// directly as the JNI boolean.
		/// </summary>
		static bool n_ReadAE (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadAE ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readAE' and count(parameter)=0]"
		[global::Android.Runtime.Register ("readAE", "()Z", "GetReadAEHandler")]
		public virtual unsafe bool ReadAE ()
		{
			const string __id = "readAE.()Z";

			try {
				// With no arguments to pass, null stands in for the argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_readAEI;
#pragma warning disable 0169
		static Delegate GetReadAEIHandler ()
		{
			// _JniMarshal_PP_I has the same inputs as the readAE delegate but returns an int.
			if (cb_readAEI is null)
				cb_readAEI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ReadAEI);
			return cb_readAEI;
		}

		static int n_ReadAEI (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReadAEI ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readAEI' and count(parameter)=0]"
		[global::Android.Runtime.Register ("readAEI", "()I", "GetReadAEIHandler")]
		public virtual unsafe int ReadAEI ()
		{
			const string __id = "readAEI.()I";

			try {
				// Same no-argument call shape as ReadAE; only the JNI return type differs.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_readBool_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_Z adds a single reference argument, the message string, to the env and
		/// this pointers.
		/// </summary>
		static Delegate GetReadBool_Ljava_lang_String_Handler ()
		{
			if (cb_readBool_Ljava_lang_String_ is null)
				cb_readBool_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ReadBool_Ljava_lang_String_);
			return cb_readBool_Ljava_lang_String_;
		}

		/// <summary>
		/// The message reference belongs to the Java caller. GetString converts it to a managed
		/// string without releasing it.
		/// </summary>
		static bool n_ReadBool_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
			bool __ret = __this.ReadBool (message);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readBool' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("readBool", "(Ljava/lang/String;)Z", "GetReadBool_Ljava_lang_String_Handler")]
		public virtual unsafe bool ReadBool (string message)
		{
			const string __id = "readBool.(Ljava/lang/String;)Z";

			// NewString creates a local reference holding message. The finally block releases it
			// whether or not the Java call throws.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		static Delegate? cb_readCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLL_L takes two reference arguments, bt and message, and returns a
		/// reference.
		/// </summary>
		static Delegate GetReadCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_Handler ()
		{
			if (cb_readCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_ is null)
				cb_readCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ReadCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_);
			return cb_readCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_;
		}

		static IntPtr n_ReadCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bt, IntPtr native_message)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Unlike the other conversions, this one has no null-forgiving operator, so a null bt
			// from Java is passed to ReadCE as null.
			var bt = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.BTree> (native_bt, JniHandleOwnership.DoNotTransfer);
			var message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is handed back to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ReadCE (bt, message));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readCE' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.h264.BTree'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("readCE", "(Lcom/googlecode/mp4parser/h264/BTree;Ljava/lang/String;)Ljava/lang/Object;", "GetReadCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Lang.Object ReadCE (global::Com.Googlecode.Mp4parser.H264.BTree bt, string message)
		{
			const string __id = "readCE.(Lcom/googlecode/mp4parser/h264/BTree;Ljava/lang/String;)Ljava/lang/Object;";

			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null bt is sent to Java as a zero handle, which Java receives as null;
				// otherwise the peer's existing handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((bt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bt).Handle);
				__args [1] = new JniArgumentValue (native_message);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is typed only as Java.Lang.Object; converting it to a more specific
				// bound type is left to the caller.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Only the string needs releasing, because bt's handle belongs to its peer.
				// KeepAlive keeps bt reachable, so its handle stays valid for the duration of the
				// call.
				JNIEnv.DeleteLocalRef (native_message);
				GC.KeepAlive (bt);
			}
		}

		static Delegate? cb_readME_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReadME_Ljava_lang_String_Handler ()
		{
			if (cb_readME_Ljava_lang_String_ is null)
				cb_readME_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ReadME_Ljava_lang_String_);
			return cb_readME_Ljava_lang_String_;
		}

		static int n_ReadME_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native__string)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var @string = global::Android.Runtime.JNIEnv.GetString (native__string, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ReadME (@string);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readME' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("readME", "(Ljava/lang/String;)I", "GetReadME_Ljava_lang_String_Handler")]
		public virtual unsafe int ReadME (string @string)
		{
			const string __id = "readME.(Ljava/lang/String;)I";

			// The string argument follows the same create-then-release pattern as in ReadBool.
			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_string);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		static Delegate? cb_readNBit_ILjava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPIL_J takes an int n and a string reference and returns a Java long,
		/// matching ReadNBit's long result.
		/// </summary>
		static Delegate GetReadNBit_ILjava_lang_String_Handler ()
		{
			if (cb_readNBit_ILjava_lang_String_ is null)
				cb_readNBit_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_J) n_ReadNBit_ILjava_lang_String_);
			return cb_readNBit_ILjava_lang_String_;
		}

		/// <summary>
		/// The int n arrives as a plain JNI value needing no conversion; only message is turned
		/// into a managed string.
		/// </summary>
		static long n_ReadNBit_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int n, IntPtr native_message)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
			long __ret = __this.ReadNBit (n, message);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readNBit' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("readNBit", "(ILjava/lang/String;)J", "GetReadNBit_ILjava_lang_String_Handler")]
		public virtual unsafe long ReadNBit (int n, string message)
		{
			const string __id = "readNBit.(ILjava/lang/String;)J";

			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Argument order must follow the JNI signature (ILjava/lang/String;)J, with the
				// int first and then the string.
				__args [0] = new JniArgumentValue (n);
				__args [1] = new JniArgumentValue (native_message);
				// InvokeVirtualInt64Method is required because the Java method returns long. This
				// is why ReadNBit returns long while ReadU returns int.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		static Delegate? cb_readSE_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReadSE_Ljava_lang_String_Handler ()
		{
			if (cb_readSE_Ljava_lang_String_ is null)
				cb_readSE_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ReadSE_Ljava_lang_String_);
			return cb_readSE_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for readSE on a managed override. Its shape matches readUE and
		/// readZeroBitCount: one string argument and an int result.
		/// </summary>
		static int n_ReadSE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ReadSE (message);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readSE' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("readSE", "(Ljava/lang/String;)I", "GetReadSE_Ljava_lang_String_Handler")]
		public virtual unsafe int ReadSE (string message)
		{
			const string __id = "readSE.(Ljava/lang/String;)I";

			// message is the only argument, so a one-slot array is enough.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		static Delegate? cb_readTE_I;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPI_I takes one int, max, and returns an int; no reference arguments are
		/// involved.
		/// </summary>
		static Delegate GetReadTE_IHandler ()
		{
			if (cb_readTE_I is null)
				cb_readTE_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_ReadTE_I);
			return cb_readTE_I;
		}

		static int n_ReadTE_I (IntPtr jnienv, IntPtr native__this, int max)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int passes straight through to the managed override and back to Java without any
			// conversion.
			return __this.ReadTE (max);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readTE' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("readTE", "(I)I", "GetReadTE_IHandler")]
		public virtual unsafe int ReadTE (int max)
		{
			const string __id = "readTE.(I)I";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (max);
				// max is a plain int and no local reference is created, so the finally block has
				// nothing to release.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate? cb_readTrailingBits;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_V has no arguments beyond env and this and no return value.
		/// </summary>
		static Delegate GetReadTrailingBitsHandler ()
		{
			if (cb_readTrailingBits is null)
				cb_readTrailingBits = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ReadTrailingBits);
			return cb_readTrailingBits;
		}

		/// <summary>
		/// Java entry point for readTrailingBits; the override's effect is its only result.
		/// </summary>
		static void n_ReadTrailingBits (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReadTrailingBits ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readTrailingBits' and count(parameter)=0]"
		[global::Android.Runtime.Register ("readTrailingBits", "()V", "GetReadTrailingBitsHandler")]
		public virtual unsafe void ReadTrailingBits ()
		{
			const string __id = "readTrailingBits.()V";

			try {
				// Returns nothing; any Java exception from the call propagates to the caller.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		static Delegate? cb_readU_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReadU_ILjava_lang_String_Handler ()
		{
			if (cb_readU_ILjava_lang_String_ is null)
				cb_readU_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_I) n_ReadU_ILjava_lang_String_);
			return cb_readU_ILjava_lang_String_;
		}

		/// <summary>
		/// Java entry point for readU. The int i comes first, then the string reference, matching
		/// the marshal type _JniMarshal_PPIL_I.
		/// </summary>
		static int n_ReadU_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int i, IntPtr native__string)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var @string = global::Android.Runtime.JNIEnv.GetString (native__string, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ReadU (i, @string);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readU' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("readU", "(ILjava/lang/String;)I", "GetReadU_ILjava_lang_String_Handler")]
		public virtual unsafe int ReadU (int i, string @string)
		{
			const string __id = "readU.(ILjava/lang/String;)I";

			IntPtr native_string = JNIEnv.NewString (@string);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// i is placed before the string, as in the signature (ILjava/lang/String;)I.
				__args [0] = new JniArgumentValue (i);
				__args [1] = new JniArgumentValue (native_string);
				// Unlike ReadNBit, this uses the Int32 invoke because the Java readU returns int.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_string);
			}
		}

		static Delegate? cb_readUE_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReadUE_Ljava_lang_String_Handler ()
		{
			if (cb_readUE_Ljava_lang_String_ is null)
				cb_readUE_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ReadUE_Ljava_lang_String_);
			return cb_readUE_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for readUE on a managed override; the message reference remains owned
		/// by the caller.
		/// </summary>
		static int n_ReadUE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ReadUE (message);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readUE' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("readUE", "(Ljava/lang/String;)I", "GetReadUE_Ljava_lang_String_Handler")]
		public virtual unsafe int ReadUE (string message)
		{
			const string __id = "readUE.(Ljava/lang/String;)I";

			// The local string reference is released in finally after the Java call returns or
			// throws.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		static Delegate? cb_readZeroBitCount_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetReadZeroBitCount_Ljava_lang_String_Handler ()
		{
			if (cb_readZeroBitCount_Ljava_lang_String_ is null)
				cb_readZeroBitCount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_ReadZeroBitCount_Ljava_lang_String_);
			return cb_readZeroBitCount_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for readZeroBitCount; it converts message and returns the override's
		/// int unchanged.
		/// </summary>
		static int n_ReadZeroBitCount_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var message = global::Android.Runtime.JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
			int __ret = __this.ReadZeroBitCount (message);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readZeroBitCount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("readZeroBitCount", "(Ljava/lang/String;)I", "GetReadZeroBitCount_Ljava_lang_String_Handler")]
		public virtual unsafe int ReadZeroBitCount (string message)
		{
			const string __id = "readZeroBitCount.(Ljava/lang/String;)I";

			// Same pattern as the other single-string methods: create the reference, call, then
			// release it in finally.
			IntPtr native_message = JNIEnv.NewString (message);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_message);
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_message);
			}
		}

		/// <summary>
		/// Shared by every member of this class. Each __id string joins a Java method name with its
		/// JNI signature to look up the method through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/h264/read/CAVLCReader", typeof (CAVLCReader));
	}
}
