/*
 * Wraps the Java class registered under this path, whose object carries a signed 16-bit count, a
 * boolean flag saying whether that count is known, a type string, and buffer parse and get
 * methods. Each property accessor or method passes its arguments as JNI values and calls the Java
 * method named in its Register attribute through the per-type _members table. In the other
 * direction, Java calls enter through the static n_ methods, which find the managed wrapper and
 * call the managed member, so overrides in managed subclasses run. The Get*Handler methods create
 * and cache those delegates in the cb_ fields on first request.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping {
	/// <java-name>
	/// com/googlecode/mp4parser/boxes/mp4/samplegrouping/VisualRandomAccessEntry
	/// </java-name>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/VisualRandomAccessEntry", DoNotGenerateAcw=true)]
	public class VisualRandomAccessEntry : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry {


		/// <summary>
		/// Caches the getNumLeadingSamples callback delegate; null until its handler first runs.
		/// </summary>
		private static  global::System.Delegate cb_getNumLeadingSamples;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the NumLeadingSamples getter's Register attribute. The null
		/// check is not locked, so racing first calls may each build a delegate, and the last
		/// assignment stays.
		/// </summary>
		static Delegate GetGetNumLeadingSamplesHandler ()
		{
			if (cb_getNumLeadingSamples == null)
				cb_getNumLeadingSamples = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetNumLeadingSamples);
			return cb_getNumLeadingSamples;
		}

		/// <summary>
		/// Java's call to getNumLeadingSamples comes here. The wrapper is found without taking
		/// ownership of the this reference, and the value is read through the managed property. The
		/// short is returned unchanged because Java short and C# short are both signed 16-bit.
		/// </summary>
		static short n_GetNumLeadingSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.VisualRandomAccessEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.VisualRandomAccessEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NumLeadingSamples;
		}
#pragma warning restore 0169

		static  global::System.Delegate cb_setNumLeadingSamples_S;
#pragma warning disable 0169
		static Delegate GetSetNumLeadingSamples_SHandler ()
		{
			if (cb_setNumLeadingSamples_S == null)
				cb_setNumLeadingSamples_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SetNumLeadingSamples_S);
			return cb_setNumLeadingSamples_S;
		}

		/// <summary>
		/// Stores the incoming Java short through the managed setter. For example, -1 from Java
		/// arrives here as -1, with no widening or sign change.
		/// </summary>
		static void n_SetNumLeadingSamples_S (IntPtr jnienv, IntPtr native__this, short numLeadingSamples)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.VisualRandomAccessEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.VisualRandomAccessEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.NumLeadingSamples = numLeadingSamples;
		}
#pragma warning restore 0169

		static  global::System.Delegate cb_isNumLeadingSamplesKnown;
#pragma warning disable 0169
		/// <summary>
		/// Connector for isNumLeadingSamplesKnown, named in that getter's Register attribute. It
		/// builds the delegate once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetIsNumLeadingSamplesKnownHandler ()
		{
			if (cb_isNumLeadingSamplesKnown == null)
				cb_isNumLeadingSamplesKnown = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsNumLeadingSamplesKnown);
			return cb_isNumLeadingSamplesKnown;
		}

		/// <summary>
		/// Answers Java's isNumLeadingSamplesKnown from the managed property, so a subclass
		/// override decides the result.
		/// </summary>
		static bool n_IsNumLeadingSamplesKnown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.VisualRandomAccessEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.VisualRandomAccessEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NumLeadingSamplesKnown;
		}
#pragma warning restore 0169

		static  global::System.Delegate cb_setNumLeadingSamplesKnown_Z;
#pragma warning disable 0169
		static Delegate GetSetNumLeadingSamplesKnown_ZHandler ()
		{
			if (cb_setNumLeadingSamplesKnown_Z == null)
				cb_setNumLeadingSamplesKnown_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetNumLeadingSamplesKnown_Z);
			return cb_setNumLeadingSamplesKnown_Z;
		}

		/// <summary>
		/// Forwards the Java boolean to the managed setter for the known flag. The flag and the
		/// count are set by separate calls, and nothing here ties one to the other.
		/// </summary>
		static void n_SetNumLeadingSamplesKnown_Z (IntPtr jnienv, IntPtr native__this, bool numLeadingSamplesKnown)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.VisualRandomAccessEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.VisualRandomAccessEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.NumLeadingSamplesKnown = numLeadingSamplesKnown;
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
		/// Returns the managed Type as a new Java string local reference for the caller.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.VisualRandomAccessEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.VisualRandomAccessEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
		/// Calls the managed Get and gives Java a local reference to the result.
		/// </summary>
		static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.VisualRandomAccessEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.VisualRandomAccessEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
		/// Wraps the incoming buffer with DoNotTransfer and forwards it to the managed Parse; a
		/// Java null stays null.
		/// </summary>
		static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.VisualRandomAccessEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.VisualRandomAccessEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.Parse (byteBuffer);
		}
#pragma warning restore 0169
		/// <summary>
		/// Hides GroupEntry's class_ref and returns this class's Java class handle instead.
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
		/// This table is shared by every instance and keyed by the JNI class name. It resolves and
		/// caches method IDs from the __id strings, so each Java method is looked up once per type.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/VisualRandomAccessEntry", typeof (global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.VisualRandomAccessEntry));

		/// <summary>
		/// Wraps an already existing Java object; transfer decides whether the reference passed in
		/// now belongs to this wrapper.
		/// </summary>
		protected VisualRandomAccessEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe VisualRandomAccessEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached, because creating another would
			// leave a second Java object unattached.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				// Creating by runtime type lets a managed subclass instantiate its own Java class.
				// The handle is set before FinishCreateInstance runs the Java constructor, so
				// callbacks during construction find this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <java-name>
		/// getNumLeadingSamples
		/// </java-name>
		public virtual unsafe short NumLeadingSamples {
			[global::Android.Runtime.Register ("getNumLeadingSamples", "()S", "GetGetNumLeadingSamplesHandler")]
			get
			{
				// ()S is the JNI signature for no arguments and a short result.
				const string __id = "getNumLeadingSamples.()S";
				try {
					// InvokeVirtualInt16Method maps directly to a 16-bit result, so a Java value
					// of 32767 comes back as 32767 and -32768 as -32768.
					var __rm = _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setNumLeadingSamples", "(S)V", "GetSetNumLeadingSamples_SHandler")]
			set
			{
				const string __id = "setNumLeadingSamples.(S)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value goes into a one-slot stack buffer as a 16-bit JNI argument.
					// Callers holding a larger int must cast it to short first, and the cast can
					// wrap it: 40000 becomes -25536.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <java-name>
		/// isNumLeadingSamplesKnown
		/// </java-name>
		public virtual unsafe bool NumLeadingSamplesKnown {
			[global::Android.Runtime.Register ("isNumLeadingSamplesKnown", "()Z", "GetIsNumLeadingSamplesKnownHandler")]
			get
			{
				// ()Z means no arguments and a boolean result, called virtually so that a Java
				// subclass override answers.
				const string __id = "isNumLeadingSamplesKnown.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setNumLeadingSamplesKnown", "(Z)V", "GetSetNumLeadingSamplesKnown_ZHandler")]
			set
			{
				const string __id = "setNumLeadingSamplesKnown.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the flag as the single boolean argument, from a stack buffer, so the
					// managed heap is not touched.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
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
					// Copies the Java string and frees its local reference; the null-forgiving
					// operator does not stop a Java null from passing through.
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
				// The wrapper takes over the local reference, and a null from Java produces a null
				// result.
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
				// A null buffer becomes a zero handle, so Java's parse receives null.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the buffer wrapper alive until the call returns, so its handle is not
				// released during the Java parse.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

	}
}
