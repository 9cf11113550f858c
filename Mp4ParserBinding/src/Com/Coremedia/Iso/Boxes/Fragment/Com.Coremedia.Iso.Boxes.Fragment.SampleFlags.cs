/*
 * Exposes a Java object's byte, int and boolean properties and its getContent method to .NET
 * through JNI, so managed code reads and writes values held by the Java instance rather than
 * managed copies. Each property getter or setter finds the Java method by its name-plus-descriptor
 * string in the shared _members table and invokes it on this object's handle. In the other
 * direction, each Java method has a static handler that lazily builds and caches a delegate to an
 * n_ callback. That callback finds the managed peer for the incoming handle and calls the virtual
 * property, so a managed override is reached when Java calls the method. Instances get their Java
 * handle either from the runtime through the protected constructor or by creating a new Java
 * object in one of the public constructors.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Com.Coremedia.Iso.Boxes.Fragment {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/SampleFlags", DoNotGenerateAcw=true)]
	public class SampleFlags : global::Java.Lang.Object {
		/// <summary>
		/// Caches the delegate handed to the runtime for Java's getIsLeading; it stays null until
		/// the handler below first runs and is then reused for every later request.
		/// </summary>
		static Delegate cb_getIsLeading;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the IsLeading getter, so the runtime calls it to
		/// obtain the native callback for getIsLeading; the cast picks a marshaler taking two
		/// pointers and returning a byte, matching the ()B descriptor.
		/// </summary>
		static Delegate GetGetIsLeadingHandler ()
		{
			if (cb_getIsLeading == null)
				cb_getIsLeading = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_B) n_GetIsLeading);
			return cb_getIsLeading;
		}

		/// <summary>
		/// Runs when Java invokes getIsLeading on an object with a managed peer: it maps the
		/// incoming handle to that peer and reads the virtual property. DoNotTransfer leaves the
		/// reference owned by the calling Java frame, so this wrapper never releases it.
		/// </summary>
		static sbyte n_GetIsLeading (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLeading;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy caching as cb_getIsLeading, for the setter; the _B suffix mirrors the single
		/// byte parameter in the (B)V descriptor.
		/// </summary>
		static Delegate cb_setIsLeading_B;
#pragma warning disable 0169
		static Delegate GetSetIsLeading_BHandler ()
		{
			if (cb_setIsLeading_B == null)
				cb_setIsLeading_B = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPB_V) n_SetIsLeading_B);
			return cb_setIsLeading_B;
		}

		/// <summary>
		/// Receives the Java byte as sbyte because Java bytes are signed, so the range is -128 to
		/// 127 and a value such as 200 cannot arrive here; it is forwarded unchanged to the
		/// property setter.
		/// </summary>
		static void n_SetIsLeading_B (IntPtr jnienv, IntPtr native__this, sbyte isLeading)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.IsLeading = isLeading;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so a managed subclass can override it; the Register attributes on each accessor
		/// tie it back to the Java methods through the handlers above, so Java-side calls also
		/// reach the override.
		/// </summary>
		public virtual unsafe sbyte IsLeading {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getIsLeading' and count(parameter)=0]"
			[Register ("getIsLeading", "()B", "GetGetIsLeadingHandler")]
			get {
				// The id is the Java method name joined to its JNI descriptor; _members resolves
				// it to a method ID, so name and descriptor must match the Java class exactly or
				// the lookup fails at run time.
				const string __id = "getIsLeading.()B";
				try {
					// Passes null for the argument list because the Java getter takes no
					// parameters; the sbyte comes back as Java produced it, with no conversion.
					var __rm = _members.InstanceMethods.InvokeVirtualSByteMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='setIsLeading' and count(parameter)=1 and parameter[1][@type='byte']]"
			[Register ("setIsLeading", "(B)V", "GetSetIsLeading_BHandler")]
			set {
				const string __id = "setIsLeading.(B)V";
				try {
					// One stack slot holds the single argument and stays valid only for the call
					// below, which is why the accessor is marked unsafe.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Void call: the value is stored by the Java object, so a later read of
					// IsLeading goes back through JNI rather than to any managed field.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getReserved;
#pragma warning disable 0169
		static Delegate GetGetReservedHandler ()
		{
			if (cb_getReserved == null)
				cb_getReserved = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReserved);
			return cb_getReserved;
		}

		static int n_GetReserved (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Reserved;
		}
#pragma warning restore 0169

		static Delegate cb_setReserved_I;
#pragma warning disable 0169
		static Delegate GetSetReserved_IHandler ()
		{
			if (cb_setReserved_I == null)
				cb_setReserved_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReserved_I);
			return cb_setReserved_I;
		}

		static void n_SetReserved_I (IntPtr jnienv, IntPtr native__this, int reserved)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reserved = reserved;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java int maps to C# int, so the full 32-bit range passes both ways with no narrowing or
		/// widening.
		/// </summary>
		public virtual unsafe int Reserved {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getReserved' and count(parameter)=0]"
			[Register ("getReserved", "()I", "GetGetReservedHandler")]
			get {
				const string __id = "getReserved.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='setReserved' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setReserved", "(I)V", "GetSetReserved_IHandler")]
			set {
				const string __id = "setReserved.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// SampleDegradationPriority, SampleDependsOn, SampleHasRedundancy, SampleIsDependedOn and
		/// SamplePaddingValue all use this same int pattern; they differ only in the Java method
		/// names baked into their id strings and Register attributes.
		/// </summary>
		static Delegate cb_getSampleDegradationPriority;
#pragma warning disable 0169
		static Delegate GetGetSampleDegradationPriorityHandler ()
		{
			if (cb_getSampleDegradationPriority == null)
				cb_getSampleDegradationPriority = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSampleDegradationPriority);
			return cb_getSampleDegradationPriority;
		}

		static int n_GetSampleDegradationPriority (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleDegradationPriority;
		}
#pragma warning restore 0169

		static Delegate cb_setSampleDegradationPriority_I;
#pragma warning disable 0169
		static Delegate GetSetSampleDegradationPriority_IHandler ()
		{
			if (cb_setSampleDegradationPriority_I == null)
				cb_setSampleDegradationPriority_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSampleDegradationPriority_I);
			return cb_setSampleDegradationPriority_I;
		}

		static void n_SetSampleDegradationPriority_I (IntPtr jnienv, IntPtr native__this, int sampleDegradationPriority)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleDegradationPriority = sampleDegradationPriority;
		}
#pragma warning restore 0169

		/// <summary>
		/// The managed setter applies no range check; whatever int is passed reaches Java's
		/// setSampleDegradationPriority unchanged.
		/// </summary>
		public virtual unsafe int SampleDegradationPriority {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getSampleDegradationPriority' and count(parameter)=0]"
			[Register ("getSampleDegradationPriority", "()I", "GetGetSampleDegradationPriorityHandler")]
			get {
				const string __id = "getSampleDegradationPriority.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='setSampleDegradationPriority' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSampleDegradationPriority", "(I)V", "GetSetSampleDegradationPriority_IHandler")]
			set {
				const string __id = "setSampleDegradationPriority.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getSampleDependsOn;
#pragma warning disable 0169
		static Delegate GetGetSampleDependsOnHandler ()
		{
			if (cb_getSampleDependsOn == null)
				cb_getSampleDependsOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSampleDependsOn);
			return cb_getSampleDependsOn;
		}

		static int n_GetSampleDependsOn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleDependsOn;
		}
#pragma warning restore 0169

		static Delegate cb_setSampleDependsOn_I;
#pragma warning disable 0169
		static Delegate GetSetSampleDependsOn_IHandler ()
		{
			if (cb_setSampleDependsOn_I == null)
				cb_setSampleDependsOn_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSampleDependsOn_I);
			return cb_setSampleDependsOn_I;
		}

		static void n_SetSampleDependsOn_I (IntPtr jnienv, IntPtr native__this, int sampleDependsOn)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleDependsOn = sampleDependsOn;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same shape as SampleDegradationPriority; the getter reads from the Java object on every
		/// access, so two reads can differ if Java code changes the value in between.
		/// </summary>
		public virtual unsafe int SampleDependsOn {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getSampleDependsOn' and count(parameter)=0]"
			[Register ("getSampleDependsOn", "()I", "GetGetSampleDependsOnHandler")]
			get {
				const string __id = "getSampleDependsOn.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='setSampleDependsOn' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSampleDependsOn", "(I)V", "GetSetSampleDependsOn_IHandler")]
			set {
				const string __id = "setSampleDependsOn.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getSampleHasRedundancy;
#pragma warning disable 0169
		static Delegate GetGetSampleHasRedundancyHandler ()
		{
			if (cb_getSampleHasRedundancy == null)
				cb_getSampleHasRedundancy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSampleHasRedundancy);
			return cb_getSampleHasRedundancy;
		}

		static int n_GetSampleHasRedundancy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleHasRedundancy;
		}
#pragma warning restore 0169

		static Delegate cb_setSampleHasRedundancy_I;
#pragma warning disable 0169
		static Delegate GetSetSampleHasRedundancy_IHandler ()
		{
			if (cb_setSampleHasRedundancy_I == null)
				cb_setSampleHasRedundancy_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSampleHasRedundancy_I);
			return cb_setSampleHasRedundancy_I;
		}

		static void n_SetSampleHasRedundancy_I (IntPtr jnienv, IntPtr native__this, int sampleHasRedundancy)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleHasRedundancy = sampleHasRedundancy;
		}
#pragma warning restore 0169

		/// <summary>
		/// The int read here is passed through exactly as Java returns it; the managed side does
		/// not interpret it.
		/// </summary>
		public virtual unsafe int SampleHasRedundancy {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getSampleHasRedundancy' and count(parameter)=0]"
			[Register ("getSampleHasRedundancy", "()I", "GetGetSampleHasRedundancyHandler")]
			get {
				const string __id = "getSampleHasRedundancy.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='setSampleHasRedundancy' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSampleHasRedundancy", "(I)V", "GetSetSampleHasRedundancy_IHandler")]
			set {
				const string __id = "setSampleHasRedundancy.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getSampleIsDependedOn;
#pragma warning disable 0169
		static Delegate GetGetSampleIsDependedOnHandler ()
		{
			if (cb_getSampleIsDependedOn == null)
				cb_getSampleIsDependedOn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSampleIsDependedOn);
			return cb_getSampleIsDependedOn;
		}

		static int n_GetSampleIsDependedOn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleIsDependedOn;
		}
#pragma warning restore 0169

		static Delegate cb_setSampleIsDependedOn_I;
#pragma warning disable 0169
		static Delegate GetSetSampleIsDependedOn_IHandler ()
		{
			if (cb_setSampleIsDependedOn_I == null)
				cb_setSampleIsDependedOn_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSampleIsDependedOn_I);
			return cb_setSampleIsDependedOn_I;
		}

		static void n_SetSampleIsDependedOn_I (IntPtr jnienv, IntPtr native__this, int sampleIsDependedOn)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleIsDependedOn = sampleIsDependedOn;
		}
#pragma warning restore 0169

		/// <summary>
		/// Like the other int properties, each get and set here is a separate JNI call with no
		/// managed caching of the value.
		/// </summary>
		public virtual unsafe int SampleIsDependedOn {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getSampleIsDependedOn' and count(parameter)=0]"
			[Register ("getSampleIsDependedOn", "()I", "GetGetSampleIsDependedOnHandler")]
			get {
				const string __id = "getSampleIsDependedOn.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='setSampleIsDependedOn' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSampleIsDependedOn", "(I)V", "GetSetSampleIsDependedOn_IHandler")]
			set {
				const string __id = "setSampleIsDependedOn.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The boolean property uses the Java is-prefix for its getter, so this cached field, its
		/// handler and callback start with is rather than get, while the setter keeps the set
		/// prefix.
		/// </summary>
		static Delegate cb_isSampleIsDifferenceSample;
#pragma warning disable 0169
		static Delegate GetIsSampleIsDifferenceSampleHandler ()
		{
			if (cb_isSampleIsDifferenceSample == null)
				cb_isSampleIsDifferenceSample = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSampleIsDifferenceSample);
			return cb_isSampleIsDifferenceSample;
		}

		/// <summary>
		/// Z is the JNI descriptor letter for boolean; the marshaler delivers and returns it as a
		/// C# bool.
		/// </summary>
		static bool n_IsSampleIsDifferenceSample (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleIsDifferenceSample;
		}
#pragma warning restore 0169

		static Delegate cb_setSampleIsDifferenceSample_Z;
#pragma warning disable 0169
		static Delegate GetSetSampleIsDifferenceSample_ZHandler ()
		{
			if (cb_setSampleIsDifferenceSample_Z == null)
				cb_setSampleIsDifferenceSample_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSampleIsDifferenceSample_Z);
			return cb_setSampleIsDifferenceSample_Z;
		}

		static void n_SetSampleIsDifferenceSample_Z (IntPtr jnienv, IntPtr native__this, bool sampleIsDifferenceSample)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleIsDifferenceSample = sampleIsDifferenceSample;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter uses InvokeVirtualBooleanMethod to match the ()Z descriptor; the invoke kind
		/// must agree with the Java return type named in the id.
		/// </summary>
		public virtual unsafe bool SampleIsDifferenceSample {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='isSampleIsDifferenceSample' and count(parameter)=0]"
			[Register ("isSampleIsDifferenceSample", "()Z", "GetIsSampleIsDifferenceSampleHandler")]
			get {
				const string __id = "isSampleIsDifferenceSample.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='setSampleIsDifferenceSample' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setSampleIsDifferenceSample", "(Z)V", "GetSetSampleIsDifferenceSample_ZHandler")]
			set {
				const string __id = "setSampleIsDifferenceSample.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getSamplePaddingValue;
#pragma warning disable 0169
		static Delegate GetGetSamplePaddingValueHandler ()
		{
			if (cb_getSamplePaddingValue == null)
				cb_getSamplePaddingValue = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSamplePaddingValue);
			return cb_getSamplePaddingValue;
		}

		static int n_GetSamplePaddingValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SamplePaddingValue;
		}
#pragma warning restore 0169

		static Delegate cb_setSamplePaddingValue_I;
#pragma warning disable 0169
		static Delegate GetSetSamplePaddingValue_IHandler ()
		{
			if (cb_setSamplePaddingValue_I == null)
				cb_setSamplePaddingValue_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSamplePaddingValue_I);
			return cb_setSamplePaddingValue_I;
		}

		static void n_SetSamplePaddingValue_I (IntPtr jnienv, IntPtr native__this, int samplePaddingValue)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SamplePaddingValue = samplePaddingValue;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes through the same int path as the other int properties; nothing is kept
		/// on the managed side.
		/// </summary>
		public virtual unsafe int SamplePaddingValue {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getSamplePaddingValue' and count(parameter)=0]"
			[Register ("getSamplePaddingValue", "()I", "GetGetSamplePaddingValueHandler")]
			get {
				const string __id = "getSamplePaddingValue.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='setSamplePaddingValue' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSamplePaddingValue", "(I)V", "GetSetSamplePaddingValue_IHandler")]
			set {
				const string __id = "setSamplePaddingValue.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The getContent callback takes an object argument, so its marshaler carries an extra
		/// pointer (PPL) for the buffer and returns void.
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java hands in the buffer as a raw JNI reference, which must be wrapped before the
		/// managed GetContent can be called with it.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_os)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A null reference from Java yields a null os, which is passed on to GetContent as is;
			// DoNotTransfer keeps ownership with the Java caller.
			global::Java.Nio.ByteBuffer? os = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_os, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (os);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe void GetContent (global::Java.Nio.ByteBuffer? os)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as IntPtr.Zero, which Java receives as null; otherwise the
				// handle of the Java object behind the wrapper is passed, so Java works on that
				// same buffer.
				__args [0] = new JniArgumentValue ((os == null) ? IntPtr.Zero : ((global::Java.Lang.Object) os).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the wrapper reachable until the call returns, so it cannot be collected
				// and its handle released while Java is still using it.
				global::System.GC.KeepAlive (os);
			}
		}

		/// <summary>
		/// Shared by every member here: it binds the JNI class name to this managed type and
		/// resolves the id strings to Java methods, so one instance serves all objects of the
		/// class.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/coremedia/iso/boxes/fragment/SampleFlags", typeof (SampleFlags));
		/// <summary>
		/// Raw JNI class reference for the bound Java class; new hides the inherited member of the
		/// same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Base-class machinery uses this table to find methods on this Java class rather than on
		/// java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the base binding which Java class this wrapper represents.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed counterpart of ThresholdClass, naming the managed type that _members was
		/// built for.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over javaReference or only borrows it.
		/// </summary>
		protected SampleFlags (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/constructor[@name='SampleFlags' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SampleFlags () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// ()V is the JNI descriptor of the Java no-argument constructor; StartCreateInstance
			// and FinishCreateInstance both look it up by this id.
			const string __id = "()V";

			// A handle already set here means a Java object is already attached to this peer, so
			// the constructor stops rather than create a second Java instance.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// GetType() rather than typeof(SampleFlags) lets a managed subclass create an
				// instance of its own Java counterpart class instead of this base class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// The new object arrives as a local reference and TransferLocalRef hands it to
				// this wrapper; setting the handle before FinishCreateInstance registers the peer
				// before the Java constructor runs.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the allocated object; the order start, set handle,
				// finish must be kept.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='SampleFlags']/constructor[@name='SampleFlags' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register (".ctor", "(Ljava/nio/ByteBuffer;)V", "")]
		public unsafe SampleFlags (global::Java.Nio.ByteBuffer? bb) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same creation sequence as the no-argument constructor, but this descriptor selects
			// the Java constructor taking a ByteBuffer.
			const string __id = "(Ljava/nio/ByteBuffer;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null bb is passed as a null Java reference; whether the Java constructor
				// accepts that is decided on the Java side.
				__args [0] = new JniArgumentValue ((bb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the buffer wrapper alive, and its handle valid, until the Java constructor
				// has finished with it.
				global::System.GC.KeepAlive (bb);
			}
		}

	}
}
