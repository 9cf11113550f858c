/*
 * Wraps a Java sample-group entry object and its nested Entry type so .NET code can read and write
 * its fields, get a ByteBuffer from it with Get and hand it a buffer with Parse; each property
 * accessor, method and constructor crosses JNI into the Java implementation. Outgoing calls go
 * through the shared static _members table, which resolves a "name.signature" id to a Java method
 * and invokes it on this object's handle. The reverse path runs through the static n_ callbacks:
 * Java calls them, they find the managed peer and call the virtual C# member, so a managed
 * subclass's override can answer Java. Each callback is wrapped in a delegate by a handler getter
 * named in the member's Register attribute and cached in a static field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RateShareEntry']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/RateShareEntry", DoNotGenerateAcw=true)]
	public class RateShareEntry : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry {
		/// <summary>
		/// Handle of the Java class itself, read from _members; it is the same value ThresholdClass
		/// returns and is not tied to any instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's own member table makes binding code in the base class resolve
			// method ids against RateShareEntry rather than against GroupEntry.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:RequiresUnreferencedCode mismatch", Justification = "<Pending>")]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType both come from _members, so the Java class and the
			// managed type reported to the Java.Lang.Object base always match the pair registered
			// there.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:RequiresUnreferencedCode mismatch", Justification = "<Pending>")]
		protected override global::System.Type ThresholdType {
			// The managed type registered with _members, which is typeof(RateShareEntry) even when
			// the instance is a subclass.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// One table shared by every instance and by the static callbacks; built from the JNI class
		/// name and the managed type, it resolves the "name.signature" strings used below into Java
		/// method ids for this class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/RateShareEntry", typeof (global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry));
		/// <summary>
		/// Wrapping constructor, used when a Java reference already exists and only a managed peer
		/// is needed; transfer says whether this wrapper takes over the given reference
		/// (TransferLocalRef) or leaves it to the caller (DoNotTransfer).
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]

		protected RateShareEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}



		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RateShareEntry']/constructor[@name='RateShareEntry' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern", Justification = "Constructor is preserved as native code can call newobj+stloc+ldloc")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe RateShareEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object existed before this body ran, as when
			// the runtime builds the managed peer for a Java-created instance; creating a second
			// Java object here would detach the peer from the original one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// GetType() is passed so that, for a managed subclass, the Java object is created
				// for the subclass rather than plain RateShareEntry; null arguments match the
				// no-argument "()V" signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// SetHandle takes over the local reference from StartCreateInstance; it must come
				// before FinishCreateInstance so the peer already holds its handle if Java
				// construction calls back into managed code.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction on the Java side with the same "()V" signature used to
				// start it; the two calls must agree on signature and arguments.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for n_GetDiscardPriority; null until the runtime first asks for the
		/// handler, then reused for every later request.
		/// </summary>
		static Delegate? cb_getDiscardPriority;
#pragma warning disable 0169
		static Delegate GetGetDiscardPriorityHandler ()
		{
			// Lazy creation: the delegate is built on first use, and the _JniMarshal_PP_S shape
			// (env, this) returning a jshort must match the "()S" signature.
			if (cb_getDiscardPriority == null)
				cb_getDiscardPriority = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetDiscardPriority);
			return cb_getDiscardPriority;
		}

		/// <summary>
		/// Java-to-managed entry for getDiscardPriority: native__this belongs to the JNI caller,
		/// hence DoNotTransfer; reading the virtual DiscardPriority lets a subclass override supply
		/// the value Java receives.
		/// </summary>
		static short n_GetDiscardPriority (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DiscardPriority;
		}
#pragma warning restore 0169

		static Delegate? cb_setDiscardPriority_S;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern for the setter; _JniMarshal_PPS_V is the shape (env, this, jshort)
		/// returning void, matching "(S)V".
		/// </summary>
		static Delegate GetSetDiscardPriority_SHandler ()
		{
			if (cb_setDiscardPriority_S == null)
				cb_setDiscardPriority_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SetDiscardPriority_S);
			return cb_setDiscardPriority_S;
		}

		/// <summary>
		/// The jshort arrives as a C# short unchanged, so the full -32768..32767 range passes
		/// through to the virtual setter with no check here.
		/// </summary>
		static void n_SetDiscardPriority_S (IntPtr jnienv, IntPtr native__this, short discardPriority)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DiscardPriority = discardPriority;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RateShareEntry']/method[@name='getDiscardPriority' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
		public virtual unsafe short DiscardPriority {
			// "()S" means no arguments and a Java short result, which maps to C# short; the third
			// Register argument names the handler getter above.
			[global::Android.Runtime.Register ("getDiscardPriority", "()S", "GetGetDiscardPriorityHandler")]
			get {
				const string __id = "getDiscardPriority.()S";

				try {
					// Calls getDiscardPriority on this object's handle with no argument slots; the
					// Java short comes back as a C# short with no conversion.
					var __rm = _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
			[global::Android.Runtime.Register ("setDiscardPriority", "(S)V", "GetSetDiscardPriority_SHandler")]
			set {
				// Id for a Java method taking one short and returning nothing; the "(S)V" part
				// must match the Java declaration exactly or the lookup fails.
				const string __id = "setDiscardPriority.(S)V";

				try {
					// One JNI argument slot on the stack: no heap allocation, and the slot lives
					// only until this accessor returns, which covers the synchronous call below.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The short overload stores value as a jshort, matching the S in the
					// signature; an int placed here would not match "(S)V".
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for n_GetEntries, the Java-to-managed path of getEntries.
		/// </summary>
		static Delegate? cb_getEntries;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_L is the shape (env, this) returning an object reference, matching
		/// "()Ljava/util/List;".
		/// </summary>
		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries == null)
				cb_getEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEntries);
			return cb_getEntries;
		}

		/// <summary>
		/// Reads the virtual Entries property and turns the managed list into a Java list local
		/// reference with ToLocalJniHandle; that reference is the value the Java caller receives.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry>.ToLocalJniHandle (__this.Entries);
		}
#pragma warning restore 0169

		static Delegate? cb_setEntries_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for setEntries, named by string in the Entries setter's Register attribute.
		/// </summary>
		static Delegate GetSetEntries_Ljava_util_List_Handler ()
		{
			if (cb_setEntries_Ljava_util_List_ == null)
				cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEntries_Ljava_util_List_);
			return cb_setEntries_Ljava_util_List_;
		}

		/// <summary>
		/// native_entries belongs to the Java caller, so FromJniHandle wraps it with DoNotTransfer
		/// and the wrapper does not release it; the resulting list goes to the virtual Entries
		/// setter.
		/// </summary>
		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entries)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var entries = JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry>.FromJniHandle (native_entries, JniHandleOwnership.DoNotTransfer)!;
			__this.Entries = entries;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RateShareEntry']/method[@name='getEntries' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry> Entries {
			// Java returns a java.util.List; it is exposed here as an IList of Entry peers.
			[global::Android.Runtime.Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				const string __id = "getEntries.()Ljava/util/List;";

				try {
					// InvokeVirtualObjectMethod returns a JniObjectReference holding a local
					// reference to the Java list.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// With TransferLocalRef the returned JavaList owns that local reference, so
					// nothing here deletes it; its elements are read from the Java list and come
					// back as Entry peers.
					return JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
			[global::Android.Runtime.Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				// Setter id: one java.util.List argument, void result.
				const string __id = "setEntries.(Ljava/util/List;)V";
				// Converted before the try so the finally can delete native_value on every path;
				// ToLocalJniHandle yields a Java list reference for value.
				IntPtr native_value = JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry>.ToLocalJniHandle (value);

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The argument slot carries the raw local reference, not the managed list, so
					// value must stay alive separately.
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Local references are a limited per-thread JNI resource; deleting
					// native_value in finally releases it whether or not the Java call throws.
					JNIEnv.DeleteLocalRef (native_value);
					// Keeps value reachable until the Java call has returned, so neither it nor
					// anything it wraps is collected while Java may still be reading it.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for n_GetMaximumBitrate.
		/// </summary>
		static Delegate? cb_getMaximumBitrate;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_I returns a jint, matching "()I".
		/// </summary>
		static Delegate GetGetMaximumBitrateHandler ()
		{
			if (cb_getMaximumBitrate == null)
				cb_getMaximumBitrate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaximumBitrate);
			return cb_getMaximumBitrate;
		}

		/// <summary>
		/// Java-to-managed entry for getMaximumBitrate; the virtual property is read so an override
		/// decides the 32-bit result.
		/// </summary>
		static int n_GetMaximumBitrate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MaximumBitrate;
		}
#pragma warning restore 0169

		static Delegate? cb_setMaximumBitrate_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler for setMaximumBitrate; _JniMarshal_PPI_V takes one jint and returns void.
		/// </summary>
		static Delegate GetSetMaximumBitrate_IHandler ()
		{
			if (cb_setMaximumBitrate_I == null)
				cb_setMaximumBitrate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaximumBitrate_I);
			return cb_setMaximumBitrate_I;
		}

		/// <summary>
		/// The jint is passed straight to the virtual setter with no range check, so negative
		/// values reach it too.
		/// </summary>
		static void n_SetMaximumBitrate_I (IntPtr jnienv, IntPtr native__this, int maximumBitrate)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MaximumBitrate = maximumBitrate;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RateShareEntry']/method[@name='getMaximumBitrate' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
		public virtual unsafe int MaximumBitrate {
			// "()I" is a Java int, 32-bit signed like C# int, so no widening or narrowing happens.
			[global::Android.Runtime.Register ("getMaximumBitrate", "()I", "GetGetMaximumBitrateHandler")]
			get {
				const string __id = "getMaximumBitrate.()I";

				try {
					// InvokeVirtualInt32Method returns the Java int directly as the property
					// value.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
			[global::Android.Runtime.Register ("setMaximumBitrate", "(I)V", "GetSetMaximumBitrate_IHandler")]
			set {
				// Setter id: one int in, void out.
				const string __id = "setMaximumBitrate.(I)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for n_GetMinimumBitrate.
		/// </summary>
		static Delegate? cb_getMinimumBitrate;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern; the handler is reached only through the Register string on the
		/// MinimumBitrate getter.
		/// </summary>
		static Delegate GetGetMinimumBitrateHandler ()
		{
			if (cb_getMinimumBitrate == null)
				cb_getMinimumBitrate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMinimumBitrate);
			return cb_getMinimumBitrate;
		}

		/// <summary>
		/// Java-to-managed entry for getMinimumBitrate; looks up the peer without taking over
		/// native__this and reads the virtual property.
		/// </summary>
		static int n_GetMinimumBitrate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MinimumBitrate;
		}
#pragma warning restore 0169

		static Delegate? cb_setMinimumBitrate_I;
#pragma warning disable 0169
		/// <summary>
		/// Handler for setMinimumBitrate, built once and cached in cb_setMinimumBitrate_I.
		/// </summary>
		static Delegate GetSetMinimumBitrate_IHandler ()
		{
			if (cb_setMinimumBitrate_I == null)
				cb_setMinimumBitrate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMinimumBitrate_I);
			return cb_setMinimumBitrate_I;
		}

		/// <summary>
		/// Passes the jint on to the virtual setter; no ordering against MaximumBitrate is checked
		/// here.
		/// </summary>
		static void n_SetMinimumBitrate_I (IntPtr jnienv, IntPtr native__this, int minimumBitrate)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MinimumBitrate = minimumBitrate;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RateShareEntry']/method[@name='getMinimumBitrate' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
		public virtual unsafe int MinimumBitrate {
			// "()I": no arguments, 32-bit signed result.
			[global::Android.Runtime.Register ("getMinimumBitrate", "()I", "GetGetMinimumBitrateHandler")]
			get {
				const string __id = "getMinimumBitrate.()I";

				try {
					// The Java int is returned as is.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
			[global::Android.Runtime.Register ("setMinimumBitrate", "(I)V", "GetSetMinimumBitrate_IHandler")]
			set {
				// Setter id: one int in, void out; it must match the Java declaration exactly.
				const string __id = "setMinimumBitrate.(I)V";

				try {
					// One stack slot is enough for the single jint argument.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for n_GetOperationPointCut.
		/// </summary>
		static Delegate? cb_getOperationPointCut;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_S returns a jshort, matching "()S".
		/// </summary>
		static Delegate GetGetOperationPointCutHandler ()
		{
			if (cb_getOperationPointCut == null)
				cb_getOperationPointCut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetOperationPointCut);
			return cb_getOperationPointCut;
		}

		/// <summary>
		/// Java-to-managed entry for getOperationPointCut; reading the virtual property lets a
		/// subclass override answer Java.
		/// </summary>
		static short n_GetOperationPointCut (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OperationPointCut;
		}
#pragma warning restore 0169

		static Delegate? cb_setOperationPointCut_S;
#pragma warning disable 0169
		/// <summary>
		/// Handler for setOperationPointCut; shape (env, this, jshort) returning void.
		/// </summary>
		static Delegate GetSetOperationPointCut_SHandler ()
		{
			if (cb_setOperationPointCut_S == null)
				cb_setOperationPointCut_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SetOperationPointCut_S);
			return cb_setOperationPointCut_S;
		}

		/// <summary>
		/// The jshort goes unchanged to the virtual setter.
		/// </summary>
		static void n_SetOperationPointCut_S (IntPtr jnienv, IntPtr native__this, short operationPointCut)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OperationPointCut = operationPointCut;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RateShareEntry']/method[@name='getOperationPointCut' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
		public virtual unsafe short OperationPointCut {
			// "()S": no arguments, Java short result.
			[global::Android.Runtime.Register ("getOperationPointCut", "()S", "GetGetOperationPointCutHandler")]
			get {
				const string __id = "getOperationPointCut.()S";

				try {
					// InvokeVirtualInt16Method returns the Java short as a C# short.
					var __rm = _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
			[global::Android.Runtime.Register ("setOperationPointCut", "(S)V", "GetSetOperationPointCut_SHandler")]
			set {
				// Setter id: one short in, void out.
				const string __id = "setOperationPointCut.(S)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Stored as a jshort to match the S in "(S)V".
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the outer class's n_GetTargetRateShare; Entry keeps its own field
		/// with the same name.
		/// </summary>
		static Delegate? cb_getTargetRateShare;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on this class's TargetRateShare getter, not on
		/// Entry's.
		/// </summary>
		static Delegate GetGetTargetRateShareHandler ()
		{
			if (cb_getTargetRateShare == null)
				cb_getTargetRateShare = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetTargetRateShare);
			return cb_getTargetRateShare;
		}

		/// <summary>
		/// Java-to-managed entry for getTargetRateShare on RateShareEntry; the peer type is the
		/// outer class here.
		/// </summary>
		static short n_GetTargetRateShare (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TargetRateShare;
		}
#pragma warning restore 0169

		static Delegate? cb_setTargetRateShare_S;
#pragma warning disable 0169
		/// <summary>
		/// Handler for setTargetRateShare on the outer class.
		/// </summary>
		static Delegate GetSetTargetRateShare_SHandler ()
		{
			if (cb_setTargetRateShare_S == null)
				cb_setTargetRateShare_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SetTargetRateShare_S);
			return cb_setTargetRateShare_S;
		}

		/// <summary>
		/// The jshort is handed unchanged to the virtual setter.
		/// </summary>
		static void n_SetTargetRateShare_S (IntPtr jnienv, IntPtr native__this, short targetRateShare)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TargetRateShare = targetRateShare;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RateShareEntry']/method[@name='getTargetRateShare' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
		public virtual unsafe short TargetRateShare {
			// "()S": no arguments, Java short result.
			[global::Android.Runtime.Register ("getTargetRateShare", "()S", "GetGetTargetRateShareHandler")]
			get {
				const string __id = "getTargetRateShare.()S";

				try {
					// The Java short is returned without conversion.
					var __rm = _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
			[global::Android.Runtime.Register ("setTargetRateShare", "(S)V", "GetSetTargetRateShare_SHandler")]
			set {
				// Setter id: one short in, void out.
				const string __id = "setTargetRateShare.(S)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// One stack slot for the single jshort argument.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Only a getter callback exists because Type has no setter here.
		/// </summary>
		static Delegate? cb_getType;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_L returns an object reference, here a Java string.
		/// </summary>
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		/// <summary>
		/// Reads the virtual Type property and builds a new Java string local reference from it
		/// with JNIEnv.NewString; that reference is the result Java receives.
		/// </summary>
		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RateShareEntry']/method[@name='getType' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
		public override unsafe string Type {
			// Overrides the Type getter declared by the base class; Java reaches an override in a
			// managed subclass through the callback above.
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Ljava/lang/String;";

				try {
					// The Java string comes back as a local reference inside __rm.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString converts the Java string to a .NET string and, with
					// TransferLocalRef, releases the local reference afterwards.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for n_Get.
		/// </summary>
		static Delegate? cb_get;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the Register attribute on Get.
		/// </summary>
		static Delegate GetGetHandler ()
		{
			if (cb_get == null)
				cb_get = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get);
			return cb_get;
		}

		/// <summary>
		/// Calls the virtual Get and turns the returned ByteBuffer peer into a local reference with
		/// ToLocalJniHandle for the Java caller.
		/// </summary>
		static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Get ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RateShareEntry']/method[@name='get' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern", Justification = "Function is preserved by the NativeCall set of attributes, which mark it as a callback")]
		[global::Android.Runtime.Register ("get", "()Ljava/nio/ByteBuffer;", "GetGetHandler")]
		public override unsafe global::Java.Nio.ByteBuffer? Get ()
		{
			// Id "get.()Ljava/nio/ByteBuffer;": no arguments, a java.nio.ByteBuffer result.
			const string __id = "get.()Ljava/nio/ByteBuffer;";

			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject wraps the returned reference as a ByteBuffer peer and takes ownership
				// of the local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for n_Parse_Ljava_nio_ByteBuffer_.
		/// </summary>
		static Delegate? cb_parse_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPL_V takes one object reference and returns void, matching
		/// "(Ljava/nio/ByteBuffer;)V".
		/// </summary>
		static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parse_Ljava_nio_ByteBuffer_ == null)
				cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Parse_Ljava_nio_ByteBuffer_);
			return cb_parse_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-to-managed entry for parse: both the object and the buffer references belong to the
		/// Java caller.
		/// </summary>
		static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer because the caller keeps owning native_byteBuffer; the wrapper must
			// not release it.
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			__this.Parse (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RateShareEntry']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern", Justification = "Function is preserved by the NativeCall set of attributes, which mark it as a callback")]
		[global::Android.Runtime.Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
		public override unsafe void Parse (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			// Id for a Java method taking one ByteBuffer and returning nothing.
			const string __id = "parse.(Ljava/nio/ByteBuffer;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null byteBuffer is sent as IntPtr.Zero, which Java receives as null; otherwise
				// the peer's existing handle is passed without creating a new reference.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds byteBuffer reachable until Java returns, since only its raw handle sits in
				// the argument slot and the managed wrapper could otherwise be collected mid-call.
				GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// Peer of the Java nested class RateShareEntry$Entry, the element type of Entries, holding
		/// an int AvailableBitrate and a short TargetRateShare; it uses the same outgoing calls and
		/// n_ callbacks as the outer class, with its own member table.
		/// </summary>
		[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/RateShareEntry$Entry", DoNotGenerateAcw=true)]
		public class Entry : global::Java.Lang.Object {
			/// <summary>
			/// Returns the JNI handle of the nested class; new keeps it apart from an inherited
			/// class_ref of the same name.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "<Pending>")]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Gives binding code Entry's own member table so ids resolve against
				// RateShareEntry$Entry.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:RequiresUnreferencedCode mismatch", Justification = "<Pending>")]
			protected override IntPtr ThresholdClass {
				// Class handle of RateShareEntry$Entry, the same value as class_ref.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:RequiresUnreferencedCode mismatch", Justification = "<Pending>")]
			protected override global::System.Type ThresholdType {
				// typeof(RateShareEntry.Entry) as registered with this class's _members.
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Separate from the outer class's _members: the JNI name marks the nested class with
			/// $, and every Entry id below is resolved against that class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/RateShareEntry$Entry", typeof (global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry));
			/// <summary>
			/// Wrapping constructor for an existing Java Entry reference; transfer decides who
			/// releases it.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]

			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}


			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RateShareEntry']/class[@name='Entry']/constructor[@name='RateShareEntry.Entry' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='short']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:UnrecognizedReflectionPattern", Justification = "Constructor is preserved as native code can call newobj+stloc+ldloc")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
			[global::Android.Runtime.Register (".ctor", "(IS)V", "")]
			public unsafe Entry (int availableBitrate, short targetRateShare) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when a handle is already set, for the same reason as the outer
				// constructor.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// Two stack slots filled in the order of "(IS)V": availableBitrate as a jint
					// first, targetRateShare as a jshort second; swapping them would break the
					// signature match.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (availableBitrate);
					__args [1] = new JniArgumentValue (targetRateShare);
					// The same argument slots go to both Start and FinishCreateInstance, so Java
					// construction sees identical values.
					var __r = _members.InstanceMethods.StartCreateInstance ("(IS)V", GetType (), __args);
					// The handle is set between the two steps so callbacks during Java
					// construction find this peer.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(IS)V", this, __args);
				} finally {
				}
			}

			/// <summary>
			/// Entry's callback caches are its own statics; inside Entry these names refer to these
			/// fields, not to the outer class's same-named ones.
			/// </summary>
			static Delegate? cb_getAvailableBitrate;
#pragma warning disable 0169
			/// <summary>
			/// Handler named by the Register attribute on AvailableBitrate's getter.
			/// </summary>
			static Delegate GetGetAvailableBitrateHandler ()
			{
				if (cb_getAvailableBitrate == null)
					cb_getAvailableBitrate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetAvailableBitrate);
				return cb_getAvailableBitrate;
			}

			/// <summary>
			/// Java-to-managed entry for getAvailableBitrate; the peer looked up is an Entry, and
			/// its virtual property supplies the int.
			/// </summary>
			static int n_GetAvailableBitrate (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.AvailableBitrate;
			}
#pragma warning restore 0169

			static Delegate? cb_setAvailableBitrate_I;
#pragma warning disable 0169
			/// <summary>
			/// Handler for setAvailableBitrate, shape (env, this, jint) returning void.
			/// </summary>
			static Delegate GetSetAvailableBitrate_IHandler ()
			{
				if (cb_setAvailableBitrate_I == null)
					cb_setAvailableBitrate_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetAvailableBitrate_I);
				return cb_setAvailableBitrate_I;
			}

			/// <summary>
			/// The jint goes unchanged to the virtual setter.
			/// </summary>
			static void n_SetAvailableBitrate_I (IntPtr jnienv, IntPtr native__this, int availableBitrate)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.AvailableBitrate = availableBitrate;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RateShareEntry']/class[@name='Entry']/method[@name='getAvailableBitrate' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
			public virtual unsafe int AvailableBitrate {
				// "()I": no arguments, 32-bit signed result.
				[global::Android.Runtime.Register ("getAvailableBitrate", "()I", "GetGetAvailableBitrateHandler")]
				get {
					const string __id = "getAvailableBitrate.()I";

					try {
						// The Java int is returned directly.
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
				[global::Android.Runtime.Register ("setAvailableBitrate", "(I)V", "GetSetAvailableBitrate_IHandler")]
				set {
					// Setter id: one int in, void out.
					const string __id = "setAvailableBitrate.(I)V";

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Stored as a jint to match "(I)V".
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Shadows the outer class's cb_getTargetRateShare; this one serves Entry's
			/// getTargetRateShare only.
			/// </summary>
			static Delegate? cb_getTargetRateShare;
#pragma warning disable 0169
			/// <summary>
			/// Handler named by the Register attribute on Entry.TargetRateShare's getter.
			/// </summary>
			static Delegate GetGetTargetRateShareHandler ()
			{
				if (cb_getTargetRateShare == null)
					cb_getTargetRateShare = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_S) n_GetTargetRateShare);
				return cb_getTargetRateShare;
			}

			/// <summary>
			/// Looks up an Entry peer, not a RateShareEntry, and reads its virtual TargetRateShare.
			/// </summary>
			static short n_GetTargetRateShare (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.TargetRateShare;
			}
#pragma warning restore 0169

			static Delegate? cb_setTargetRateShare_S;
#pragma warning disable 0169
			/// <summary>
			/// Handler for Entry's setTargetRateShare.
			/// </summary>
			static Delegate GetSetTargetRateShare_SHandler ()
			{
				if (cb_setTargetRateShare_S == null)
					cb_setTargetRateShare_S = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPS_V) n_SetTargetRateShare_S);
				return cb_setTargetRateShare_S;
			}

			/// <summary>
			/// The jshort is handed to the virtual setter as given, without a range check.
			/// </summary>
			static void n_SetTargetRateShare_S (IntPtr jnienv, IntPtr native__this, short targetRateShare)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RateShareEntry.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.TargetRateShare = targetRateShare;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.mp4.samplegrouping']/class[@name='RateShareEntry']/class[@name='Entry']/method[@name='getTargetRateShare' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
			public virtual unsafe short TargetRateShare {
				// "()S": no arguments, Java short result.
				[global::Android.Runtime.Register ("getTargetRateShare", "()S", "GetGetTargetRateShareHandler")]
				get {
					const string __id = "getTargetRateShare.()S";

					try {
						// The Java short comes back as a C# short unchanged.
						var __rm = _members.InstanceMethods.InvokeVirtualInt16Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2093:UnrecognizedReflectionPattern", Justification = "https://github.com/xamarin/xamarin-android/issues/6418")]
				[global::Android.Runtime.Register ("setTargetRateShare", "(S)V", "GetSetTargetRateShare_SHandler")]
				set {
					// Setter id: one short in, void out, resolved against the nested class.
					const string __id = "setTargetRateShare.(S)V";

					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// Stored as a jshort to match the S in "(S)V".
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
					} finally {
					}
				}
			}

		}

	}
}
