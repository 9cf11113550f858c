/*
 * Wraps a Java box class whose parsing, content size and content writing are done in Java, and
 * which also has nine int values exposed as get/set pairs. Managed calls go out through the static
 * member table, which finds each Java method by its name and JNI signature string. When Java calls
 * one of these methods on an object whose peer is a managed subclass, the call comes back through
 * a static n_ callback. Each callback comes from a lazily cached delegate, looks up the managed
 * peer and calls the matching virtual member, so a managed override runs. The no-argument
 * constructor creates the Java object only if no handle is attached yet.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Apple
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/GenericMediaHeaderTextAtom", DoNotGenerateAcw=true)]
	public class GenericMediaHeaderTextAtom : global::Com.Googlecode.Mp4parser.AbstractBox {
		/// <summary>
		/// Holds the JNI class reference and caches the method IDs looked up by the signature
		/// strings below; all instances share it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/GenericMediaHeaderTextAtom", typeof (GenericMediaHeaderTextAtom));

		/// <summary>
		/// Handle of this Java class; new hides the one inherited from AbstractBox so callers
		/// reaching this type get this class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Exposes this type's member table to runtime code that works through the virtual
		/// JniPeerMembers property.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark this binding type. When an instance's runtime type
		/// differs, as with a managed subclass, the runtime can call the Java implementation
		/// non-virtually instead of looping back into the managed override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java object; transfer decides whether the wrapper takes
		/// over the passed reference or leaves it with the caller.
		/// </summary>
		protected GenericMediaHeaderTextAtom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/constructor[@name='GenericMediaHeaderTextAtom' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe GenericMediaHeaderTextAtom () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already attached, as when the Java side built the
			// object first and the runtime is only attaching this managed peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() means a managed subclass is created as its own Java peer
				// class, not as the base class, using the "()V" constructor signature.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// Takes ownership of the local reference from the create call so the wrapper
				// controls that reference's lifetime.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes construction with the same "()V" signature; it must follow SetHandle,
				// because the peer has to be bound before the Java constructor completes.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the delegate that lets Java reach n_GetContentSize; it stays null until the
		/// handler is first requested.
		/// </summary>
		static Delegate? cb_getContentSize;

#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on ContentSize names this handler; after the first call it
		/// returns the same cached delegate every time.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			// CreateDelegate wraps n_GetContentSize so a managed exception is caught and passed
			// back to Java instead of unwinding across the JNI boundary.
			if (cb_getContentSize is null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// jnienv is the JNI environment of the calling thread; native__this is the Java object
		/// whose managed peer is wanted.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference owned by the JNI call; the
			// null-forgiving operator assumes the calling object always has a peer.
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual property so a subclass override runs; the base getter
			// would call Java's getContentSize.
			return __this.ContentSize;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			// Ties the Java getter getContentSize, signature ()J (no arguments, returns long), to
			// the handler that supplies its callback.
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					// Calls Java by name and signature; the 64-bit result is returned as is, with
					// no narrowing.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getter delegate for getUnknown_1, filled on the first request like the other cb_
		/// fields.
		/// </summary>
		static Delegate? cb_getUnknown_1;
#pragma warning disable 0169
		static Delegate GetGetUnknown_1Handler ()
		{
			// The (_JniMarshal_PP_I) cast has to match n_GetUnknown_1, which takes the environment
			// and the object and returns an int.
			if (cb_getUnknown_1 is null)
				cb_getUnknown_1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnknown_1);
			return cb_getUnknown_1;
		}

		/// <summary>
		/// Gives Java the managed peer's Unknown_1, so a managed getter override decides the value.
		/// </summary>
		static int n_GetUnknown_1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Unknown_1;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached setter delegate for setUnknown_1, signature (I)V.
		/// </summary>
		static Delegate? cb_setUnknown_1_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_1_IHandler ()
		{
			// The (_JniMarshal_PPI_V) cast has to match n_SetUnknown_1_I, which takes the
			// environment, the object and one int and returns nothing.
			if (cb_setUnknown_1_I is null)
				cb_setUnknown_1_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUnknown_1_I);
			return cb_setUnknown_1_I;
		}

		/// <summary>
		/// Stores the int from Java through the managed setter, so a subclass override sees every
		/// write made from Java.
		/// </summary>
		static void n_SetUnknown_1_I (IntPtr jnienv, IntPtr native__this, int unknown_1)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Unknown_1 = unknown_1;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='getUnknown_1' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='setUnknown_1' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int Unknown_1 {
			// The getter maps to Java getUnknown_1, signature ()I; the handler named here supplies
			// the callback for overrides.
			[Register ("getUnknown_1", "()I", "GetGetUnknown_1Handler")]
			get {
				try {
					// A getter takes no arguments, so null is passed where the argument array
					// would go.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getUnknown_1.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// The setter maps to setUnknown_1, signature (I)V; its callback delegate is the one
			// cached in cb_setUnknown_1_I.
			[Register ("setUnknown_1", "(I)V", "GetSetUnknown_1_IHandler")]
			set {
				try {
					// One stack slot holds the single int argument; it only has to live until the
					// call returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The value goes to Java as is; nothing here checks its range, so any int,
					// including negatives, is passed on.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setUnknown_1.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Unknown_2 repeats the Unknown_1 pattern: a cached getter delegate, a cached setter
		/// delegate, and a property whose accessors call Java by signature.
		/// </summary>
		static Delegate? cb_getUnknown_2;
#pragma warning disable 0169
		static Delegate GetGetUnknown_2Handler ()
		{
			if (cb_getUnknown_2 is null)
				cb_getUnknown_2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnknown_2);
			return cb_getUnknown_2;
		}

		static int n_GetUnknown_2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The int read from the peer goes back to Java unchanged.
			return __this.Unknown_2;
		}
#pragma warning restore 0169

		static Delegate? cb_setUnknown_2_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_2_IHandler ()
		{
			if (cb_setUnknown_2_I is null)
				cb_setUnknown_2_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUnknown_2_I);
			return cb_setUnknown_2_I;
		}

		static void n_SetUnknown_2_I (IntPtr jnienv, IntPtr native__this, int unknown_2)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigns through the property, so a managed override of the setter also handles
			// writes made from Java.
			__this.Unknown_2 = unknown_2;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='getUnknown_2' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='setUnknown_2' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int Unknown_2 {
			[Register ("getUnknown_2", "()I", "GetGetUnknown_2Handler")]
			get {
				try {
					// Each read asks Java again; nothing is cached on the managed side, so the
					// result is the Java object's current value.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getUnknown_2.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setUnknown_2", "(I)V", "GetSetUnknown_2_IHandler")]
			set {
				try {
					// The argument array is built fresh for each call; JniArgumentValue(value)
					// holds the int as a JNI jint.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setUnknown_2.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter delegate cache for getUnknown_3; it is static, so one delegate serves every
		/// instance.
		/// </summary>
		static Delegate? cb_getUnknown_3;
#pragma warning disable 0169
		static Delegate GetGetUnknown_3Handler ()
		{
			if (cb_getUnknown_3 is null)
				cb_getUnknown_3 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnknown_3);
			return cb_getUnknown_3;
		}

		/// <summary>
		/// A static method can be bound to a JNI native method, which is why it takes the raw
		/// handles and looks up the instance itself.
		/// </summary>
		static int n_GetUnknown_3 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Unknown_3;
		}
#pragma warning restore 0169

		static Delegate? cb_setUnknown_3_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_3_IHandler ()
		{
			if (cb_setUnknown_3_I is null)
				cb_setUnknown_3_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUnknown_3_I);
			return cb_setUnknown_3_I;
		}

		/// <summary>
		/// The parameter name follows the Java setter's argument; only its int type has to match
		/// the (I)V signature.
		/// </summary>
		static void n_SetUnknown_3_I (IntPtr jnienv, IntPtr native__this, int unknown_3)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Unknown_3 = unknown_3;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='getUnknown_3' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='setUnknown_3' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int Unknown_3 {
			[Register ("getUnknown_3", "()I", "GetGetUnknown_3Handler")]
			get {
				try {
					// The method name and signature string must match the Java declaration
					// exactly, or the lookup in the member table fails.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getUnknown_3.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setUnknown_3", "(I)V", "GetSetUnknown_3_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The setter returns nothing, so the void invocation is used.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setUnknown_3.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter delegate cache for getUnknown_4, paired with cb_setUnknown_4_I for the setter.
		/// </summary>
		static Delegate? cb_getUnknown_4;
#pragma warning disable 0169
		static Delegate GetGetUnknown_4Handler ()
		{
			if (cb_getUnknown_4 is null)
				cb_getUnknown_4 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnknown_4);
			return cb_getUnknown_4;
		}

		static int n_GetUnknown_4 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the peer's property rather than a field, so a value computed by an override
			// reaches Java.
			return __this.Unknown_4;
		}
#pragma warning restore 0169

		static Delegate? cb_setUnknown_4_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_4_IHandler ()
		{
			if (cb_setUnknown_4_I is null)
				cb_setUnknown_4_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUnknown_4_I);
			return cb_setUnknown_4_I;
		}

		static void n_SetUnknown_4_I (IntPtr jnienv, IntPtr native__this, int unknown_4)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Writes from Java land on the managed property before any Java state changes, unless
			// the override calls the base setter.
			__this.Unknown_4 = unknown_4;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='getUnknown_4' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='setUnknown_4' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int Unknown_4 {
			[Register ("getUnknown_4", "()I", "GetGetUnknown_4Handler")]
			get {
				try {
					// For a plain instance of this class the call is dispatched virtually on the
					// Java side.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getUnknown_4.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setUnknown_4", "(I)V", "GetSetUnknown_4_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The one-element argument array matches the one parameter in the (I)V
					// signature.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setUnknown_4.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter delegate cache for getUnknown_5; the names of the cb_ fields and handlers follow
		/// the Java method names.
		/// </summary>
		static Delegate? cb_getUnknown_5;
#pragma warning disable 0169
		static Delegate GetGetUnknown_5Handler ()
		{
			if (cb_getUnknown_5 is null)
				cb_getUnknown_5 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnknown_5);
			return cb_getUnknown_5;
		}

		static int n_GetUnknown_5 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the peer's Unknown_5; any exception from an override is caught by the
			// CreateDelegate wrapper.
			return __this.Unknown_5;
		}
#pragma warning restore 0169

		static Delegate? cb_setUnknown_5_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_5_IHandler ()
		{
			if (cb_setUnknown_5_I is null)
				cb_setUnknown_5_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUnknown_5_I);
			return cb_setUnknown_5_I;
		}

		static void n_SetUnknown_5_I (IntPtr jnienv, IntPtr native__this, int unknown_5)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The value received from Java is passed on to the setter as is.
			__this.Unknown_5 = unknown_5;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='getUnknown_5' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='setUnknown_5' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int Unknown_5 {
			[Register ("getUnknown_5", "()I", "GetGetUnknown_5Handler")]
			get {
				try {
					// Java's getUnknown_5 returns an int, read with the 32-bit call.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getUnknown_5.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setUnknown_5", "(I)V", "GetSetUnknown_5_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Java's setUnknown_5 receives the value; whatever it stores is what a later
					// get returns.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setUnknown_5.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter delegate cache for getUnknown_6.
		/// </summary>
		static Delegate? cb_getUnknown_6;
#pragma warning disable 0169
		static Delegate GetGetUnknown_6Handler ()
		{
			if (cb_getUnknown_6 is null)
				cb_getUnknown_6 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnknown_6);
			return cb_getUnknown_6;
		}

		static int n_GetUnknown_6 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The instance found for native__this is the peer bound to that Java object, not a new
			// wrapper.
			return __this.Unknown_6;
		}
#pragma warning restore 0169

		static Delegate? cb_setUnknown_6_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_6_IHandler ()
		{
			if (cb_setUnknown_6_I is null)
				cb_setUnknown_6_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUnknown_6_I);
			return cb_setUnknown_6_I;
		}

		static void n_SetUnknown_6_I (IntPtr jnienv, IntPtr native__this, int unknown_6)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Stores into the managed peer's property on behalf of the Java caller.
			__this.Unknown_6 = unknown_6;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='getUnknown_6' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='setUnknown_6' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int Unknown_6 {
			[Register ("getUnknown_6", "()I", "GetGetUnknown_6Handler")]
			get {
				try {
					// No null case arises here, because the int result is a value type.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getUnknown_6.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setUnknown_6", "(I)V", "GetSetUnknown_6_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// A negative or zero value is passed to Java unchanged.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setUnknown_6.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter delegate cache for getUnknown_7.
		/// </summary>
		static Delegate? cb_getUnknown_7;
#pragma warning disable 0169
		static Delegate GetGetUnknown_7Handler ()
		{
			if (cb_getUnknown_7 is null)
				cb_getUnknown_7 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnknown_7);
			return cb_getUnknown_7;
		}

		static int n_GetUnknown_7 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed Unknown_7 to the Java caller.
			return __this.Unknown_7;
		}
#pragma warning restore 0169

		static Delegate? cb_setUnknown_7_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_7_IHandler ()
		{
			if (cb_setUnknown_7_I is null)
				cb_setUnknown_7_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUnknown_7_I);
			return cb_setUnknown_7_I;
		}

		static void n_SetUnknown_7_I (IntPtr jnienv, IntPtr native__this, int unknown_7)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Sets Unknown_7 through the managed property.
			__this.Unknown_7 = unknown_7;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='getUnknown_7' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='setUnknown_7' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int Unknown_7 {
			[Register ("getUnknown_7", "()I", "GetGetUnknown_7Handler")]
			get {
				try {
					// Reads getUnknown_7 with signature ()I.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getUnknown_7.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setUnknown_7", "(I)V", "GetSetUnknown_7_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Writes setUnknown_7 with signature (I)V.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setUnknown_7.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter delegate cache for getUnknown_8.
		/// </summary>
		static Delegate? cb_getUnknown_8;
#pragma warning disable 0169
		static Delegate GetGetUnknown_8Handler ()
		{
			if (cb_getUnknown_8 is null)
				cb_getUnknown_8 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnknown_8);
			return cb_getUnknown_8;
		}

		static int n_GetUnknown_8 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed Unknown_8 to Java.
			return __this.Unknown_8;
		}
#pragma warning restore 0169

		static Delegate? cb_setUnknown_8_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_8_IHandler ()
		{
			if (cb_setUnknown_8_I is null)
				cb_setUnknown_8_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUnknown_8_I);
			return cb_setUnknown_8_I;
		}

		static void n_SetUnknown_8_I (IntPtr jnienv, IntPtr native__this, int unknown_8)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Sets Unknown_8 through the managed property.
			__this.Unknown_8 = unknown_8;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='getUnknown_8' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='setUnknown_8' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int Unknown_8 {
			[Register ("getUnknown_8", "()I", "GetGetUnknown_8Handler")]
			get {
				try {
					// Reads getUnknown_8 with signature ()I.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getUnknown_8.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setUnknown_8", "(I)V", "GetSetUnknown_8_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Writes setUnknown_8 with signature (I)V.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setUnknown_8.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter delegate cache for getUnknown_9, the last of the nine int pairs.
		/// </summary>
		static Delegate? cb_getUnknown_9;
#pragma warning disable 0169
		static Delegate GetGetUnknown_9Handler ()
		{
			if (cb_getUnknown_9 is null)
				cb_getUnknown_9 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetUnknown_9);
			return cb_getUnknown_9;
		}

		static int n_GetUnknown_9 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed Unknown_9 to Java.
			return __this.Unknown_9;
		}
#pragma warning restore 0169

		static Delegate? cb_setUnknown_9_I;
#pragma warning disable 0169
		static Delegate GetSetUnknown_9_IHandler ()
		{
			if (cb_setUnknown_9_I is null)
				cb_setUnknown_9_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetUnknown_9_I);
			return cb_setUnknown_9_I;
		}

		static void n_SetUnknown_9_I (IntPtr jnienv, IntPtr native__this, int unknown_9)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Sets Unknown_9 through the managed property.
			__this.Unknown_9 = unknown_9;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='getUnknown_9' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='setUnknown_9' and count(parameter)=1 and parameter[1][@type='int']]"
		public virtual unsafe int Unknown_9 {
			[Register ("getUnknown_9", "()I", "GetGetUnknown_9Handler")]
			get {
				try {
					// Reads getUnknown_9 with signature ()I.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getUnknown_9.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setUnknown_9", "(I)V", "GetSetUnknown_9_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Writes setUnknown_9 with signature (I)V.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setUnknown_9.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for Java's _parseDetails callback, which takes a ByteBuffer and returns
		/// nothing.
		/// </summary>
		static Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ is null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// native_content is the JNI reference to the buffer and may be zero.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetObject returns null for a zero handle, and the null-forgiving operator below only
			// silences the compiler, so a null buffer reaches _parseDetails as null.
			global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a managed override of _parseDetails gets the buffer.
			__this._parseDetails (content!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer becomes a null JNI reference (IntPtr.Zero); otherwise the
				// wrapper's existing handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((object?) content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				// Dispatch is by signature string, so changing the Java method's name or parameter
				// type also means changing this string.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the buffer wrapper reachable until the JNI call returns, so the garbage
				// collector cannot finalize it and release its handle while Java is still using
				// it.
				global::System.GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Delegate cache for Java's getContent callback, which also takes one ByteBuffer and
		/// returns nothing.
		/// </summary>
		static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ is null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// native_byteBuffer is the buffer Java passes to getContent; a zero handle means no
		/// buffer.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.GenericMediaHeaderTextAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// As in the parse callback, a zero handle gives a null wrapper, and that null is
			// passed on to GetContent.
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual GetContent so a managed override fills the buffer.
			__this.GetContent (byteBuffer!);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='GenericMediaHeaderTextAtom']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null-to-zero mapping as in _parseDetails; the buffer handle is borrowed,
				// not duplicated.
				__args [0] = new JniArgumentValue ((object?) byteBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				// Java's getContent is given the buffer; any change it makes to the buffer happens
				// on the Java object behind this wrapper.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Holds the wrapper alive until Java is done with the buffer, even when the caller
				// keeps no other reference to it.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

	}
}
