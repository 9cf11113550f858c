/*
 * Wraps the Java class registered under this path: a Java object built from a type string that
 * holds a ByteBuffer as content, with parse and get methods for buffers. Managed members call the
 * matching Java methods through the shared _members table. The static n_ methods, whose delegates
 * the Get*Handler methods build lazily into the cb_ fields, route calls made from Java back to the
 * managed members so that subclass overrides take effect. The public constructor turns the type
 * string into a temporary Java string, creates the Java object, and then frees that temporary
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping {
	/// <java-name>
	/// com/googlecode/mp4parser/boxes/mp4/samplegrouping/UnknownEntry
	/// </java-name>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/UnknownEntry", DoNotGenerateAcw=true)]
	public class UnknownEntry : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry {


		/// <summary>
		/// Holds the delegate for the Java getContent callback; null until first requested, then
		/// reused for every later request.
		/// </summary>
		private static  global::System.Delegate cb_getContent;
#pragma warning disable 0169
		/// <summary>
		/// This is the connector named in the Content getter's Register attribute. It is unlocked,
		/// so simultaneous first calls may each create a delegate, and the field keeps whichever is
		/// assigned last.
		/// </summary>
		static Delegate GetGetContentHandler ()
		{
			if (cb_getContent == null)
				cb_getContent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContent);
			return cb_getContent;
		}

		/// <summary>
		/// Reads Content through the managed property, which may be overridden, and returns a new
		/// local reference that belongs to the Java caller.
		/// </summary>
		static IntPtr n_GetContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.UnknownEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.UnknownEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Content);
		}
#pragma warning restore 0169

		static  global::System.Delegate cb_setContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetSetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_setContent_Ljava_nio_ByteBuffer_ == null)
				cb_setContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetContent_Ljava_nio_ByteBuffer_);
			return cb_setContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// The Java argument is wrapped with DoNotTransfer, so the wrapper does not delete the
		/// caller's reference. A null argument reaches the setter as null.
		/// </summary>
		static void n_SetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.UnknownEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.UnknownEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this.Content = content;
		}
#pragma warning restore 0169

		// This method overrides com.googlecode.mp4parser.boxes.mp4.samplegrouping.GroupEntry.getType()
		static  global::System.Delegate cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// The getType callback turns the managed Type value into a fresh Java string local
		/// reference for the caller.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.UnknownEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.UnknownEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		static  global::System.Delegate cb_get;
#pragma warning disable 0169
		static Delegate GetGetHandler ()
		{
			if (cb_get == null)
				cb_get = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get);
			return cb_get;
		}

		/// <summary>
		/// Runs the managed Get, which may be overridden, and converts its buffer into a local
		/// reference for Java.
		/// </summary>
		static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.UnknownEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.UnknownEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Get ());
		}
#pragma warning restore 0169

		static  global::System.Delegate cb_parse_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parse_Ljava_nio_ByteBuffer_ == null)
				cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Parse_Ljava_nio_ByteBuffer_);
			return cb_parse_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Wraps the buffer handle without owning it and forwards it to the managed Parse; a Java
		/// null arrives as null.
		/// </summary>
		static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.UnknownEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.UnknownEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.Parse (byteBuffer);
		}
#pragma warning restore 0169
		/// <summary>
		/// Hides the parent's class_ref with this class's Java class handle.
		/// </summary>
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

		/// <summary>
		/// This per-type table is shared by all instances and keyed by the JNI class name. It
		/// caches the method IDs resolved from each __id string.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/UnknownEntry", typeof (global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.UnknownEntry));

		/// <summary>
		/// Attaches to an existing Java object; transfer controls whether the wrapper takes over
		/// the reference it is given.
		/// </summary>
		protected UnknownEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe UnknownEntry (string? type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means this object is the peer of an existing Java instance, so
			// no new Java object is made.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Created before the try so the finally can release it. A null type becomes a zero
			// handle, which Java receives as null.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				// Both steps get the same argument buffer, and the runtime type decides which Java
				// class is instantiated, so a managed subclass gets its own Java class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Freed in finally, so the temporary local reference is released whether or not
				// construction throws.
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		/// <java-name>
		/// getContent
		/// </java-name>
		public virtual unsafe global::Java.Nio.ByteBuffer? Content {
			[global::Android.Runtime.Register ("getContent", "()Ljava/nio/ByteBuffer;", "GetGetContentHandler")]
			get
			{
				// The signature ()Ljava/nio/ByteBuffer; means no arguments and an object result,
				// read below as a ByteBuffer.
				const string __id = "getContent.()Ljava/nio/ByteBuffer;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef hands the local reference to the returned wrapper; a Java
					// null gives a null Content.
					return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setContent", "(Ljava/nio/ByteBuffer;)V", "GetSetContent_Ljava_nio_ByteBuffer_Handler")]
			set
			{
				const string __id = "setContent.(Ljava/nio/ByteBuffer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a zero handle, so Java's setContent receives null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Holds the wrapper alive through the Java call so its handle stays valid
					// until setContent returns.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <java-name>
		/// getType
		/// </java-name>
		public override unsafe string Type {
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get
			{
				const string __id = "getType.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString copies the text out and frees the local reference; the
					// null-forgiving operator does not turn a Java null into a value.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <java-name>
		/// get
		/// </java-name>
		[global::Android.Runtime.Register ("get", "()Ljava/nio/ByteBuffer;", "GetGetHandler")]
		public override unsafe global::Java.Nio.ByteBuffer? Get ()
		{
			const string __id = "get.()Ljava/nio/ByteBuffer;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The returned wrapper takes ownership of the local reference; a Java null returns
				// null.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <java-name>
		/// parse
		/// </java-name>
		[global::Android.Runtime.Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void Parse (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			const string __id = "parse.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The buffer's handle, or zero for null, is the one JNI argument passed to parse.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Prevents the buffer wrapper from being collected, and its handle released, while
				// Java parse is still running.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

	}
}
