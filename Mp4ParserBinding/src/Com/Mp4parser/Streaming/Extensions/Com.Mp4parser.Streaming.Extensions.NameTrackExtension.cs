/*
 * Wraps a Java track extension that carries a name string. Create passes a managed string to the
 * Java factory, and the Name getter reads the name back as a managed string. GetGetNameHandler and
 * n_GetName let Java calls to getName reach an override in a managed subclass. Strings cross the
 * boundary as JNI local references, and each one is deleted or handed over so none build up.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Mp4parser.Streaming.Extensions {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='NameTrackExtension']"
	[global::Android.Runtime.Register ("com/mp4parser/streaming/extensions/NameTrackExtension", DoNotGenerateAcw=true)]
	public class NameTrackExtension : global::Java.Lang.Object, global::Com.Mp4parser.Streaming.ITrackExtension {
		/// <summary>
		/// Cached marshalling delegate for Java-to-managed calls of getName; GetGetNameHandler
		/// fills it on first use.
		/// </summary>
		static global::System.Delegate cb_getName;

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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

		protected NameTrackExtension (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='NameTrackExtension']/constructor[@name='NameTrackExtension' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NameTrackExtension () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already bound to this instance, so no second
			// Java object is built.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() lets a managed subclass get a Java peer of its own type; the handle is
				// attached before FinishCreateInstance runs the Java constructor.
				var __rm = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static global::System.Delegate GetGetNameHandler ()
		{
			// The delegate is built once and then reused; the Register attribute on the getter
			// names this method so the runtime can fetch it when it registers native callbacks.
			if (cb_getName == null)
				cb_getName = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper without taking ownership of the Java reference, then reads
			// the virtual property so a managed override supplies the name.
			global::Com.Mp4parser.Streaming.Extensions.NameTrackExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.NameTrackExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a new Java string local reference, which goes back to the
			// Java caller as the method's result.
			return global::Android.Runtime.JNIEnv.NewString (__this.Name);
		}

		public virtual unsafe string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='NameTrackExtension']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				try {
					// The Java string comes back as a local reference; GetString copies it into a
					// managed string and, because of TransferLocalRef, deletes the reference.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getName.()Ljava/lang/String;", this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming.extensions']/class[@name='NameTrackExtension']/method[@name='create' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("create", "(Ljava/lang/String;)Lcom/mp4parser/streaming/extensions/NameTrackExtension;", "")]
		public unsafe static global::Com.Mp4parser.Streaming.Extensions.NameTrackExtension Create (string name)
		{
			// Turns name into a Java string local reference before the call; the finally block
			// deletes it whether the factory returns or throws.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("create.(Ljava/lang/String;)Lcom/mp4parser/streaming/extensions/NameTrackExtension;", __args);
				// The result's local reference is owned by the returned wrapper from then on.
				return global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.NameTrackExtension> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type; every Java method and public constructor
		/// call in the class goes through this table.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/mp4parser/streaming/extensions/NameTrackExtension", typeof (NameTrackExtension));
	}
}
