/*
 * Exposes a Java object as a managed class: each property and method packs its arguments, invokes
 * the same-named Java method through the shared _members peer table, and converts the JNI result
 * back into a C# value or wrapper. Calls from Java take the reverse path through the static
 * handler methods, which the runtime finds by the names in the Register attributes. Each handler
 * lazily builds a delegate to an n_ method, which finds the managed peer for a Java reference and
 * calls the virtual C# member, so an override in a C# subclass answers calls made from Java.
 * Instances come from the public constructor, which creates a new Java object, or from the
 * protected handle constructor, which wraps an existing one.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RollRecoveryEntry']"
	[global::Android.Runtime.Register("com/googlecode/mp4parser/boxes/mp4/samplegrouping/RollRecoveryEntry", DoNotGenerateAcw=true)]
	public partial class RollRecoveryEntry : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry
	{
		/// <summary>The value of RollDistance in the Java class.</summary>

		public virtual unsafe short RollDistance
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RollRecoveryEntry']/method[@name='getRollDistance' and count(parameter)=0]"
			[Register ("getRollDistance", "()S", "GetGetRollDistanceHandler")]
			get {
				// The id joins the Java method name to its JNI signature: "()S" means no
				// parameters and a short result. _members uses the id as the key to look up and
				// cache the Java method.
				const string __id = "getRollDistance.()S";
				try {
					// A virtual invocation runs the most-derived Java implementation of
					// getRollDistance on this object, and the jshort result is returned as a C#
					// short.
					var __rm = _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RollRecoveryEntry']/method[@name='setRollDistance' and count(parameter)=1 and parameter[1][@type='short']]"
			[Register ("setRollDistance", "(S)V", "GetSetRollDistance_SHandler")]
			set {
				const string __id = "setRollDistance.(S)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Fills the single argument slot with the short, matching the "(S)V"
					// signature; the stack buffer lives only for the duration of this call.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Only a getter is bound, so C# code can read the Java type string but cannot set it
		/// through this property.
		/// </summary>
		public override unsafe string Type {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RollRecoveryEntry']/method[@name='getType' and count(parameter)=0]"
			[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetString release the local reference once the Java
					// string is copied, so repeated reads do not pile up local references.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RollRecoveryEntry']/method[@name='get' and count(parameter)=0]"
		[Register ("get", "()Ljava/nio/ByteBuffer;", "GetGetHandler")]
		public unsafe override global::Java.Nio.ByteBuffer? Get ()
		{
			const string __id = "get.()Ljava/nio/ByteBuffer;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject gives a managed ByteBuffer wrapper for the returned handle, or null
				// for a zero handle; with TransferLocalRef the wrapper takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RollRecoveryEntry']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
		public unsafe override void Parse (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			const string __id = "parse.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is passed as a zero handle, which Java receives as null; otherwise
				// the wrapper's own JNI handle is passed, so Java parses the same buffer object,
				// not a copy.
				__args [0] = new JniArgumentValue (byteBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed buffer wrapper reachable until the Java call has returned, so
				// it cannot be finalized while Java still uses the handle passed above.
				GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// Holds the handler delegate: null until GetGetRollDistanceHandler first runs, then reused
		/// on every later request.
		/// </summary>
		static Delegate? cb_getRollDistance;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute; the runtime calls it when it binds the Java
		/// method to a managed override, and it returns a wrapped delegate to n_GetRollDistance.
		/// </summary>
		static Delegate GetGetRollDistanceHandler ()
		{
			if (cb_getRollDistance == null)
				cb_getRollDistance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetRollDistance);
			return cb_getRollDistance;
		}

		/// <summary>
		/// Entry point for calls from Java: it receives the JNI environment and the Java this
		/// reference, resolves the managed peer and reads the virtual property, so a C# override of
		/// RollDistance supplies the value Java gets.
		/// </summary>
		static short n_GetRollDistance (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the calling Java frame, and the
			// wrapper must not delete it.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RollRecoveryEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RollDistance;
		}
#pragma warning restore 0169

		static Delegate? cb_setRollDistance_S;
#pragma warning disable 0169
		static Delegate GetSetRollDistance_SHandler ()
		{
			if (cb_setRollDistance_S == null)
				cb_setRollDistance_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SetRollDistance_S);
			return cb_setRollDistance_S;
		}

		/// <summary>
		/// Write path from Java: the short arrives as is and goes through the virtual setter, so a
		/// C# override sees every assignment made from Java.
		/// </summary>
		static void n_SetRollDistance_S (IntPtr jnienv, IntPtr native__this, short rollDistance)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RollRecoveryEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RollDistance = rollDistance;
		}
#pragma warning restore 0169

		static Delegate? cb_getType;
#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RollRecoveryEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Turns the managed string into a new Java string local reference, which becomes the
			// Java method's return value.
			return JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		static Delegate? cb_get;
#pragma warning disable 0169
		static Delegate GetGetHandler ()
		{
			if (cb_get == null)
				cb_get = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get);
			return cb_get;
		}

		static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RollRecoveryEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a local reference to the buffer that Get returns, so a C# override of Get
			// controls what Java receives.
			return JNIEnv.ToLocalJniHandle (__this.Get ());
		}
#pragma warning restore 0169

		static Delegate? cb_parse_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parse_Ljava_nio_ByteBuffer_ == null)
				cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Parse_Ljava_nio_ByteBuffer_);
			return cb_parse_Ljava_nio_ByteBuffer_;
		}

		static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RollRecoveryEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming buffer is wrapped without taking ownership, so Java's reference to it
			// is left alone after Parse returns.
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			__this.Parse (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RollRecoveryEntry']/constructor[@name='RollRecoveryEntry' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe RollRecoveryEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this object is already bound to a Java instance, for example
			// one that Java created and the runtime is now giving a managed peer, so no second
			// Java object is made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// Passing the runtime type instead of RollRecoveryEntry lets a C# subclass
				// allocate its own matching Java class rather than the base one.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// Binds this wrapper to the new Java object; the handle has to be set before
				// FinishCreateInstance so that the constructor call targets it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the allocated object, which completes
				// creation.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// JNI class reference for the bound Java class; new hides the base class's member of the
		/// same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class the per-type peer table it uses for member lookups on this type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA1416:", Justification = "Type is marked as unsupported on some platforms", Scope = "type")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA1422:", Justification = "Type is marked as unsupported on some platforms", Scope = "type")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "MCW classes are preserved via the preserve_list.xml file")]
			get { return _members; }
		}

		/// <summary>
		/// Java class handle that goes with ThresholdType; the base class uses the pair to tell
		/// whether the object's runtime type is this binding or a subclass of it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA1416:", Justification = "Type is marked as unsupported on some platforms", Scope = "type")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA1422:", Justification = "Type is marked as unsupported on some platforms", Scope = "type")]
		protected override IntPtr ThresholdClass {
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2072", Justification = "It is not possible to recreate the generic parameter statically, but we make the base type preserve all of the members")]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed side of the threshold pair: the type that was registered with _members.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA1416:", Justification = "Type is marked as unsupported on some platforms", Scope = "type")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Usage", "CA1422:", Justification = "Type is marked as unsupported on some platforms", Scope = "type")]
		protected override Type ThresholdType {
			[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2073", Justification = "It is not possible to recreate the generic parameter statically, but we make the base type preserve all of the members")]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One peer table shared by all instances: it ties the Java class name to this managed type
		/// and caches method ids under the __id strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/RollRecoveryEntry", typeof (RollRecoveryEntry));

		/// <summary>
		/// Used when the runtime wraps an existing Java object; transfer says whether the wrapper
		/// takes over that reference or leaves it with the caller.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute ("Trimming", "IL2072:Target parameter argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The return value of the source method does not have matching annotations.", Justification = "Trimming doesn't currently support trimming native constructors, see https://github.com/xamarin/xamarin-android/issues/6570")]
		protected RollRecoveryEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
