/*
 * Exposes a Java box object from the mp4parser library to .NET: each property get or set and each
 * method call is forwarded through JNI to the matching Java method on the object behind Handle.
 * When Java calls those same methods on an instance of a .NET subclass, the call is routed back
 * into the .NET overrides. Outgoing calls go through the shared _members table, which finds a Java
 * method by a name-plus-signature string such as "getCoreSize.()I". Incoming calls arrive at the
 * static n_ methods. Their delegates are built on first request by the Get...Handler methods named
 * in each Register attribute, then cached in the cb_ fields. A Java instance must exist before any
 * member is used: the public constructor creates one, or the protected constructor wraps one
 * handed over from Java.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Com.Googlecode.Mp4parser.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/DTSSpecificBox", DoNotGenerateAcw=true)]
	public partial class DTSSpecificBox : global::Com.Googlecode.Mp4parser.AbstractBox {
		/// <summary>
		/// Raw JNI handle of the Java class resolved by _members, the same handle ThresholdClass
		/// returns, exposed internally for other code in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object machinery this class's own member table, so members
		/// declared here are looked up on this Java class. The attributes hide it from debugger
		/// views and IntelliSense and silence trimming and AOT warnings for it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "For debugger support only")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3051:NativeAOT Requires the use of dynamic code that can't be statically analyzed", Justification = "For debugger support only")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and the managed type for this
		/// binding level. The base runtime compares them with an instance's actual type when
		/// dispatching, so both must describe DTSSpecificBox and agree with _members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "For debugger support only")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3051:NativeAOT Requires the use of dynamic code that can't be statically analyzed", Justification = "For debugger support only")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type given to _members in its initializer at the end of the class,
		/// which is DTSSpecificBox itself.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "For debugger support only")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3051:NativeAOT Requires the use of dynamic code that can't be statically analyzed", Justification = "For debugger support only")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, for example a receiver reaching an n_ callback
		/// with no managed peer yet. The transfer argument says whether this wrapper takes over the
		/// given JNI reference or leaves it with the caller.
		/// </summary>
		protected DTSSpecificBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/constructor[@name='DTSSpecificBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DTSSpecificBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call ran with a zero handle, so a non-zero handle here means a Java object
			// was already attached during base construction or activation. In that case it is kept
			// and nothing new is created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniObjectReference reference;
				// StartCreateInstance receives the runtime type rather than
				// typeof(DTSSpecificBox), so a .NET subclass gets a Java object of its own Java
				// class. The "()V" signature selects the Java constructor that takes no arguments.
				reference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// The handle is stored before construction completes, so a Java override call made
				// during construction can already map the Java object back to this instance.
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// owns it.
				SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the create pair begun above; both calls must use the same signature
				// and arguments, which are null here because the constructor takes none.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to getAvgBitRate. It stays null until GetGetAvgBitRateHandler
		/// first runs and is reused after that.
		/// </summary>
		static Delegate? cb_getAvgBitRate;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute. When native methods are registered for a .NET
		/// subclass that overrides AvgBitRate, this supplies the entry point Java calls. The cast
		/// picks a delegate type matching n_GetAvgBitRate: two handles in, long out.
		/// </summary>
		static Delegate GetGetAvgBitRateHandler ()
		{
			if (cb_getAvgBitRate is null)
				cb_getAvgBitRate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetAvgBitRate);
			return cb_getAvgBitRate;
		}

		/// <summary>
		/// Java-to-.NET entry point. The Java receiver is mapped to its managed peer and the
		/// virtual AvgBitRate getter runs, so a subclass override supplies the value Java gets
		/// back.
		/// </summary>
		static long n_GetAvgBitRate (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the receiver reference with JNI, which owns the arguments of a
			// native call. The ! relies on native__this being the live receiver of an instance
			// method.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.AvgBitRate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy caching for the setter. The _J suffix matches the single long parameter in
		/// setAvgBitRate's (J)V signature.
		/// </summary>
		static Delegate? cb_setAvgBitRate_J;
#pragma warning disable 0169
		static Delegate GetSetAvgBitRate_JHandler ()
		{
			if (cb_setAvgBitRate_J is null)
				cb_setAvgBitRate_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetAvgBitRate_J);
			return cb_setAvgBitRate_J;
		}

		/// <summary>
		/// Receives the long that Java passed to setAvgBitRate and assigns it through the virtual
		/// setter, so an override sees every write made from Java.
		/// </summary>
		static void n_SetAvgBitRate_J (IntPtr jnienv, IntPtr native__this, long avgBitRate)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.AvgBitRate = avgBitRate;
		}
#pragma warning restore 0169

		/// <summary>
		/// No copy of the value is kept on the .NET side. Every read and write is a JNI call, so
		/// changes made from Java are seen immediately.
		/// </summary>
		public virtual unsafe long AvgBitRate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getAvgBitRate' and count(parameter)=0]"
			[Register ("getAvgBitRate", "()J", "GetGetAvgBitRateHandler")]
			get {
				// __id joins the Java method name with its JNI signature; ()J means no arguments
				// and a long result. _members uses the whole string to find the Java method.
				const string __id = "getAvgBitRate.()J";
				try {
					// Called virtually, so an override of getAvgBitRate in a Java subclass is the
					// code that runs. The null means no arguments are passed.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setAvgBitRate", "(J)V", "GetSetAvgBitRate_JHandler")]
			set {
				// (J)V means one long argument and no result.
				const string __id = "setAvgBitRate.(J)V";
				try {
					// One stack-allocated argument slot for the single parameter. It lives until
					// this setter returns, which is after the Java call has finished.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// For example, setting 1536000 places that number unchanged in the slot as a
					// 64-bit JNI long.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to getChannelLayout, filled once by
		/// GetGetChannelLayoutHandler.
		/// </summary>
		static Delegate? cb_getChannelLayout;
#pragma warning disable 0169
		static Delegate GetGetChannelLayoutHandler ()
		{
			if (cb_getChannelLayout is null)
				cb_getChannelLayout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetChannelLayout);
			return cb_getChannelLayout;
		}

		/// <summary>
		/// Maps the Java receiver to its peer and returns the virtual ChannelLayout getter's
		/// result, so a subclass override answers calls made from Java.
		/// </summary>
		static int n_GetChannelLayout (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ChannelLayout;
		}
#pragma warning restore 0169

		static Delegate? cb_setChannelLayout_I;
#pragma warning disable 0169
		static Delegate GetSetChannelLayout_IHandler ()
		{
			if (cb_setChannelLayout_I is null)
				cb_setChannelLayout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetChannelLayout_I);
			return cb_setChannelLayout_I;
		}

		static void n_SetChannelLayout_I (IntPtr jnienv, IntPtr native__this, int channelLayout)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ChannelLayout = channelLayout;
		}
#pragma warning restore 0169

		/// <summary>
		/// Plain int pass-through. This wrapper checks no range or bits, so any int, negative ones
		/// included, reaches the Java setter unchanged.
		/// </summary>
		public virtual unsafe int ChannelLayout {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getChannelLayout' and count(parameter)=0]"
			[Register ("getChannelLayout", "()I", "GetGetChannelLayoutHandler")]
			get {
				const string __id = "getChannelLayout.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setChannelLayout", "(I)V", "GetSetChannelLayout_IHandler")]
			set {
				const string __id = "setChannelLayout.(I)V";
				try {
					// Same single-slot argument block as the long setters, but the slot is filled
					// as a 32-bit JNI int.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Only a getter exists for ContentSize, so just one cached delegate is needed here.
		/// </summary>
		static Delegate? cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize is null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Lets Java's getContentSize on a .NET subclass instance reach an override of the
		/// protected ContentSize.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the base box's ContentSize with a getter only. The size is fetched from Java
		/// on every read and cannot be set from .NET.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";
				try {
					// Reads the 64-bit result that getContentSize returns on the Java object.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getCoreLFEPresent, created on first request.
		/// </summary>
		static Delegate? cb_getCoreLFEPresent;
#pragma warning disable 0169
		static Delegate GetGetCoreLFEPresentHandler ()
		{
			if (cb_getCoreLFEPresent is null)
				cb_getCoreLFEPresent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCoreLFEPresent);
			return cb_getCoreLFEPresent;
		}

		/// <summary>
		/// Returns the virtual CoreLFEPresent value for a call coming from Java.
		/// </summary>
		static int n_GetCoreLFEPresent (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CoreLFEPresent;
		}
#pragma warning restore 0169

		static Delegate? cb_setCoreLFEPresent_I;
#pragma warning disable 0169
		static Delegate GetSetCoreLFEPresent_IHandler ()
		{
			if (cb_setCoreLFEPresent_I is null)
				cb_setCoreLFEPresent_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCoreLFEPresent_I);
			return cb_setCoreLFEPresent_I;
		}

		/// <summary>
		/// Forwards the int Java passed to setCoreLFEPresent into the virtual setter.
		/// </summary>
		static void n_SetCoreLFEPresent_I (IntPtr jnienv, IntPtr native__this, int coreLFEPresent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CoreLFEPresent = coreLFEPresent;
		}
#pragma warning restore 0169

		/// <summary>
		/// Although the name reads like a yes/no value, the type is int and nothing here limits it
		/// to 0 or 1. A value such as 2 passes through unchanged.
		/// </summary>
		public virtual unsafe int CoreLFEPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getCoreLFEPresent' and count(parameter)=0]"
			[Register ("getCoreLFEPresent", "()I", "GetGetCoreLFEPresentHandler")]
			get {
				// getCoreLFEPresent with signature ()I: no arguments, int result.
				const string __id = "getCoreLFEPresent.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setCoreLFEPresent", "(I)V", "GetSetCoreLFEPresent_IHandler")]
			set {
				const string __id = "setCoreLFEPresent.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getCoreLayout, built on first request by GetGetCoreLayoutHandler.
		/// </summary>
		static Delegate? cb_getCoreLayout;
#pragma warning disable 0169
		static Delegate GetGetCoreLayoutHandler ()
		{
			if (cb_getCoreLayout is null)
				cb_getCoreLayout = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCoreLayout);
			return cb_getCoreLayout;
		}

		/// <summary>
		/// Java-side getCoreLayout on a subclass instance returns whatever the managed CoreLayout
		/// getter yields.
		/// </summary>
		static int n_GetCoreLayout (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CoreLayout;
		}
#pragma warning restore 0169

		static Delegate? cb_setCoreLayout_I;
#pragma warning disable 0169
		static Delegate GetSetCoreLayout_IHandler ()
		{
			if (cb_setCoreLayout_I is null)
				cb_setCoreLayout_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCoreLayout_I);
			return cb_setCoreLayout_I;
		}

		static void n_SetCoreLayout_I (IntPtr jnienv, IntPtr native__this, int coreLayout)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CoreLayout = coreLayout;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int value held by the Java object; both accessors are direct JNI calls with no local
		/// copy.
		/// </summary>
		public virtual unsafe int CoreLayout {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getCoreLayout' and count(parameter)=0]"
			[Register ("getCoreLayout", "()I", "GetGetCoreLayoutHandler")]
			get {
				const string __id = "getCoreLayout.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setCoreLayout", "(I)V", "GetSetCoreLayout_IHandler")]
			set {
				const string __id = "setCoreLayout.(I)V";
				try {
					// Single argument slot; the int value is copied into it before the call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getCoreSize.
		/// </summary>
		static Delegate? cb_getCoreSize;
#pragma warning disable 0169
		static Delegate GetGetCoreSizeHandler ()
		{
			if (cb_getCoreSize is null)
				cb_getCoreSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCoreSize);
			return cb_getCoreSize;
		}

		/// <summary>
		/// Answers Java's getCoreSize through the virtual CoreSize getter.
		/// </summary>
		static int n_GetCoreSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CoreSize;
		}
#pragma warning restore 0169

		static Delegate? cb_setCoreSize_I;
#pragma warning disable 0169
		static Delegate GetSetCoreSize_IHandler ()
		{
			if (cb_setCoreSize_I is null)
				cb_setCoreSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCoreSize_I);
			return cb_setCoreSize_I;
		}

		static void n_SetCoreSize_I (IntPtr jnienv, IntPtr native__this, int coreSize)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CoreSize = coreSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int on both sides. A size above int.MaxValue cannot pass through this property because
		/// JNI ints are 32-bit.
		/// </summary>
		public virtual unsafe int CoreSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getCoreSize' and count(parameter)=0]"
			[Register ("getCoreSize", "()I", "GetGetCoreSizeHandler")]
			get {
				const string __id = "getCoreSize.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setCoreSize", "(I)V", "GetSetCoreSize_IHandler")]
			set {
				// (I)V means one int argument and no result.
				const string __id = "setCoreSize.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getDTSSamplingFrequency. Unlike most of the int properties here,
		/// this one uses the long-returning delegate shape.
		/// </summary>
		static Delegate? cb_getDTSSamplingFrequency;
#pragma warning disable 0169
		static Delegate GetGetDTSSamplingFrequencyHandler ()
		{
			if (cb_getDTSSamplingFrequency is null)
				cb_getDTSSamplingFrequency = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDTSSamplingFrequency);
			return cb_getDTSSamplingFrequency;
		}

		/// <summary>
		/// Returns the 64-bit virtual getter value to Java.
		/// </summary>
		static long n_GetDTSSamplingFrequency (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DTSSamplingFrequency;
		}
#pragma warning restore 0169

		static Delegate? cb_setDTSSamplingFrequency_J;
#pragma warning disable 0169
		static Delegate GetSetDTSSamplingFrequency_JHandler ()
		{
			if (cb_setDTSSamplingFrequency_J is null)
				cb_setDTSSamplingFrequency_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetDTSSamplingFrequency_J);
			return cb_setDTSSamplingFrequency_J;
		}

		/// <summary>
		/// The parameter name repeats the property name, so the right-hand side below is the long
		/// argument, not the property.
		/// </summary>
		static void n_SetDTSSamplingFrequency_J (IntPtr jnienv, IntPtr native__this, long DTSSamplingFrequency)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DTSSamplingFrequency = DTSSamplingFrequency;
		}
#pragma warning restore 0169

		/// <summary>
		/// Long on both sides; a value such as 48000 fits in either width and is passed unchanged.
		/// </summary>
		public virtual unsafe long DTSSamplingFrequency {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getDTSSamplingFrequency' and count(parameter)=0]"
			[Register ("getDTSSamplingFrequency", "()J", "GetGetDTSSamplingFrequencyHandler")]
			get {
				// ()J signature, so the 64-bit invoke is used for the read.
				const string __id = "getDTSSamplingFrequency.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setDTSSamplingFrequency", "(J)V", "GetSetDTSSamplingFrequency_JHandler")]
			set {
				const string __id = "setDTSSamplingFrequency.(J)V";
				try {
					// One argument slot, filled with the value as a 64-bit JNI long.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getFrameDuration.
		/// </summary>
		static Delegate? cb_getFrameDuration;
#pragma warning disable 0169
		static Delegate GetGetFrameDurationHandler ()
		{
			if (cb_getFrameDuration is null)
				cb_getFrameDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFrameDuration);
			return cb_getFrameDuration;
		}

		/// <summary>
		/// Returns the virtual FrameDuration value for Java callers.
		/// </summary>
		static int n_GetFrameDuration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FrameDuration;
		}
#pragma warning restore 0169

		static Delegate? cb_setFrameDuration_I;
#pragma warning disable 0169
		static Delegate GetSetFrameDuration_IHandler ()
		{
			if (cb_setFrameDuration_I is null)
				cb_setFrameDuration_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFrameDuration_I);
			return cb_setFrameDuration_I;
		}

		static void n_SetFrameDuration_I (IntPtr jnienv, IntPtr native__this, int frameDuration)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.FrameDuration = frameDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int stored on the Java object; no unit conversion is done here.
		/// </summary>
		public virtual unsafe int FrameDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getFrameDuration' and count(parameter)=0]"
			[Register ("getFrameDuration", "()I", "GetGetFrameDurationHandler")]
			get {
				const string __id = "getFrameDuration.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setFrameDuration", "(I)V", "GetSetFrameDuration_IHandler")]
			set {
				const string __id = "setFrameDuration.(I)V";
				// setFrameDuration with signature (I)V.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getLBRDurationMod, built once.
		/// </summary>
		static Delegate? cb_getLBRDurationMod;
#pragma warning disable 0169
		static Delegate GetGetLBRDurationModHandler ()
		{
			if (cb_getLBRDurationMod is null)
				cb_getLBRDurationMod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLBRDurationMod);
			return cb_getLBRDurationMod;
		}

		static int n_GetLBRDurationMod (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LBRDurationMod;
		}
#pragma warning restore 0169

		static Delegate? cb_setLBRDurationMod_I;
#pragma warning disable 0169
		static Delegate GetSetLBRDurationMod_IHandler ()
		{
			if (cb_setLBRDurationMod_I is null)
				cb_setLBRDurationMod_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLBRDurationMod_I);
			return cb_setLBRDurationMod_I;
		}

		/// <summary>
		/// The parameter shares the property's name; the assignment below writes the argument
		/// through the setter.
		/// </summary>
		static void n_SetLBRDurationMod_I (IntPtr jnienv, IntPtr native__this, int LBRDurationMod)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LBRDurationMod = LBRDurationMod;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int pass-through to getLBRDurationMod and setLBRDurationMod.
		/// </summary>
		public virtual unsafe int LBRDurationMod {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getLBRDurationMod' and count(parameter)=0]"
			[Register ("getLBRDurationMod", "()I", "GetGetLBRDurationModHandler")]
			get {
				const string __id = "getLBRDurationMod.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setLBRDurationMod", "(I)V", "GetSetLBRDurationMod_IHandler")]
			set {
				const string __id = "setLBRDurationMod.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getMaxBitRate; the 64-bit shape matches AvgBitRate's.
		/// </summary>
		static Delegate? cb_getMaxBitRate;
#pragma warning disable 0169
		static Delegate GetGetMaxBitRateHandler ()
		{
			if (cb_getMaxBitRate is null)
				cb_getMaxBitRate = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetMaxBitRate);
			return cb_getMaxBitRate;
		}

		/// <summary>
		/// Returns the virtual MaxBitRate value to Java as a long.
		/// </summary>
		static long n_GetMaxBitRate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MaxBitRate;
		}
#pragma warning restore 0169

		static Delegate? cb_setMaxBitRate_J;
#pragma warning disable 0169
		static Delegate GetSetMaxBitRate_JHandler ()
		{
			if (cb_setMaxBitRate_J is null)
				cb_setMaxBitRate_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetMaxBitRate_J);
			return cb_setMaxBitRate_J;
		}

		static void n_SetMaxBitRate_J (IntPtr jnienv, IntPtr native__this, long maxBitRate)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MaxBitRate = maxBitRate;
		}
#pragma warning restore 0169

		/// <summary>
		/// Long value on the Java object. Nothing here enforces any relation to AvgBitRate; each is
		/// read and written separately.
		/// </summary>
		public virtual unsafe long MaxBitRate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getMaxBitRate' and count(parameter)=0]"
			[Register ("getMaxBitRate", "()J", "GetGetMaxBitRateHandler")]
			get {
				const string __id = "getMaxBitRate.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setMaxBitRate", "(J)V", "GetSetMaxBitRate_JHandler")]
			set {
				const string __id = "setMaxBitRate.(J)V";
				// (J)V: the setter takes one long.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getMultiAssetFlag.
		/// </summary>
		static Delegate? cb_getMultiAssetFlag;
#pragma warning disable 0169
		static Delegate GetGetMultiAssetFlagHandler ()
		{
			if (cb_getMultiAssetFlag is null)
				cb_getMultiAssetFlag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMultiAssetFlag);
			return cb_getMultiAssetFlag;
		}

		/// <summary>
		/// Returns the virtual MultiAssetFlag value for Java callers.
		/// </summary>
		static int n_GetMultiAssetFlag (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.MultiAssetFlag;
		}
#pragma warning restore 0169

		static Delegate? cb_setMultiAssetFlag_I;
#pragma warning disable 0169
		static Delegate GetSetMultiAssetFlag_IHandler ()
		{
			if (cb_setMultiAssetFlag_I is null)
				cb_setMultiAssetFlag_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMultiAssetFlag_I);
			return cb_setMultiAssetFlag_I;
		}

		static void n_SetMultiAssetFlag_I (IntPtr jnienv, IntPtr native__this, int multiAssetFlag)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MultiAssetFlag = multiAssetFlag;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int rather than bool, so every int value is forwarded unchanged, not just 0 and 1.
		/// </summary>
		public virtual unsafe int MultiAssetFlag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getMultiAssetFlag' and count(parameter)=0]"
			[Register ("getMultiAssetFlag", "()I", "GetGetMultiAssetFlagHandler")]
			get {
				const string __id = "getMultiAssetFlag.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setMultiAssetFlag", "(I)V", "GetSetMultiAssetFlag_IHandler")]
			set {
				const string __id = "setMultiAssetFlag.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getPcmSampleDepth.
		/// </summary>
		static Delegate? cb_getPcmSampleDepth;
#pragma warning disable 0169
		static Delegate GetGetPcmSampleDepthHandler ()
		{
			if (cb_getPcmSampleDepth is null)
				cb_getPcmSampleDepth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPcmSampleDepth);
			return cb_getPcmSampleDepth;
		}

		/// <summary>
		/// Answers Java's getPcmSampleDepth through the managed getter.
		/// </summary>
		static int n_GetPcmSampleDepth (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PcmSampleDepth;
		}
#pragma warning restore 0169

		static Delegate? cb_setPcmSampleDepth_I;
#pragma warning disable 0169
		static Delegate GetSetPcmSampleDepth_IHandler ()
		{
			if (cb_setPcmSampleDepth_I is null)
				cb_setPcmSampleDepth_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPcmSampleDepth_I);
			return cb_setPcmSampleDepth_I;
		}

		static void n_SetPcmSampleDepth_I (IntPtr jnienv, IntPtr native__this, int pcmSampleDepth)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PcmSampleDepth = pcmSampleDepth;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int held by the Java object. A value such as 24 is stored and read back exactly as
		/// given.
		/// </summary>
		public virtual unsafe int PcmSampleDepth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getPcmSampleDepth' and count(parameter)=0]"
			[Register ("getPcmSampleDepth", "()I", "GetGetPcmSampleDepthHandler")]
			get {
				const string __id = "getPcmSampleDepth.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setPcmSampleDepth", "(I)V", "GetSetPcmSampleDepth_IHandler")]
			set {
				const string __id = "setPcmSampleDepth.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getRepresentationType.
		/// </summary>
		static Delegate? cb_getRepresentationType;
#pragma warning disable 0169
		static Delegate GetGetRepresentationTypeHandler ()
		{
			if (cb_getRepresentationType is null)
				cb_getRepresentationType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetRepresentationType);
			return cb_getRepresentationType;
		}

		/// <summary>
		/// Returns the virtual RepresentationType value to Java.
		/// </summary>
		static int n_GetRepresentationType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.RepresentationType;
		}
#pragma warning restore 0169

		static Delegate? cb_setRepresentationType_I;
#pragma warning disable 0169
		static Delegate GetSetRepresentationType_IHandler ()
		{
			if (cb_setRepresentationType_I is null)
				cb_setRepresentationType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetRepresentationType_I);
			return cb_setRepresentationType_I;
		}

		static void n_SetRepresentationType_I (IntPtr jnienv, IntPtr native__this, int representationType)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.RepresentationType = representationType;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int pass-through with no validation on this side.
		/// </summary>
		public virtual unsafe int RepresentationType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getRepresentationType' and count(parameter)=0]"
			[Register ("getRepresentationType", "()I", "GetGetRepresentationTypeHandler")]
			get {
				const string __id = "getRepresentationType.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setRepresentationType", "(I)V", "GetSetRepresentationType_IHandler")]
			set {
				const string __id = "setRepresentationType.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getReserved.
		/// </summary>
		static Delegate? cb_getReserved;
#pragma warning disable 0169
		static Delegate GetGetReservedHandler ()
		{
			if (cb_getReserved is null)
				cb_getReserved = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReserved);
			return cb_getReserved;
		}

		/// <summary>
		/// Returns the virtual Reserved value for calls coming from Java.
		/// </summary>
		static int n_GetReserved (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Reserved;
		}
#pragma warning restore 0169

		static Delegate? cb_setReserved_I;
#pragma warning disable 0169
		static Delegate GetSetReserved_IHandler ()
		{
			if (cb_setReserved_I is null)
				cb_setReserved_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReserved_I);
			return cb_setReserved_I;
		}

		static void n_SetReserved_I (IntPtr jnienv, IntPtr native__this, int reserved)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Reserved = reserved;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reserved is still a readable and writable int here; whatever is set is sent on to the
		/// Java setter.
		/// </summary>
		public virtual unsafe int Reserved {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getReserved' and count(parameter)=0]"
			[Register ("getReserved", "()I", "GetGetReservedHandler")]
			get {
				const string __id = "getReserved.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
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
		/// Cached delegate for getReservedBoxPresent.
		/// </summary>
		static Delegate? cb_getReservedBoxPresent;
#pragma warning disable 0169
		static Delegate GetGetReservedBoxPresentHandler ()
		{
			if (cb_getReservedBoxPresent is null)
				cb_getReservedBoxPresent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReservedBoxPresent);
			return cb_getReservedBoxPresent;
		}

		/// <summary>
		/// Returns the virtual ReservedBoxPresent value to Java.
		/// </summary>
		static int n_GetReservedBoxPresent (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ReservedBoxPresent;
		}
#pragma warning restore 0169

		static Delegate? cb_setReservedBoxPresent_I;
#pragma warning disable 0169
		static Delegate GetSetReservedBoxPresent_IHandler ()
		{
			if (cb_setReservedBoxPresent_I is null)
				cb_setReservedBoxPresent_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReservedBoxPresent_I);
			return cb_setReservedBoxPresent_I;
		}

		static void n_SetReservedBoxPresent_I (IntPtr jnienv, IntPtr native__this, int reservedBoxPresent)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ReservedBoxPresent = reservedBoxPresent;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int, not bool; both accessors are direct JNI calls.
		/// </summary>
		public virtual unsafe int ReservedBoxPresent {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getReservedBoxPresent' and count(parameter)=0]"
			[Register ("getReservedBoxPresent", "()I", "GetGetReservedBoxPresentHandler")]
			get {
				const string __id = "getReservedBoxPresent.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setReservedBoxPresent", "(I)V", "GetSetReservedBoxPresent_IHandler")]
			set {
				const string __id = "setReservedBoxPresent.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getStereoDownmix.
		/// </summary>
		static Delegate? cb_getStereoDownmix;
#pragma warning disable 0169
		static Delegate GetGetStereoDownmixHandler ()
		{
			if (cb_getStereoDownmix is null)
				cb_getStereoDownmix = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStereoDownmix);
			return cb_getStereoDownmix;
		}

		/// <summary>
		/// Returns the virtual StereoDownmix value for Java callers.
		/// </summary>
		static int n_GetStereoDownmix (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StereoDownmix;
		}
#pragma warning restore 0169

		static Delegate? cb_setStereoDownmix_I;
#pragma warning disable 0169
		static Delegate GetSetStereoDownmix_IHandler ()
		{
			if (cb_setStereoDownmix_I is null)
				cb_setStereoDownmix_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStereoDownmix_I);
			return cb_setStereoDownmix_I;
		}

		static void n_SetStereoDownmix_I (IntPtr jnienv, IntPtr native__this, int stereoDownmix)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StereoDownmix = stereoDownmix;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int pass-through to the Java object.
		/// </summary>
		public virtual unsafe int StereoDownmix {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getStereoDownmix' and count(parameter)=0]"
			[Register ("getStereoDownmix", "()I", "GetGetStereoDownmixHandler")]
			get {
				const string __id = "getStereoDownmix.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setStereoDownmix", "(I)V", "GetSetStereoDownmix_IHandler")]
			set {
				const string __id = "setStereoDownmix.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getStreamConstruction.
		/// </summary>
		static Delegate? cb_getStreamConstruction;
#pragma warning disable 0169
		static Delegate GetGetStreamConstructionHandler ()
		{
			if (cb_getStreamConstruction is null)
				cb_getStreamConstruction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetStreamConstruction);
			return cb_getStreamConstruction;
		}

		/// <summary>
		/// Answers Java's getStreamConstruction through the managed getter.
		/// </summary>
		static int n_GetStreamConstruction (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.StreamConstruction;
		}
#pragma warning restore 0169

		static Delegate? cb_setStreamConstruction_I;
#pragma warning disable 0169
		static Delegate GetSetStreamConstruction_IHandler ()
		{
			if (cb_setStreamConstruction_I is null)
				cb_setStreamConstruction_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetStreamConstruction_I);
			return cb_setStreamConstruction_I;
		}

		static void n_SetStreamConstruction_I (IntPtr jnienv, IntPtr native__this, int streamConstruction)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.StreamConstruction = streamConstruction;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int stored on the Java object; it is read and written on every access with no caching.
		/// </summary>
		public virtual unsafe int StreamConstruction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getStreamConstruction' and count(parameter)=0]"
			[Register ("getStreamConstruction", "()I", "GetGetStreamConstructionHandler")]
			get {
				const string __id = "getStreamConstruction.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setStreamConstruction", "(I)V", "GetSetStreamConstruction_IHandler")]
			set {
				const string __id = "setStreamConstruction.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to _parseDetails. Its shape has an object-reference argument, so
		/// it takes three handles and returns nothing.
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
		/// Maps both the receiver and the ByteBuffer argument to managed peers, then runs the
		/// virtual _parseDetails so a subclass override parses the buffer.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// This overload gets no jnienv. DoNotTransfer is used because the ByteBuffer reference
			// belongs to the Java caller.
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			// Signature (Ljava/nio/ByteBuffer;)V: one ByteBuffer argument and no result.
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null content becomes IntPtr.Zero, which Java receives as null. Otherwise the
				// buffer's JNI handle is passed; the buffer object itself is not copied.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the ByteBuffer wrapper alive until the Java call returns. Only its raw
				// handle sits in the argument slot, so an early collection could release the
				// reference mid-call.
				global::System.GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Delegate for Java calls to getContent(ByteBuffer), with the same three-handle void shape
		/// as _parseDetails.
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
		/// Routes Java's getContent on a subclass instance to the managed GetContent override,
		/// passing the Java buffer as a ByteBuffer peer.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			// Signature (Ljava/nio/ByteBuffer;)V: the Java method takes a buffer and returns
			// nothing. Results come back only through what the Java side does to that buffer.
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// As in _parseDetails, null is sent as a zero handle and a buffer as its JNI
				// handle.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps byteBuffer reachable until the Java call has finished with the handle.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// Delegate for getDashAudioChannelConfiguration. The return is a JNI reference, so the
		/// delegate returns a handle rather than a number.
		/// </summary>
		static Delegate? cb_getDashAudioChannelConfiguration;
#pragma warning disable 0169
		static Delegate GetGetDashAudioChannelConfigurationHandler ()
		{
			if (cb_getDashAudioChannelConfiguration is null)
				cb_getDashAudioChannelConfiguration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDashAudioChannelConfiguration);
			return cb_getDashAudioChannelConfiguration;
		}

		/// <summary>
		/// A managed override returns an int[]. NewArray copies it into a new Java int array and
		/// hands Java a reference to that copy.
		/// </summary>
		static IntPtr n_GetDashAudioChannelConfiguration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.DTSSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetDashAudioChannelConfiguration ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='DTSSpecificBox']/method[@name='getDashAudioChannelConfiguration' and count(parameter)=0]"
		[Register ("getDashAudioChannelConfiguration", "()[I", "GetGetDashAudioChannelConfigurationHandler")]
		public virtual unsafe int[] GetDashAudioChannelConfiguration ()
		{
			const string __id = "getDashAudioChannelConfiguration.()[I";
			try {
				// The array comes back as a local object reference, not as managed data.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray copies the Java int elements into a new managed int[] and, under
				// TransferLocalRef, releases the local reference. Later changes to the returned
				// array do not reach the Java object.
				return (int[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
			}
		}

		/// <summary>
		/// Member table shared by every instance. It binds the JNI class name to this managed type,
		/// and all property and method calls above look up their Java methods through it by their
		/// __id strings.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/DTSSpecificBox", typeof (DTSSpecificBox));
	}
}
