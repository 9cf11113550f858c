/*
 * Wraps a Java per-sample flags object so C# code can read and write its flag values across JNI.
 * Each property getter or setter finds a Java method by its "name.signature" id in the shared
 * static _members table and calls it on the wrapped Java object. Calls also run the other way:
 * each Get…Handler method builds and caches a delegate to an n_ method, which finds the managed
 * peer of the calling Java object and forwards to the same virtual property, so a C# override is
 * reached from Java. The static Create factory and the static Pool field go through _members at
 * class level, with no instance.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Mp4parser.Streaming.Extensions {
	/// <summary>
	/// Binds this managed type to the Java class at this JNI path. DoNotGenerateAcw means no Java
	/// callable wrapper is produced for the type itself, because the Java class already exists.
	/// </summary>
	[Register ("com/mp4parser/streaming/extensions/SampleFlagsSampleExtension", DoNotGenerateAcw=true)]
	public class SampleFlagsSampleExtension : Java.Lang.Object, global::Com.Mp4parser.Streaming.ISampleExtension
	{
		/// <summary>
		/// Cached callback delegates, one per bound Java method. Each starts null and is filled the
		/// first time its Get…Handler method is called, then reused for later calls.
		/// </summary>
		static Delegate? cb_getIsLeading;

		static Delegate? cb_setIsLeading_B;

		/// <summary>
		/// Exposes the Java class's static pool field, of Java type java.util.Map, as a non-generic
		/// dictionary. Each get reads the field again instead of keeping a managed copy.
		/// </summary>
		[Register ("pool")]
		public static global::System.Collections.IDictionary? Pool {
			get {
				// The field read returns a local reference. TransferLocalRef hands it to the
				// returned dictionary wrapper, so it is not released here.
				return JavaDictionary.FromJniHandle (_members.StaticFields.GetObjectValue ("pool.Ljava/util/Map;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Turns the managed dictionary into a new local JNI reference that this setter
				// owns and must free.
				var __v = JavaDictionary.ToLocalJniHandle (value);

				try {
					_members.StaticFields.SetValue ("pool.Ljava/util/Map;", new JniObjectReference (__v));
				} finally {
					// Runs in finally so the local reference is released even if the field write
					// throws. The static field keeps its own hold on the Java map after the local
					// reference is deleted.
					JNIEnv.DeleteLocalRef (__v);
				}
			}
		}

		/// <summary>
		/// Handle of the Java class object, taken from _members. The new keyword hides the
		/// class_ref inherited from the base type.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Conditionally reachable")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType report this binding's own Java class and managed
			// type to the base object, as the reference point for its dispatch.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Conditionally reachable")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example one returned from Create. The
		/// transfer argument says whether this wrapper takes over the given JNI reference.
		/// </summary>
		protected SampleFlagsSampleExtension (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "Required to satisfy the C# compiler.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0025:Use block body", Justification = "Required to satisfy the C# compiler.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0051:Remove unused private members", Justification = "Required to satisfy the C# compiler.")]
		public unsafe SampleFlagsSampleExtension ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle can already be set when Java created the object first and is now
			// activating its managed peer. Returning early stops a second Java object from being
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Allocates the Java object for the runtime type from GetType, so a managed
				// subclass gets its own Java class rather than this one.
				JniObjectReference __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);

				// The handle must be in place before FinishCreateInstance, because the Java
				// constructor runs against this peer. TransferLocalRef lets SetHandle take over
				// the local reference.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);

				// Runs the no-argument Java constructor, signature ()V, on the object allocated
				// above.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Returns the cached callback for getIsLeading and creates it on first use. The method
		/// name matches the third string in the Register attribute on the IsLeading getter, which
		/// is how the callback is found.
		/// </summary>
		static Delegate GetGetIsLeadingHandler ()
		{
			if (cb_getIsLeading == null)
				cb_getIsLeading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetIsLeading);
			return cb_getIsLeading;
		}

		/// <summary>
		/// Entry point from Java for getIsLeading. It finds the managed peer without taking over
		/// the JNI reference, which the caller still owns, then returns the virtual IsLeading
		/// value. The ! assumes a peer always exists.
		/// </summary>
		static sbyte n_GetIsLeading (IntPtr jnienv, IntPtr native__this)
		{
			SampleFlagsSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsLeading;
		}

		static Delegate GetSetIsLeading_BHandler ()
		{
			if (cb_setIsLeading_B == null)
				cb_setIsLeading_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetIsLeading_B);
			return cb_setIsLeading_B;
		}

		/// <summary>
		/// Setter counterpart: the Java byte arrives as an sbyte and is stored through the virtual
		/// IsLeading setter.
		/// </summary>
		static void n_SetIsLeading_B (IntPtr jnienv, IntPtr native__this, sbyte isLeading)
		{
			SampleFlagsSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IsLeading = isLeading;
		}

		/// <summary>
		/// A Java byte is signed, so values range from -128 to 127. A flag byte of 200 taken from
		/// unsigned data crosses as -56.
		/// </summary>
		public virtual unsafe sbyte IsLeading {
			[Register ("getIsLeading", "()B", "GetGetIsLeadingHandler")]
			get {
				const string __id = "getIsLeading.()B";
				try {
					// Calls the Java getter by its id through _members and returns the value as
					// is, with no conversion on this side.
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Ties the setter to Java setIsLeading, signature (B)V, and names
			// GetSetIsLeading_BHandler as the source of its callback.
			[Register ("setIsLeading", "(B)V", "GetSetIsLeading_BHandler")]
			set {
				const string __id = "setIsLeading.(B)V";
				try {
					// The single argument lives in a stack block that is valid only for this call.
					// That is why the accessor is marked unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// IsSyncSample is read-only, so only a getter callback is cached for it.
		/// </summary>
		static Delegate? cb_isSyncSample;

		static Delegate GetIsSyncSampleHandler ()
		{
			if (cb_isSyncSample == null)
				cb_isSyncSample = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSyncSample);
			return cb_isSyncSample;
		}

		static bool n_IsSyncSample (IntPtr jnienv, IntPtr native__this)
		{
			SampleFlagsSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsSyncSample;
		}

		/// <summary>
		/// Has no setter, and every read calls Java isSyncSample again rather than caching the
		/// answer.
		/// </summary>
		public virtual unsafe bool IsSyncSample {
			[Register ("isSyncSample", "()Z", "GetIsSyncSampleHandler")]
			get {
				const string __id = "isSyncSample.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback caches for the SampleIsNonSyncSample and SampleDegradationPriority accessors.
		/// The first two are filled only by the handler methods further down.
		/// </summary>
		static Delegate? cb_isSampleIsNonSyncSample;

		static Delegate? cb_setSampleIsNonSyncSample_Z;

		static Delegate? cb_getSampleDegradationPriority;

		static Delegate? cb_setSampleDegradationPriority_I;

		static Delegate GetGetSampleDegradationPriorityHandler ()
		{
			if (cb_getSampleDegradationPriority == null)
				cb_getSampleDegradationPriority = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSampleDegradationPriority);
			return cb_getSampleDegradationPriority;
		}

		/// <summary>
		/// Java int and C# int are both signed 32-bit, so the priority crosses unchanged in either
		/// direction.
		/// </summary>
		static int n_GetSampleDegradationPriority (IntPtr jnienv, IntPtr native__this)
		{
			SampleFlagsSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SampleDegradationPriority;
		}

		static Delegate GetSetSampleDegradationPriority_IHandler ()
		{
			if (cb_setSampleDegradationPriority_I == null)
				cb_setSampleDegradationPriority_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSampleDegradationPriority_I);
			return cb_setSampleDegradationPriority_I;
		}

		static void n_SetSampleDegradationPriority_I (IntPtr jnienv, IntPtr native__this, int sampleDegradationPriority)
		{
			SampleFlagsSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SampleDegradationPriority = sampleDegradationPriority;
		}

		/// <summary>
		/// The property covers the full signed 32-bit range in both directions. No bounds are
		/// checked on this side.
		/// </summary>
		public virtual unsafe int SampleDegradationPriority {
			[Register ("getSampleDegradationPriority", "()I", "GetGetSampleDegradationPriorityHandler")]
			get {
				const string __id = "getSampleDegradationPriority.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setSampleDegradationPriority", "(I)V", "GetSetSampleDegradationPriority_IHandler")]
			set {
				const string __id = "setSampleDegradationPriority.(I)V";
				try {
					// The stack-allocated argument block holds the int as one JNI value for the
					// call to setSampleDegradationPriority.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getSampleDependsOn;

		/// <summary>
		/// Same lazy callback pattern as IsLeading, for the depends-on byte.
		/// </summary>
		static Delegate GetGetSampleDependsOnHandler ()
		{
			if (cb_getSampleDependsOn == null)
				cb_getSampleDependsOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetSampleDependsOn);
			return cb_getSampleDependsOn;
		}

		static sbyte n_GetSampleDependsOn (IntPtr jnienv, IntPtr native__this)
		{
			SampleFlagsSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SampleDependsOn;
		}

		static Delegate? cb_setSampleDependsOn_B;

		static Delegate GetSetSampleDependsOn_BHandler ()
		{
			if (cb_setSampleDependsOn_B == null)
				cb_setSampleDependsOn_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetSampleDependsOn_B);
			return cb_setSampleDependsOn_B;
		}

		static void n_SetSampleDependsOn_B (IntPtr jnienv, IntPtr native__this, sbyte sampleDependsOn)
		{
			SampleFlagsSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SampleDependsOn = sampleDependsOn;
		}

		/// <summary>
		/// Carried as a JNI byte, signature B, with the same signed range and sign folding
		/// described for IsLeading.
		/// </summary>
		public virtual unsafe sbyte SampleDependsOn {
			[Register ("getSampleDependsOn", "()B", "GetGetSampleDependsOnHandler")]
			get {
				const string __id = "getSampleDependsOn.()B";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setSampleDependsOn", "(B)V", "GetSetSampleDependsOn_BHandler")]
			set {
				const string __id = "setSampleDependsOn.(B)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getSampleHasRedundancy;

		/// <summary>
		/// Callback cache for the redundancy getter. Like the others, it is built once and reused.
		/// </summary>
		static Delegate GetGetSampleHasRedundancyHandler ()
		{
			if (cb_getSampleHasRedundancy == null)
				cb_getSampleHasRedundancy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetSampleHasRedundancy);
			return cb_getSampleHasRedundancy;
		}

		static sbyte n_GetSampleHasRedundancy (IntPtr jnienv, IntPtr native__this)
		{
			SampleFlagsSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SampleHasRedundancy;
		}

		static Delegate? cb_setSampleHasRedundancy_B;

		static Delegate GetSetSampleHasRedundancy_BHandler ()
		{
			if (cb_setSampleHasRedundancy_B == null)
				cb_setSampleHasRedundancy_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetSampleHasRedundancy_B);
			return cb_setSampleHasRedundancy_B;
		}

		static void n_SetSampleHasRedundancy_B (IntPtr jnienv, IntPtr native__this, sbyte sampleHasRedundancy)
		{
			SampleFlagsSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SampleHasRedundancy = sampleHasRedundancy;
		}

		/// <summary>
		/// Another byte flag handled through the same get/set pair and signed-byte rules.
		/// </summary>
		public virtual unsafe sbyte SampleHasRedundancy {
			[Register ("getSampleHasRedundancy", "()B", "GetGetSampleHasRedundancyHandler")]
			get {
				const string __id = "getSampleHasRedundancy.()B";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setSampleHasRedundancy", "(B)V", "GetSetSampleHasRedundancy_BHandler")]
			set {
				const string __id = "setSampleHasRedundancy.(B)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getSampleIsDependedOn;

		static Delegate GetGetSampleIsDependedOnHandler ()
		{
			// Callback for the is-depended-on getter, built on first request.
			if (cb_getSampleIsDependedOn == null)
				cb_getSampleIsDependedOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetSampleIsDependedOn);
			return cb_getSampleIsDependedOn;
		}

		static sbyte n_GetSampleIsDependedOn (IntPtr jnienv, IntPtr native__this)
		{
			SampleFlagsSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SampleIsDependedOn;
		}

		static Delegate? cb_setSampleIsDependedOn_B;

		static Delegate GetSetSampleIsDependedOn_BHandler ()
		{
			if (cb_setSampleIsDependedOn_B == null)
				cb_setSampleIsDependedOn_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetSampleIsDependedOn_B);
			return cb_setSampleIsDependedOn_B;
		}

		static void n_SetSampleIsDependedOn_B (IntPtr jnienv, IntPtr native__this, sbyte sampleIsDependedOn)
		{
			SampleFlagsSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SampleIsDependedOn = sampleIsDependedOn;
		}

		/// <summary>
		/// Each accessor names its Java method twice: in Register and in __id. Both strings must
		/// match the Java class, or the lookup fails at run time.
		/// </summary>
		public virtual unsafe sbyte SampleIsDependedOn {
			[Register ("getSampleIsDependedOn", "()B", "GetGetSampleIsDependedOnHandler")]
			get {
				const string __id = "getSampleIsDependedOn.()B";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setSampleIsDependedOn", "(B)V", "GetSetSampleIsDependedOn_BHandler")]
			set {
				const string __id = "setSampleIsDependedOn.(B)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// These handler names must match the connector strings in the Register attributes on
		/// SampleIsNonSyncSample below.
		/// </summary>
		static Delegate GetIsSampleIsNonSyncSampleHandler ()
		{
			if (cb_isSampleIsNonSyncSample == null)
				cb_isSampleIsNonSyncSample = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSampleIsNonSyncSample);
			return cb_isSampleIsNonSyncSample;
		}

		/// <summary>
		/// Java boolean, signature Z, maps to C# bool in both directions.
		/// </summary>
		static bool n_IsSampleIsNonSyncSample (IntPtr jnienv, IntPtr native__this)
		{
			SampleFlagsSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SampleIsNonSyncSample;
		}

		static Delegate GetSetSampleIsNonSyncSample_ZHandler ()
		{
			if (cb_setSampleIsNonSyncSample_Z == null)
				cb_setSampleIsNonSyncSample_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSampleIsNonSyncSample_Z);
			return cb_setSampleIsNonSyncSample_Z;
		}

		static void n_SetSampleIsNonSyncSample_Z (IntPtr jnienv, IntPtr native__this, bool sampleIsNonSyncSample)
		{
			SampleFlagsSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SampleIsNonSyncSample = sampleIsNonSyncSample;
		}

		/// <summary>
		/// The Java getter is isSampleIsNonSyncSample, using the is prefix of Java boolean getters,
		/// while the setter is setSampleIsNonSyncSample.
		/// </summary>
		public virtual unsafe bool SampleIsNonSyncSample {
			[Register ("isSampleIsNonSyncSample", "()Z", "GetIsSampleIsNonSyncSampleHandler")]
			get {
				const string __id = "isSampleIsNonSyncSample.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setSampleIsNonSyncSample", "(Z)V", "GetSetSampleIsNonSyncSample_ZHandler")]
			set {
				const string __id = "setSampleIsNonSyncSample.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate? cb_getSamplePaddingValue;

		static Delegate GetGetSamplePaddingValueHandler ()
		{
			// Callback cache for the padding-value getter.
			if (cb_getSamplePaddingValue == null)
				cb_getSamplePaddingValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetSamplePaddingValue);
			return cb_getSamplePaddingValue;
		}

		static sbyte n_GetSamplePaddingValue (IntPtr jnienv, IntPtr native__this)
		{
			SampleFlagsSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SamplePaddingValue;
		}

		static Delegate? cb_setSamplePaddingValue_B;

		static Delegate GetSetSamplePaddingValue_BHandler ()
		{
			if (cb_setSamplePaddingValue_B == null)
				cb_setSamplePaddingValue_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetSamplePaddingValue_B);
			return cb_setSamplePaddingValue_B;
		}

		static void n_SetSamplePaddingValue_B (IntPtr jnienv, IntPtr native__this, sbyte samplePaddingValue)
		{
			SampleFlagsSampleExtension __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SamplePaddingValue = samplePaddingValue;
		}

		/// <summary>
		/// The padding value travels as one signed byte, like the other flag bytes.
		/// </summary>
		public virtual unsafe sbyte SamplePaddingValue {
			[Register ("getSamplePaddingValue", "()B", "GetGetSamplePaddingValueHandler")]
			get {
				const string __id = "getSamplePaddingValue.()B";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setSamplePaddingValue", "(B)V", "GetSetSamplePaddingValue_BHandler")]
			set {
				const string __id = "setSamplePaddingValue.(B)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static factory that builds a Java object from all seven flag values in one call and
		/// returns it as a managed wrapper.
		/// </summary>
		[Register ("create", "(BBBBBZI)Lcom/mp4parser/streaming/extensions/SampleFlagsSampleExtension;", "")]
		public unsafe static global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension? Create (sbyte isLeading, sbyte sampleDependsOn, sbyte sampleIsDependedOn, sbyte sampleHasRedundancy, sbyte samplePaddingValue, bool sampleIsNonSyncSample, int sampleDegradationPriority)
		{
			const string __id = "create.(BBBBBZI)Lcom/mp4parser/streaming/extensions/SampleFlagsSampleExtension;";
			try {
				// The seven arguments must be written in the order of the signature BBBBBZI: five
				// bytes, then the bool, then the int. For example, Create(0, 2, 1, 0, 0, true, 0)
				// puts 2 in slot 1, 1 in slot 2 and true in slot 5.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (isLeading);
				__args [1] = new JniArgumentValue (sampleDependsOn);
				__args [2] = new JniArgumentValue (sampleIsDependedOn);
				__args [3] = new JniArgumentValue (sampleHasRedundancy);
				__args [4] = new JniArgumentValue (samplePaddingValue);
				__args [5] = new JniArgumentValue (sampleIsNonSyncSample);
				__args [6] = new JniArgumentValue (sampleDegradationPriority);
				// A static call, so no instance is needed. The result is a local reference to the
				// Java object that comes back.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject takes over that local reference and yields null when Java returns
				// null, which is why the return type is nullable.
				return global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.Extensions.SampleFlagsSampleExtension> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// One member table for the whole class. Every accessor, constructor, static method and
		/// static field above resolves through it, so this class path must match the one in
		/// Register.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/mp4parser/streaming/extensions/SampleFlagsSampleExtension", typeof (SampleFlagsSampleExtension));
	}
}
