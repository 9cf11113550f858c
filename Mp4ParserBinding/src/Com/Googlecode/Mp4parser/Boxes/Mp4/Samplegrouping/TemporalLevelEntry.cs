/*
 * Wraps the Java class registered under this path so .NET code can read and set its boolean flag,
 * read its type string, pass it a ByteBuffer to parse and get a buffer back. Each managed member
 * calls the Java method named in its Register attribute through the shared _members table. Each
 * static n_ method carries a call made from Java back to the matching managed member, so a managed
 * subclass's override is used. The Get*Handler methods build those callback delegates on first use
 * and keep them in the cb_ fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping {
	/// <java-name>
	/// com/googlecode/mp4parser/boxes/mp4/samplegrouping/TemporalLevelEntry
	/// </java-name>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/TemporalLevelEntry", DoNotGenerateAcw=true)]
	public class TemporalLevelEntry : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry {


		/// <summary>
		/// Holds the callback delegate for isLevelIndependentlyDecodable; it stays null until the
		/// handler below first runs, and later calls reuse it.
		/// </summary>
		private static  global::System.Delegate cb_isLevelIndependentlyDecodable;
#pragma warning disable 0169
		/// <summary>
		/// The getter's Register attribute names this method as its connector, so the runtime calls
		/// it when it binds native methods for a managed subclass. The null check is not locked, so
		/// concurrent first calls may each create a delegate, and the field keeps the last one.
		/// </summary>
		static Delegate GetIsLevelIndependentlyDecodableHandler ()
		{
			if (cb_isLevelIndependentlyDecodable == null)
				cb_isLevelIndependentlyDecodable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsLevelIndependentlyDecodable);
			return cb_isLevelIndependentlyDecodable;
		}

		/// <summary>
		/// Java calls land here. The managed wrapper for the Java this reference is looked up with
		/// DoNotTransfer because the JNI frame still owns that local reference. The property is
		/// then read through the managed member, which may be an override.
		/// </summary>
		static bool n_IsLevelIndependentlyDecodable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.TemporalLevelEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.TemporalLevelEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LevelIndependentlyDecodable;
		}
#pragma warning restore 0169

		static  global::System.Delegate cb_setLevelIndependentlyDecodable_Z;
#pragma warning disable 0169
		static Delegate GetSetLevelIndependentlyDecodable_ZHandler ()
		{
			if (cb_setLevelIndependentlyDecodable_Z == null)
				cb_setLevelIndependentlyDecodable_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetLevelIndependentlyDecodable_Z);
			return cb_setLevelIndependentlyDecodable_Z;
		}

		/// <summary>
		/// The setter counterpart: the Java boolean arrives as a bool and is stored through the
		/// managed property, so an override in a subclass sees the value.
		/// </summary>
		static void n_SetLevelIndependentlyDecodable_Z (IntPtr jnienv, IntPtr native__this, bool levelIndependentlyDecodable)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.TemporalLevelEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.TemporalLevelEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LevelIndependentlyDecodable = levelIndependentlyDecodable;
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
		/// Turns the managed string into a new Java string local reference, which becomes the
		/// return value seen by the Java caller.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.TemporalLevelEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.TemporalLevelEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
		/// Hands Java its own local reference to the buffer returned by the managed Get, separate
		/// from the reference the wrapper holds.
		/// </summary>
		static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.TemporalLevelEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.TemporalLevelEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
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
		/// The buffer handle is wrapped without taking ownership; a Java null gives a null wrapper,
		/// which is passed on to Parse unchanged.
		/// </summary>
		static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.TemporalLevelEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.TemporalLevelEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.Parse (byteBuffer);
		}
#pragma warning restore 0169
		/// <summary>
		/// Hides the inherited class_ref, so code in this assembly gets this type's Java class
		/// handle rather than the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this type's own table, so the base plumbing resolves method IDs against this
			// Java class and not against GroupEntry.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports this class as the boundary that the runtime compares the object's actual
			// type against when it dispatches calls.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// There is one table per type, shared by all instances and keyed by the JNI class name. It
		/// finds the Java class and caches the method IDs looked up through the __id strings below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/TemporalLevelEntry", typeof (global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.TemporalLevelEntry));

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether this wrapper takes over
		/// the given reference or leaves it with the caller.
		/// </summary>
		protected TemporalLevelEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TemporalLevelEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java instance is already attached, this object is being made as its peer, and
			// creating a second Java object would leave one unattached.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				// Passing the runtime type lets a managed subclass create its own Java class
				// instead of this one. SetHandle takes over the local reference before
				// FinishCreateInstance, so the peer already holds the handle when the Java
				// constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <java-name>
		/// isLevelIndependentlyDecodable
		/// </java-name>
		public virtual unsafe bool LevelIndependentlyDecodable {
			[global::Android.Runtime.Register ("isLevelIndependentlyDecodable", "()Z", "GetIsLevelIndependentlyDecodableHandler")]
			get
			{
				// The id is the method name plus its JNI signature: ()Z means no arguments and a
				// boolean result.
				const string __id = "isLevelIndependentlyDecodable.()Z";
				try {
					// A Java subclass's override answers this call. When a managed subclass calls
					// it as base, the runtime issues the call as nonvirtual, so the call does not
					// loop back into the override.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[global::Android.Runtime.Register ("setLevelIndependentlyDecodable", "(Z)V", "GetSetLevelIndependentlyDecodable_ZHandler")]
			set
			{
				const string __id = "setLevelIndependentlyDecodable.(Z)V";
				try {
					// The single argument lives in a stack buffer, so the call puts no array on
					// the managed heap.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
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
					// GetString copies the Java string and releases the local reference. The
					// null-forgiving operator only quiets the compiler and does not stop a Java
					// null from coming through.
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
				// TransferLocalRef gives the returned wrapper ownership of the local reference; a
				// Java null becomes a null result.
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
				// A null buffer is sent as a zero handle, which the Java method receives as null.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed wrapper reachable until the Java call returns, so its handle
				// is not released while Java is still using the buffer.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

	}
}
