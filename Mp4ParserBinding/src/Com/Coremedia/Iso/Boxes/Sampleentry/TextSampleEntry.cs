/*
 * Lets .NET code create and drive a Java text sample entry object and its nested BoxRecord and
 * StyleRecord objects through JNI, and lets Java call back into managed overrides. Calls from
 * managed code fill a stack array of JniArgumentValue, look up the Java method by a
 * "name.signature" key in the type's static _members table and invoke it. Their finally blocks
 * release temporary local references and keep argument wrappers alive. Calls from Java go through
 * the Get...Handler methods, which cache one delegate per member pointing at a static n_ method
 * that finds the managed peer and calls the virtual member. Constructors create the Java object in
 * two steps and attach the handle in between.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;

namespace Com.Coremedia.Iso.Boxes.Sampleentry
{
    /// <summary>
    /// The Register attribute ties this managed type to the Java class path shown.
    /// DoNotGenerateAcw=true means no Java wrapper class is produced for this type itself, because
    /// the Java class already exists in the library. Managed subclasses still get their own
    /// wrapper. Members inherited from AbstractSampleEntry are overridden here only where the Java
    /// class declares them again, as GetBox and Parse do.
    /// </summary>
    [Android.Runtime.Register ("com/coremedia/iso/boxes/sampleentry/TextSampleEntry", DoNotGenerateAcw=true)]
    public class TextSampleEntry : global::Com.Coremedia.Iso.Boxes.Sampleentry.AbstractSampleEntry {
        
        /// <summary>
        /// The Register name links this constant to the Java static field TYPE1. Because it is a C#
        /// const, its value is copied into every caller at build time, so editing it here does not
        /// change the Java field and callers must be rebuilt to see a change.
        /// </summary>
        [Register ("TYPE1")]
        public const string Type1 = "tx3g";

        /// <summary>
        /// Mirrors the Java field TYPE_ENCRYPTED in the same way as Type1. It is a four-character
        /// string held on the managed side only.
        /// </summary>
        [Register ("TYPE_ENCRYPTED")]
        public const string TypeEncrypted = "enct";

        static Delegate cb_isContinuousKaraoke;
#pragma warning disable 0169
        static Delegate cb_setContinuousKaraoke_Z;
#pragma warning restore 0169
        static Delegate cb_isFillTextRegion;
#pragma warning disable 0169
        static Delegate cb_setFillTextRegion_Z;
#pragma warning restore 0169
        static Delegate cb_getHorizontalJustification;
#pragma warning disable 0169
        static Delegate cb_setHorizontalJustification_I;
#pragma warning restore 0169
        static Delegate cb_isScrollDirection;
#pragma warning disable 0169
        static Delegate cb_setScrollDirection_Z;
#pragma warning restore 0169
        static Delegate cb_isScrollIn;
#pragma warning disable 0169
        static Delegate cb_setScrollIn_Z;
#pragma warning restore 0169
        static Delegate cb_isScrollOut;
#pragma warning disable 0169
        static Delegate cb_setScrollOut_Z;
#pragma warning restore 0169
        static Delegate cb_getVerticalJustification;
#pragma warning disable 0169
        static Delegate cb_setVerticalJustification_I;
#pragma warning restore 0169
        static Delegate cb_isWriteTextVertically;
#pragma warning disable 0169
        static Delegate cb_setWriteTextVertically_Z;
#pragma warning restore 0169
        static Delegate cb_getBackgroundColorRgba;
        static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
        static Delegate cb_getBoxRecord;
        static Delegate cb_getStyleRecord;
        static Delegate cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
#pragma warning disable 0169
        static Delegate cb_setBackgroundColorRgba_arrayI;
#pragma warning restore 0169
        static Delegate cb_setBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_;
        static Delegate cb_setStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_;
#pragma warning disable 0169
        static Delegate cb_setType_Ljava_lang_String_;
#pragma warning restore 0169
		/// <summary>
		/// Returns the JNI class reference resolved by _members for the Java class named in the
		/// Register attribute. The new modifier hides the base class member, so code that asks this
		/// type for its class_ref gets TextSampleEntry's class and not AbstractSampleEntry's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Gives the runtime this type's own method and type table, so lookups made through an
		/// instance of this exact type use TextSampleEntry's Java class and cached method IDs.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime where this type's Java implementation
		/// begins. When the instance is a managed subclass, calls through _members are made
		/// non-virtually against this Java class. That way a managed override that calls base
		/// reaches the Java code instead of looping back into itself through Java's virtual
		/// dispatch.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists, for example
		/// one returned from Java. The transfer value says whether the wrapper takes over the
		/// incoming reference or must leave it to its owner.
		/// </summary>
		protected TextSampleEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once, when the type is first used. It keys every member call by its
		/// "name.signature" string and resolves and caches the Java method ID on first use, so
		/// later calls skip the lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/sampleentry/TextSampleEntry", typeof (TextSampleEntry));
		
		// Constructor and Methods
		[Register (".ctor", "()V", "")]
		public unsafe TextSampleEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, such as when Java created the object and the
			// runtime is activating its managed peer, a second Java instance must not be made, so
			// the constructor stops here.
			if (Handle != IntPtr.Zero)
				return;
			
			// Passing GetType() instead of the fixed type means that a managed subclass allocates
			// its own Java wrapper class, so Java-side virtual calls can reach its overrides.
			// TransferLocalRef lets SetHandle take over the local reference returned by
			// StartCreateInstance and keep a longer-lived one in its place.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, 
					JniHandleOwnership.TransferLocalRef);
			// The Java constructor runs only now, after the handle is attached. Any virtual method
			// the Java constructor calls can therefore already find this managed peer. Swapping
			// the order of these two steps would leave such calls without a peer.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			
		}
		/// <summary>
		/// Same two-step creation as the parameterless constructor, with the string converted to a
		/// Java string before the call and released afterwards.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe TextSampleEntry (string type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			
			// NewString makes a JNI local reference to a new Java string copied from the managed
			// one. The reference has to be freed explicitly, which the finally block does.
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				// The argument buffer sits on the stack, so nothing is allocated on the managed
				// heap and it lives only until the method returns. Its length of one matches the
				// single parameter in the "(Ljava/lang/String;)V" signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args).Handle, 
						JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Runs even if StartCreateInstance or the Java constructor throws, so the local
				// reference is not leaked. Freeing it does not affect the Java string if the Java
				// object stored it, because Java's own field reference keeps the string reachable.
				JNIEnv.DeleteLocalRef (native_type);
			}
		}

		/// <summary>
		/// Both accessors are virtual, so a managed subclass can override either of them. Java
		/// reaches an override through the handler names given in the Register attributes, and a
		/// base call from an override goes back to the Java isContinuousKaraoke or
		/// setContinuousKaraoke.
		/// </summary>
		public virtual unsafe bool ContinuousKaraoke {
			[Register ("isContinuousKaraoke", "()Z", "GetIsContinuousKaraokeHandler")]
			get {
				// The key joins the Java method name and its JNI signature with a dot. It must
				// match the Java declaration exactly or the method lookup fails at run time; here
				// "()Z" means no parameters and a boolean result.
				const string __id = "isContinuousKaraoke.()Z";
				try {
					// Null is passed for the arguments because the Java method takes none. Whether
					// the call is virtual or non-virtual is decided from the instance's type as
					// described at ThresholdType.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// The managed bool is wrapped as a JNI boolean and handed to the Java setter. There is
			// no return value to marshal.
			[Register ("setContinuousKaraoke", "(Z)V", "GetSetContinuousKaraoke_ZHandler")] set {
				const string __id = "setContinuousKaraoke.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// Creates the delegate only on the first request and returns the cached one after that.
		/// JNINativeWrapper.CreateDelegate wraps n_IsContinuousKaraoke so that a managed exception
		/// thrown during a call from Java is handled by the runtime instead of unwinding through
		/// native frames.
		/// </summary>
		static Delegate GetIsContinuousKaraokeHandler ()
		{
			if (cb_isContinuousKaraoke == null)
				cb_isContinuousKaraoke = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsContinuousKaraoke);
			return cb_isContinuousKaraoke;
		}

		/// <summary>
		/// Java calls this when a managed subclass has been registered for the Java class.
		/// DoNotTransfer is used because native__this belongs to the calling JNI frame. Reading the
		/// virtual property makes an override supply the value. If there is no override, the base
		/// getter calls Java non-virtually, so the call does not loop.
		/// </summary>
		static bool n_IsContinuousKaraoke (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContinuousKaraoke;
		}

		/// <summary>
		/// Lazy cache for the setter callback, built the same way as the getter handler. The cast
		/// to _JniMarshal_PPZ_V fixes the native shape: two pointers, a boolean, and no result.
		/// </summary>
		static Delegate GetSetContinuousKaraoke_ZHandler ()
		{
			if (cb_setContinuousKaraoke_Z == null)
				cb_setContinuousKaraoke_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetContinuousKaraoke_Z);
			return cb_setContinuousKaraoke_Z;
		}

		/// <summary>
		/// Turns Java's call into an assignment on the managed property. An override of the setter
		/// therefore sees every value Java sets through a managed subclass.
		/// </summary>
		static void n_SetContinuousKaraoke_Z (IntPtr jnienv, IntPtr native__this, bool continuousKaraoke)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ContinuousKaraoke = continuousKaraoke;
		}

		/// <summary>
		/// Forwards to isFillTextRegion and setFillTextRegion. A subclass that overrides only the
		/// getter still has its setter go straight to Java, so the value it reports and the value
		/// Java holds can differ.
		/// </summary>
		public virtual unsafe bool FillTextRegion {
			[Register ("isFillTextRegion", "()Z", "GetIsFillTextRegionHandler")]
			get {
				// The signature part matches the "()Z" in the Register attribute above. The two
				// must change together.
				const string __id = "isFillTextRegion.()Z";
				try {
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setFillTextRegion", "(Z)V", "GetSetFillTextRegion_ZHandler")] set {
				const string __id = "setFillTextRegion.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// The handler name returned here is the third argument of the getter's Register attribute.
		/// Renaming this method without updating that string breaks callbacks from Java.
		/// </summary>
		static Delegate GetIsFillTextRegionHandler ()
		{
			if (cb_isFillTextRegion == null)
				cb_isFillTextRegion = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFillTextRegion);
			return cb_isFillTextRegion;
		}

		/// <summary>
		/// Resolves the peer and returns whatever the managed getter reports as a JNI boolean.
		/// </summary>
		static bool n_IsFillTextRegion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FillTextRegion;
		}

		/// <summary>
		/// Same lazy cache pattern, kept apart from the getter's so that each Java method maps to
		/// exactly one delegate.
		/// </summary>
		static Delegate GetSetFillTextRegion_ZHandler ()
		{
			if (cb_setFillTextRegion_Z == null)
				cb_setFillTextRegion_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFillTextRegion_Z);
			return cb_setFillTextRegion_Z;
		}

		/// <summary>
		/// The value Java passes is applied through the managed setter. Without an override, the
		/// call ends up back at the Java setFillTextRegion.
		/// </summary>
		static void n_SetFillTextRegion_Z (IntPtr jnienv, IntPtr native__this, bool fillTextRegion)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.FillTextRegion = fillTextRegion;
		}

		/// <summary>
		/// The int travels to and from Java unchanged as a 32-bit JNI int. No range check happens
		/// on this side, so negative or large values, such as -1 or 1000, reach the Java setter as
		/// they are, and any limits are up to the Java code.
		/// </summary>
		public virtual unsafe int HorizontalJustification {
			[Register ("getHorizontalJustification", "()I", "GetGetHorizontalJustificationHandler")]
			get {
				const string __id = "getHorizontalJustification.()I";
				try {
					// InvokeVirtualInt32Method returns the Java int directly, so no conversion or
					// reference handling is needed.
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setHorizontalJustification", "(I)V", "GetSetHorizontalJustification_IHandler")] set {
				const string __id = "setHorizontalJustification.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value is placed in the single JNI argument slot matching "(I)V".
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// Builds the getter callback with the _JniMarshal_PP_I shape: JNI environment and instance
		/// pointers in, an int out.
		/// </summary>
		static Delegate GetGetHorizontalJustificationHandler ()
		{
			if (cb_getHorizontalJustification == null)
				cb_getHorizontalJustification = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetHorizontalJustification);
			return cb_getHorizontalJustification;
		}

		/// <summary>
		/// Returns the managed property's value to Java. An override in a subclass can report a
		/// different number than the Java field holds.
		/// </summary>
		static int n_GetHorizontalJustification (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.HorizontalJustification;
		}

		static Delegate GetSetHorizontalJustification_IHandler ()
		{
			if (cb_setHorizontalJustification_I == null)
				cb_setHorizontalJustification_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetHorizontalJustification_I);
			return cb_setHorizontalJustification_I;
		}

		/// <summary>
		/// Java's int argument arrives as horizontalJustification and is assigned through the
		/// virtual property.
		/// </summary>
		static void n_SetHorizontalJustification_I (IntPtr jnienv, IntPtr native__this, int horizontalJustification)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.HorizontalJustification = horizontalJustification;
		}

		/// <summary>
		/// Maps to isScrollDirection and setScrollDirection. It is a plain boolean with no link on
		/// this side to ScrollIn or ScrollOut.
		/// </summary>
		public virtual unsafe bool ScrollDirection {
			[Register ("isScrollDirection", "()Z", "GetIsScrollDirectionHandler")]
			get {
				const string __id = "isScrollDirection.()Z";
				try {
					// Boolean result read with no arguments, keyed by "isScrollDirection.()Z".
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setScrollDirection", "(Z)V", "GetSetScrollDirection_ZHandler")] set {
				const string __id = "setScrollDirection.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// The cached delegate points at n_IsScrollDirection and is returned to the runtime
		/// whenever it registers native methods for a subclass.
		/// </summary>
		static Delegate GetIsScrollDirectionHandler ()
		{
			if (cb_isScrollDirection == null)
				cb_isScrollDirection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsScrollDirection);
			return cb_isScrollDirection;
		}

		static bool n_IsScrollDirection (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ScrollDirection;
		}

		static Delegate GetSetScrollDirection_ZHandler ()
		{
			if (cb_setScrollDirection_Z == null)
				cb_setScrollDirection_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetScrollDirection_Z);
			return cb_setScrollDirection_Z;
		}

		/// <summary>
		/// The parameter is named scrollOutIn, but the value is assigned to ScrollDirection, as the
		/// body shows.
		/// </summary>
		static void n_SetScrollDirection_Z (IntPtr jnienv, IntPtr native__this, bool scrollOutIn)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ScrollDirection = scrollOutIn;
		}

		/// <summary>
		/// Maps to isScrollIn and setScrollIn. It is stored on the Java side, separate from
		/// ScrollOut.
		/// </summary>
		public virtual unsafe bool ScrollIn {
			[Register ("isScrollIn", "()Z", "GetIsScrollInHandler")]
			get {
				const string __id = "isScrollIn.()Z";
				try {
					// Reads the Java boolean. Each call crosses JNI, so a caller reading it in a
					// loop pays that cost each time.
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setScrollIn", "(Z)V", "GetSetScrollIn_ZHandler")] set {
				const string __id = "setScrollIn.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// Lazy creation as for the other getters. The delegate is built on first request and never
		/// replaced.
		/// </summary>
		static Delegate GetIsScrollInHandler ()
		{
			if (cb_isScrollIn == null)
				cb_isScrollIn = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsScrollIn);
			return cb_isScrollIn;
		}

		/// <summary>
		/// Lets a managed override of ScrollIn answer Java's isScrollIn calls.
		/// </summary>
		static bool n_IsScrollIn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ScrollIn;
		}

		static Delegate GetSetScrollIn_ZHandler ()
		{
			if (cb_setScrollIn_Z == null)
				cb_setScrollIn_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetScrollIn_Z);
			return cb_setScrollIn_Z;
		}

		/// <summary>
		/// Writes Java's scrollIn value through the managed setter.
		/// </summary>
		static void n_SetScrollIn_Z (IntPtr jnienv, IntPtr native__this, bool scrollIn)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ScrollIn = scrollIn;
		}

		/// <summary>
		/// Maps to isScrollOut and setScrollOut, with the same accessor pattern as ScrollIn.
		/// </summary>
		public virtual unsafe bool ScrollOut {
			[Register ("isScrollOut", "()Z", "GetIsScrollOutHandler")]
			get {
				const string __id = "isScrollOut.()Z";
				try {
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setScrollOut", "(Z)V", "GetSetScrollOut_ZHandler")] set {
				const string __id = "setScrollOut.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// Builds and caches the delegate for Java calls to isScrollOut.
		/// </summary>
		static Delegate GetIsScrollOutHandler ()
		{
			if (cb_isScrollOut == null)
				cb_isScrollOut = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsScrollOut);
			return cb_isScrollOut;
		}

		static bool n_IsScrollOut (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ScrollOut;
		}

		static Delegate GetSetScrollOut_ZHandler ()
		{
			if (cb_setScrollOut_Z == null)
				cb_setScrollOut_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetScrollOut_Z);
			return cb_setScrollOut_Z;
		}

		/// <summary>
		/// This parameter also carries the name scrollOutIn. Here the value is assigned to
		/// ScrollOut.
		/// </summary>
		static void n_SetScrollOut_Z (IntPtr jnienv, IntPtr native__this, bool scrollOutIn)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ScrollOut = scrollOutIn;
		}

		/// <summary>
		/// Integer property forwarded to getVerticalJustification and setVerticalJustification. As
		/// with HorizontalJustification, no bounds are checked before the value reaches Java.
		/// </summary>
		public virtual unsafe int VerticalJustification {
			[Register ("getVerticalJustification", "()I", "GetGetVerticalJustificationHandler")]
			get {
				const string __id = "getVerticalJustification.()I";
				try {
					// The int result is returned as it is, keyed by
					// "getVerticalJustification.()I".
					int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setVerticalJustification", "(I)V", "GetSetVerticalJustification_IHandler")] set {
				const string __id = "setVerticalJustification.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// The cached delegate has the int-returning _JniMarshal_PP_I shape.
		/// </summary>
		static Delegate GetGetVerticalJustificationHandler ()
		{
			if (cb_getVerticalJustification == null)
				cb_getVerticalJustification = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetVerticalJustification);
			return cb_getVerticalJustification;
		}

		static int n_GetVerticalJustification (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.VerticalJustification;
		}

		static Delegate GetSetVerticalJustification_IHandler ()
		{
			if (cb_setVerticalJustification_I == null)
				cb_setVerticalJustification_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetVerticalJustification_I);
			return cb_setVerticalJustification_I;
		}

		/// <summary>
		/// Assigns Java's argument through the managed property so a subclass override sees it.
		/// </summary>
		static void n_SetVerticalJustification_I (IntPtr jnienv, IntPtr native__this, int verticalJustification)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.VerticalJustification = verticalJustification;
		}

		/// <summary>
		/// Boolean forwarded to isWriteTextVertically and setWriteTextVertically, with the same
		/// virtual-or-non-virtual dispatch rules as the other properties.
		/// </summary>
		public virtual unsafe bool WriteTextVertically {
			[Register ("isWriteTextVertically", "()Z", "GetIsWriteTextVerticallyHandler")]
			get {
				const string __id = "isWriteTextVertically.()Z";
				try {
					bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setWriteTextVertically", "(Z)V", "GetSetWriteTextVertically_ZHandler")] set {
				const string __id = "setWriteTextVertically.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		/// <summary>
		/// Lazy delegate for Java calls to isWriteTextVertically.
		/// </summary>
		static Delegate GetIsWriteTextVerticallyHandler ()
		{
			if (cb_isWriteTextVertically == null)
				cb_isWriteTextVertically = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsWriteTextVertically);
			return cb_isWriteTextVertically;
		}

		static bool n_IsWriteTextVertically (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WriteTextVertically;
		}

		static Delegate GetSetWriteTextVertically_ZHandler ()
		{
			if (cb_setWriteTextVertically_Z == null)
				cb_setWriteTextVertically_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetWriteTextVertically_Z);
			return cb_setWriteTextVertically_Z;
		}

		/// <summary>
		/// Applies Java's value through the managed setter.
		/// </summary>
		static void n_SetWriteTextVertically_Z (IntPtr jnienv, IntPtr native__this, bool writeTextVertically)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteTextVertically = writeTextVertically;
		}

		/// <summary>
		/// Shown as a method rather than a property because it returns an array. The array is a
		/// managed copy of the Java one, so changing its elements does not change the Java object,
		/// and the caller must pass it to SetBackgroundColorRgba to store changes.
		/// </summary>
		[Register ("getBackgroundColorRgba", "()[I", "GetGetBackgroundColorRgbaHandler")]
		public virtual unsafe int[] GetBackgroundColorRgba ()
		{
			const string __id = "getBackgroundColorRgba.()[I";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetArray copies the Java int array into a new managed int[]. TransferLocalRef
				// makes it release the local reference after copying. The cast is needed because
				// GetArray returns a general Array.
				return (int[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
			}
		}
		
		/// <summary>
		/// The cast to _JniMarshal_PP_L makes the delegate return a JNI object reference, here the
		/// array handed back to Java.
		/// </summary>
		static Delegate GetGetBackgroundColorRgbaHandler ()
		{
			if (cb_getBackgroundColorRgba == null)
				cb_getBackgroundColorRgba = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBackgroundColorRgba);
			return cb_getBackgroundColorRgba;
		}

		/// <summary>
		/// Used when Java calls getBackgroundColorRgba on a managed subclass. The managed array is
		/// copied into a new Java int array, and the returned local reference passes to the Java
		/// caller.
		/// </summary>
		static IntPtr n_GetBackgroundColorRgba (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetBackgroundColorRgba ());
		}

		/// <summary>
		/// Overrides the base class member so the call reaches the Java class's own getBox. The
		/// interface parameter is cast to Java.Lang.Object to reach its Handle, so a non-null
		/// argument must be a Java.Lang.Object-derived implementation or the cast throws. A null
		/// argument is sent to Java as null.
		/// </summary>
		[Register ("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
		public override unsafe void GetBox (global::Java.Nio.Channels.IWritableByteChannel? writableByteChannel)
		{
			const string __id = "getBox.(Ljava/nio/channels/WritableByteChannel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((writableByteChannel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) writableByteChannel).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the channel wrapper from being collected and finalized while Java is still
				// using the handle taken from it. Without this, the handle could be released
				// partway through the call.
				GC.KeepAlive (writableByteChannel);
			}
		}
		
		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// Java's channel reference is wrapped as IWritableByteChannel without taking ownership,
		/// then passed to the managed override.
		/// </summary>
		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_writableByteChannel)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.Channels.IWritableByteChannel? writableByteChannel = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_writableByteChannel, JniHandleOwnership.DoNotTransfer);
			__this.GetBox (writableByteChannel);
		}

		/// <summary>
		/// Returns the Java record as a BoxRecord. GetObject takes over the local reference from
		/// the call and may return null when Java does.
		/// </summary>
		[Register ("getBoxRecord", "()Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$BoxRecord;", "GetGetBoxRecordHandler")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord? GetBoxRecord ()
		{
			const string __id = "getBoxRecord.()Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$BoxRecord;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference to GetObject, so the code here does
				// not free it.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate GetGetBoxRecordHandler ()
		{
			if (cb_getBoxRecord == null)
				cb_getBoxRecord = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBoxRecord);
			return cb_getBoxRecord;
		}

		/// <summary>
		/// ToLocalJniHandle makes a new local reference to the managed result's Java object for the
		/// Java caller to use.
		/// </summary>
		static IntPtr n_GetBoxRecord (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetBoxRecord ());
		}

		/// <summary>
		/// Works like GetBoxRecord, but for the StyleRecord nested type and the getStyleRecord
		/// method.
		/// </summary>
		[Register ("getStyleRecord", "()Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$StyleRecord;", "GetGetStyleRecordHandler")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord? GetStyleRecord ()
		{
			const string __id = "getStyleRecord.()Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$StyleRecord;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		static Delegate GetGetStyleRecordHandler ()
		{
			if (cb_getStyleRecord == null)
				cb_getStyleRecord = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetStyleRecord);
			return cb_getStyleRecord;
		}

		static IntPtr n_GetStyleRecord (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed result to Java as a fresh local reference.
			return JNIEnv.ToLocalJniHandle (__this.GetStyleRecord ());
		}

		/// <summary>
		/// The four JNI arguments are filled in the order of the signature: data source, header
		/// buffer, a 64-bit content size, then the box parser. Reordering the slots would hand Java
		/// values of the wrong type. Each null reference argument is sent as a Java null.
		/// </summary>
		[Register ("parse", "(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V", "GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler")]
		public override unsafe void Parse (global::Com.Googlecode.Mp4parser.IDataSource? dataSource, global::Java.Nio.ByteBuffer? header, long contentSize, global::Com.Coremedia.Iso.IBoxParser? boxParser)
		{
			const string __id = "parse.(Lcom/googlecode/mp4parser/DataSource;Ljava/nio/ByteBuffer;JLcom/coremedia/iso/BoxParser;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
				__args [1] = new JniArgumentValue ((header == null) ? IntPtr.Zero : ((global::Java.Lang.Object) header).Handle);
				// contentSize travels as a JNI long ("J"), so values beyond the int range, such as
				// 5000000000, pass through intact.
				__args [2] = new JniArgumentValue (contentSize);
				__args [3] = new JniArgumentValue ((boxParser == null) ? IntPtr.Zero : ((global::Java.Lang.Object) boxParser).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The three reference arguments are kept alive until the Java call returns.
				// contentSize is a value, so it needs no such guard.
				GC.KeepAlive (dataSource);
				GC.KeepAlive (header);
				GC.KeepAlive (boxParser);
			}
		}
		
		static Delegate GetParse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_Handler ()
		{
			if (cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ == null)
				cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLJL_V) n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_);
			return cb_parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_;
		}

		/// <summary>
		/// Each incoming reference is wrapped without taking ownership, because the JNI caller
		/// still owns it. contentSize arrives already as a long, and the managed Parse override
		/// then receives all four.
		/// </summary>
		static void n_Parse_Lcom_googlecode_mp4parser_DataSource_Ljava_nio_ByteBuffer_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataSource, IntPtr native_header, long contentSize, IntPtr native_boxParser)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Googlecode.Mp4parser.IDataSource? dataSource = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource> (native_dataSource, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer? header = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_header, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.IBoxParser? boxParser = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (native_boxParser, JniHandleOwnership.DoNotTransfer);
			__this.Parse (dataSource, header, contentSize, boxParser);
		}

		/// <summary>
		/// The Java method can change the array, so its contents are copied back into the caller's
		/// array after the call. For example, if Java sets element 0 to 10, backgroundColorRgba[0]
		/// is 10 when this method returns.
		/// </summary>
		[Register ("setBackgroundColorRgba", "([I)V", "GetSetBackgroundColorRgba_arrayIHandler")]
		public virtual unsafe void SetBackgroundColorRgba (int[] backgroundColorRgba)
		{
			const string __id = "setBackgroundColorRgba.([I)V";
			// NewArray builds a new Java int array holding a copy of the managed elements. That
			// Java copy is what the method receives.
			IntPtr native_backgroundColorRgba = JNIEnv.NewArray (backgroundColorRgba);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_backgroundColorRgba);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The copy back and the release of the local reference happen only for a non-null
				// array, so both the copy and the release are skipped when null was passed.
				if (backgroundColorRgba != null) {
					JNIEnv.CopyArray (native_backgroundColorRgba, backgroundColorRgba);
					JNIEnv.DeleteLocalRef (native_backgroundColorRgba);
				}
				GC.KeepAlive (backgroundColorRgba);
			}
		}
		
		/// <summary>
		/// The _JniMarshal_PPL_V shape takes one object reference, which here is the Java int
		/// array.
		/// </summary>
		static Delegate GetSetBackgroundColorRgba_arrayIHandler ()
		{
			if (cb_setBackgroundColorRgba_arrayI == null)
				cb_setBackgroundColorRgba_arrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBackgroundColorRgba_arrayI);
			return cb_setBackgroundColorRgba_arrayI;
		}

		static void n_SetBackgroundColorRgba_arrayI (IntPtr jnienv, IntPtr native__this, IntPtr native_backgroundColorRgba)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies Java's array into a managed int[] without releasing Java's reference, then
			// calls the managed method. Afterwards the managed contents are copied back so the
			// Java caller sees any changes the override made.
			int[]? backgroundColorRgba = (int[]?) JNIEnv.GetArray (native_backgroundColorRgba, JniHandleOwnership.DoNotTransfer, typeof (int));
			__this.SetBackgroundColorRgba (backgroundColorRgba);
			if (backgroundColorRgba != null)
				JNIEnv.CopyArray (backgroundColorRgba, native_backgroundColorRgba);
		}

		/// <summary>
		/// BoxRecord derives from Java.Lang.Object, so its Handle is read directly without the cast
		/// the interface parameters need. A null record is sent to Java as null.
		/// </summary>
		[Register ("setBoxRecord", "(Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$BoxRecord;)V", "GetSetBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_Handler")]
		public virtual unsafe void SetBoxRecord (global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord? boxRecord)
		{
			const string __id = "setBoxRecord.(Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$BoxRecord;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((boxRecord == null) ? IntPtr.Zero : boxRecord.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the record wrapper alive until setBoxRecord returns, so its Java reference
				// stays valid during the call.
				GC.KeepAlive (boxRecord);
			}
		}
		
		static Delegate GetSetBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_Handler ()
		{
			if (cb_setBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_ == null)
				cb_setBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_);
			return cb_setBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_;
		}

		/// <summary>
		/// Wraps Java's reference as a BoxRecord, reusing or creating the managed peer, and hands
		/// it to the managed override.
		/// </summary>
		static void n_SetBoxRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_BoxRecord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_boxRecord)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord? boxRecord = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord> (native_boxRecord, JniHandleOwnership.DoNotTransfer);
			__this.SetBoxRecord (boxRecord);
		}

		/// <summary>
		/// Same marshaling as SetBoxRecord, for the StyleRecord type and setStyleRecord.
		/// </summary>
		[Register ("setStyleRecord", "(Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$StyleRecord;)V", "GetSetStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_Handler")]
		public virtual unsafe void SetStyleRecord (global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord? styleRecord)
		{
			const string __id = "setStyleRecord.(Lcom/coremedia/iso/boxes/sampleentry/TextSampleEntry$StyleRecord;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((styleRecord == null) ? IntPtr.Zero : styleRecord.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (styleRecord);
			}
		}
		
		static Delegate GetSetStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_Handler ()
		{
			if (cb_setStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_ == null)
				cb_setStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_);
			return cb_setStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_;
		}

		/// <summary>
		/// Passes the wrapped StyleRecord, or null, to the managed override.
		/// </summary>
		static void n_SetStyleRecord_Lcom_coremedia_iso_boxes_sampleentry_TextSampleEntry_StyleRecord_ (IntPtr jnienv, IntPtr native__this, IntPtr native_styleRecord)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord? styleRecord = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord> (native_styleRecord, JniHandleOwnership.DoNotTransfer);
			__this.SetStyleRecord (styleRecord);
		}

		/// <summary>
		/// Converts the string to a Java string for the call and frees that local reference
		/// afterwards, even if the Java method throws.
		/// </summary>
		[Register ("setType", "(Ljava/lang/String;)V", "GetSetType_Ljava_lang_String_Handler")]
		public virtual unsafe void SetType (string type)
		{
			const string __id = "setType.(Ljava/lang/String;)V";
			IntPtr native_type = JNIEnv.NewString (type);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_type);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_type);
			}
		}
		
		static Delegate GetSetType_Ljava_lang_String_Handler ()
		{
			if (cb_setType_Ljava_lang_String_ == null)
				cb_setType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetType_Ljava_lang_String_);
			return cb_setType_Ljava_lang_String_;
		}

		/// <summary>
		/// GetString copies the Java string into a managed string without releasing the caller's
		/// reference, and the result may be null.
		/// </summary>
		static void n_SetType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_type)
		{
			global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? type = JNIEnv.GetString (native_type, JniHandleOwnership.DoNotTransfer);
			__this.SetType (type);
		}

		/// <summary>
		/// Wraps the Java nested class TextSampleEntry$BoxRecord. It has its own _members table and
		/// callback fields, separate from the outer type's, so its method keys resolve against the
		/// nested Java class.
		/// </summary>
		[Register ("com/coremedia/iso/boxes/sampleentry/TextSampleEntry$BoxRecord", DoNotGenerateAcw=true)]
		public class BoxRecord : global::Java.Lang.Object {
			
			/// <summary>
			/// These delegate caches belong to BoxRecord alone. StyleRecord declares fields with
			/// the same names, but they are separate statics.
			/// </summary>
			static Delegate cb_getSize;
			static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
			static Delegate cb_parse_Ljava_nio_ByteBuffer_;
			/// <summary>
			/// The nested type's JNI class reference, hiding the one inherited from
			/// Java.Lang.Object.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			
			/// <summary>
			/// Gives the runtime BoxRecord's own method table rather than Java.Lang.Object's.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			
			/// <summary>
			/// Threshold values for BoxRecord. A managed subclass of BoxRecord has base calls made
			/// non-virtually against this Java class.
			/// </summary>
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
			/// Wraps an existing Java BoxRecord, for example one returned by GetBoxRecord.
			/// </summary>
			protected BoxRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The '$' in the class path is the JNI form of a nested class name and must match it
			/// for the lookup to succeed.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/sampleentry/TextSampleEntry$BoxRecord", typeof (BoxRecord));
			
			// Constructor and Methods
			[Register (".ctor", "()V", "")]
			public unsafe BoxRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;
				
				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, 
						JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				
			}
			/// <summary>
			/// Creates a Java record from four edge values. Their slot order must match the
			/// "(IIII)V" signature: new BoxRecord(0, 0, 60, 400) sends top=0, left=0, bottom=60,
			/// right=400 in that order.
			/// </summary>
			[Register (".ctor", "(IIII)V", "")]
			public unsafe BoxRecord (int top, int left, int bottom, int right) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;
				
				// Four stack slots, one for each int parameter. No local references are created,
				// so nothing needs releasing afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (top);
				__args [1] = new JniArgumentValue (left);
				__args [2] = new JniArgumentValue (bottom);
				__args [3] = new JniArgumentValue (right);
				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("(IIII)V", GetType (), __args).Handle, 
						JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(IIII)V", this, __args);
			}

			/// <summary>
			/// Read-only, because only a getSize getter is registered. Its value comes from the
			/// Java object each time it is read.
			/// </summary>
			public virtual unsafe int Size {
				[Register ("getSize", "()I", "GetGetSizeHandler")]
				get {
					const string __id = "getSize.()I";
					try {
						int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}
			
			/// <summary>
			/// Lazy delegate for Java calls to getSize on a managed BoxRecord subclass.
			/// </summary>
			static Delegate GetGetSizeHandler ()
			{
				if (cb_getSize == null)
					cb_getSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSize);
				return cb_getSize;
			}

			/// <summary>
			/// Returns the managed Size, so an override can report a different size to Java.
			/// </summary>
			static int n_GetSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Size;
			}

			/// <summary>
			/// The ByteBuffer wrapper refers to the same Java buffer rather than a copy, so any
			/// writes or position changes the Java method makes are visible through bb afterwards.
			/// </summary>
			[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
			public virtual unsafe void GetContent (global::Java.Nio.ByteBuffer? bb)
			{
				const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((bb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the buffer wrapper reachable until the Java call has finished with its
					// handle.
					GC.KeepAlive (bb);
				}
			}
			
			static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
			{
				if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
					cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
				return cb_getContent_Ljava_nio_ByteBuffer_;
			}

			static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
			{
				global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Nio.ByteBuffer? bb = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_bb, JniHandleOwnership.DoNotTransfer);
				__this.GetContent (bb);
			}

			[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
			public virtual unsafe void Parse (global::Java.Nio.ByteBuffer? @in)
			{
				const string __id = "parse.(Ljava/nio/ByteBuffer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (@in);
				}
			}
			
			static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
			{
				if (cb_parse_Ljava_nio_ByteBuffer_ == null)
					cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Parse_Ljava_nio_ByteBuffer_);
				return cb_parse_Ljava_nio_ByteBuffer_;
			}

			/// <summary>
			/// Wraps Java's buffer reference without taking ownership and passes it to the managed
			/// Parse.
			/// </summary>
			static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native__in)
			{
				global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.BoxRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Nio.ByteBuffer? @in = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native__in, JniHandleOwnership.DoNotTransfer);
				__this.Parse (@in);
			}

		}
		
		/// <summary>
		/// Wraps the Java nested class TextSampleEntry$StyleRecord. It is built like BoxRecord but
		/// has a constructor that also takes an int array.
		/// </summary>
		[Register ("com/coremedia/iso/boxes/sampleentry/TextSampleEntry$StyleRecord", DoNotGenerateAcw=true)]
		public class StyleRecord : global::Java.Lang.Object {
			
			/// <summary>
			/// Delegate caches for StyleRecord only. They are distinct from BoxRecord's fields with
			/// the same names.
			/// </summary>
			static Delegate cb_getSize;
			static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
			static Delegate cb_parse_Ljava_nio_ByteBuffer_;
			internal new static IntPtr class_ref {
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
			/// Wraps an existing Java StyleRecord, such as the result of GetStyleRecord.
			/// </summary>
			protected StyleRecord (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// The method table for the nested Java class, created once when StyleRecord is first
			/// used.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/sampleentry/TextSampleEntry$StyleRecord", typeof (StyleRecord));
			
			// Constructor and Methods
			[Register (".ctor", "()V", "")]
			public unsafe StyleRecord () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;
				
				SetHandle (
						_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, 
						JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				
			}
			/// <summary>
			/// The six slots follow "(IIIII[I)V": five ints in the order startChar, endChar,
			/// fontId, faceStyleFlags, fontSize, then the text colour array. Java may change the
			/// array during construction, and its contents are copied back into textColor.
			/// </summary>
			[Register (".ctor", "(IIIII[I)V", "")]
			public unsafe StyleRecord (int startChar, int endChar, int fontId, int faceStyleFlags, int fontSize, int[] textColor) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;
				
				// The managed array is copied into a new Java int array before the constructor
				// call.
				IntPtr native_textColor = JNIEnv.NewArray (textColor);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [6];
					__args [0] = new JniArgumentValue (startChar);
					__args [1] = new JniArgumentValue (endChar);
					__args [2] = new JniArgumentValue (fontId);
					__args [3] = new JniArgumentValue (faceStyleFlags);
					__args [4] = new JniArgumentValue (fontSize);
					__args [5] = new JniArgumentValue (native_textColor);
					SetHandle (
							_members.InstanceMethods.StartCreateInstance ("(IIIII[I)V", GetType (), __args).Handle, 
							JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(IIIII[I)V", this, __args);
				} finally {
					// Guarded by a null check, so the copy back and the release of the local
					// reference happen only when an array was supplied.
					if (textColor != null) {
						JNIEnv.CopyArray (native_textColor, textColor);
						JNIEnv.DeleteLocalRef (native_textColor);
					}
					GC.KeepAlive (textColor);
				}
			}

			/// <summary>
			/// Read-only size forwarded to Java's getSize.
			/// </summary>
			public virtual unsafe int Size {
				[Register ("getSize", "()I", "GetGetSizeHandler")]
				get {
					const string __id = "getSize.()I";
					try {
						int __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}
			
			static Delegate GetGetSizeHandler ()
			{
				if (cb_getSize == null)
					cb_getSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSize);
				return cb_getSize;
			}

			/// <summary>
			/// Lets a managed override answer Java's getSize.
			/// </summary>
			static int n_GetSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Size;
			}

			/// <summary>
			/// Forwards the same Java buffer to getContent, so Java's writes are visible through
			/// bb.
			/// </summary>
			[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
			public virtual unsafe void GetContent (global::Java.Nio.ByteBuffer? bb)
			{
				const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((bb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (bb);
				}
			}
			
			static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
			{
				if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
					cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
				return cb_getContent_Ljava_nio_ByteBuffer_;
			}

			/// <summary>
			/// Wraps Java's buffer for the managed GetContent override without taking ownership.
			/// </summary>
			static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
			{
				global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Nio.ByteBuffer? bb = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_bb, JniHandleOwnership.DoNotTransfer);
				__this.GetContent (bb);
			}

			/// <summary>
			/// Forwards the buffer to the Java parse method, with a null buffer sent as a Java
			/// null.
			/// </summary>
			[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
			public virtual unsafe void Parse (global::Java.Nio.ByteBuffer? @in)
			{
				const string __id = "parse.(Ljava/nio/ByteBuffer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (@in);
				}
			}
			
			static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
			{
				if (cb_parse_Ljava_nio_ByteBuffer_ == null)
					cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Parse_Ljava_nio_ByteBuffer_);
				return cb_parse_Ljava_nio_ByteBuffer_;
			}

			/// <summary>
			/// Dispatches Java's parse call to the managed Parse, so a subclass override handles
			/// it.
			/// </summary>
			static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native__in)
			{
				global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Sampleentry.TextSampleEntry.StyleRecord> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Nio.ByteBuffer? @in = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native__in, JniHandleOwnership.DoNotTransfer);
				__this.Parse (@in);
			}

		}
	}
}
