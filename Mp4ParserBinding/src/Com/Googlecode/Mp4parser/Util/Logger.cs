/*
 * Exposes a Java logger class to C# as an abstract peer type, so managed code can call a Java
 * logger and can also supply its own logger that Java calls back into. Outgoing calls on a Java
 * object that has no managed subclass go through LoggerInvoker, which forwards LogDebug, LogError
 * and LogWarn to Java by name-plus-signature string. Incoming calls from Java reach the static n_
 * methods. The runtime finds them through the handler names in the Register attributes, and each
 * one resolves the managed instance and string before calling the abstract method. GetLogger wraps
 * whatever Logger Java returns.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Util {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/util/Logger", DoNotGenerateAcw=true)]
	public abstract class Logger : global::Java.Lang.Object {
		/// <summary>
		/// Cached marshalling delegates, one for each overridable method; each is built the first
		/// time its Get...Handler method runs and is reused after that.
		/// </summary>
		static Delegate cb_logDebug_Ljava_lang_String_;
		static Delegate cb_logError_Ljava_lang_String_;
		static Delegate cb_logWarn_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']/method[@name='logDebug' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("logDebug", "(Ljava/lang/String;)V", "GetLogDebug_Ljava_lang_String_Handler")]
		public abstract void LogDebug (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']/method[@name='logError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("logError", "(Ljava/lang/String;)V", "GetLogError_Ljava_lang_String_Handler")]
		public abstract void LogError (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']/method[@name='logWarn' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("logWarn", "(Ljava/lang/String;)V", "GetLogWarn_Ljava_lang_String_Handler")]
		public abstract void LogWarn (string p0);

		/// <summary>
		/// Raw JNI handle of the Java class, read from _members; `new` hides the inherited
		/// class_ref so code in this assembly gets this class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives base-class JNI calls this type's member table, so they resolve against the
		/// logger's Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members, so they always name this Java
		/// class and the managed Logger type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the peer takes over the reference
		/// or leaves it with the caller.
		/// </summary>
		protected Logger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One member table for the Java class; method IDs are looked up from the signature strings
		/// below, so a string that does not match the Java class fails when called, not at compile
		/// time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/util/Logger", typeof (Logger));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']/constructor[@name='Logger' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Logger () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when this peer is being built around a Java object that
			// exists; going on would create a second Java object for one peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() passes the runtime type, so a managed subclass gets its own Java
				// counterpart; SetHandle comes before FinishCreateInstance so the peer is already
				// bound when the ()V constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']/method[@name='getLogger' and count(parameter)=1 and parameter[1][@type='java.lang.Class']]"
		[Register ("getLogger", "(Ljava/lang/Class;)Lcom/googlecode/mp4parser/util/Logger;", "")]
		public static unsafe global::Com.Googlecode.Mp4parser.Util.Logger GetLogger (global::Java.Lang.Class clz)
		{
			try {
				 var __args = stackalloc JniArgumentValue [1];
				// A null clz is sent to Java as a null reference (IntPtr.Zero) instead of being
				// rejected here.
				__args [0] = new JniArgumentValue ((clz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clz).Handle);

				var __rm = _members.StaticMethods.InvokeObjectMethod ("getLogger.(Ljava/lang/Class;)Lcom/googlecode/mp4parser/util/Logger;", __args);

				// The new wrapper takes ownership of the returned local reference; a null Java
				// result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Logger> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps clz reachable until the Java call has returned, so its handle stays valid
				// while Java uses it.
				global::System.GC.KeepAlive (clz);
			}
		}

		/// <summary>
		/// Looked up by name from LogDebug's Register attribute when a managed subclass is
		/// registered with Java; it returns the cached delegate that wraps
		/// n_LogDebug_Ljava_lang_String_.
		/// </summary>
		static Delegate GetLogDebug_Ljava_lang_String_Handler ()
		{
			if (cb_logDebug_Ljava_lang_String_ == null)
				cb_logDebug_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LogDebug_Ljava_lang_String_);
			return cb_logDebug_Ljava_lang_String_;
		}

		/// <summary>
		/// Java's entry point for logDebug on a managed subclass. It wraps the this-pointer and
		/// string without taking ownership, because the caller's JNI frame owns those references,
		/// and then runs the managed override.
		/// </summary>
		static void n_LogDebug_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Util.Logger __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Logger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null Java string arrives as a null p0.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LogDebug (p0);
		}

		/// <summary>
		/// Same caching pattern as the debug handler, for logError.
		/// </summary>
		static Delegate GetLogError_Ljava_lang_String_Handler ()
		{
			if (cb_logError_Ljava_lang_String_ == null)
				cb_logError_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LogError_Ljava_lang_String_);
			return cb_logError_Ljava_lang_String_;
		}

		/// <summary>
		/// Same unwrapping as n_LogDebug_Ljava_lang_String_, ending in LogError.
		/// </summary>
		static void n_LogError_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Util.Logger __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Logger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LogError (p0);
		}

		/// <summary>
		/// Same caching pattern, for logWarn.
		/// </summary>
		static Delegate GetLogWarn_Ljava_lang_String_Handler ()
		{
			if (cb_logWarn_Ljava_lang_String_ == null)
				cb_logWarn_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_LogWarn_Ljava_lang_String_);
			return cb_logWarn_Ljava_lang_String_;
		}

		/// <summary>
		/// Same unwrapping, ending in LogWarn.
		/// </summary>
		static void n_LogWarn_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Util.Logger __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Logger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LogWarn (p0);
		}

	}

	/// <summary>
	/// Concrete wrapper for Java Logger objects that have no managed subclass; its overrides call
	/// the Java implementations instead of managed code.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/util/Logger", DoNotGenerateAcw=true)]
	internal class LoggerInvoker : Logger {

		public LoggerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Its own member table keyed to LoggerInvoker, so ManagedPeerType reports the invoker
		/// while the Java class stays the same.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/util/Logger", typeof (LoggerInvoker));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']/method[@name='logDebug' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("logDebug", "(Ljava/lang/String;)V", "GetLogDebug_Ljava_lang_String_Handler")]
		public override unsafe void LogDebug (string p0)
		{
			// Copies p0 into a new Java string local reference. The finally block deletes it even
			// if the Java call throws, which stops repeated logging from filling the local
			// reference table.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// InvokeAbstractVoidMethod dispatches on the Java object, so the Java subclass's
				// logDebug runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("logDebug.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']/method[@name='logError' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("logError", "(Ljava/lang/String;)V", "GetLogError_Ljava_lang_String_Handler")]
		public override unsafe void LogError (string p0)
		{
			// Same string copy and cleanup as LogDebug.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Dispatches to the Java subclass's logError.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("logError.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Logger']/method[@name='logWarn' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("logWarn", "(Ljava/lang/String;)V", "GetLogWarn_Ljava_lang_String_Handler")]
		public override unsafe void LogWarn (string p0)
		{
			// Same string copy and cleanup as LogDebug.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Dispatches to the Java subclass's logWarn.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("logWarn.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}

}
