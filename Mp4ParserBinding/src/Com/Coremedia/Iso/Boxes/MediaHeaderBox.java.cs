/*
 * Wraps a Java media header box so managed code can read and write its creation and modification
 * times, duration, timescale and language, and can reach its content size, parsing and
 * content-writing hooks. Every property and method forwards through the shared _members table to
 * the Java method named in its Register attribute, using the JNI signature given there. For calls
 * in the other direction, each Java method has a lazily cached delegate and a static n_ callback.
 * The runtime uses these when Java calls into a managed override: the callback resolves the
 * managed instance from the JNI handle and then calls the matching property or method. Object
 * arguments are kept alive for the length of each outgoing call, and local references that Java
 * returns are taken over by the wrapper.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace Com.Coremedia.Iso.Boxes {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MediaHeaderBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/MediaHeaderBox", DoNotGenerateAcw=true)]
	public class MediaHeaderBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Binds the Java class name to this managed type once, and every lookup and call in the
		/// class resolves through this table. The class name string must therefore match the Java
		/// type named in the Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/MediaHeaderBox", typeof (MediaHeaderBox));

		/// <summary>
		/// Hides the base class_ref with the JNI class handle of this Java type, read from the
		/// shared table rather than looked up again.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		
		/// <summary>
		/// Exposes the shared table so inherited members make their JNI calls against this Java
		/// class and not a base class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "VM support for instantiating non-Context derived types does not require unreferenced code.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "VM support for instantiating non-Context derived types does not require dynamic code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the JNI class handle of this binding type, and ThresholdType below reports its
		/// managed counterpart. Both come from the same table, so the two always describe the same
		/// class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "VM support for instantiating non-Context derived types does not require unreferenced code.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "VM support for instantiating non-Context derived types does not require dynamic code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "VM support for instantiating non-Context derived types does not require unreferenced code.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "VM support for instantiating non-Context derived types does not require dynamic code.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when a Java object already exists and only a managed wrapper is needed. The
		/// transfer value says whether the wrapper takes over the passed reference; DoNotTransfer
		/// leaves the caller responsible for releasing it.
		/// </summary>
		protected MediaHeaderBox (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through its no-argument constructor and attaches it to this
		/// wrapper. The base call starts with a zero handle so that the Java side is created in
		/// this body.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MediaHeaderBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when the runtime builds this managed instance for a Java
			// object that already exists. In that case the body returns and keeps that handle
			// instead of creating a second Java object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// The actual runtime type is passed instead of MediaHeaderBox, so a subclass
				// instance is created for its own type and not fixed to this class.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				// TransferLocalRef makes the wrapper take over the local reference from the start
				// step, so no separate release is needed. FinishCreateInstance runs only after the
				// handle is set.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		
		/// <summary>
		/// Cached delegate for the getContentSize callback, filled on first request and reused
		/// after that.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on ContentSize. The null check means
		/// later requests reuse the delegate made by the first one.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point from Java. DoNotTransfer leaves the incoming reference owned by the JNI
		/// caller, and the instance is looked up or wrapped. The managed ContentSize getter then
		/// supplies the long result; that getter is a subclass override when one exists.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.MediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Protected and read-only. Reading it calls Java getContentSize, whose JNI return type J
		/// is a 64-bit long.
		/// </summary>
		protected override unsafe long ContentSize {
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				// Method name plus JNI signature forms the lookup key in the table, so it must
				// match the Register attribute on this getter.
				const string __id = "getContentSize.()J";
				try {
					// No arguments are passed, hence null. Virtual dispatch lets an overriding
					// implementation decide the value.
					long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}
		
		static Delegate cb_getCreationTime;
#pragma warning disable 0169
		static Delegate GetGetCreationTimeHandler ()
		{
			if (cb_getCreationTime == null)
				cb_getCreationTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCreationTime);
			return cb_getCreationTime;
		}

		/// <summary>
		/// Turns the managed Date back into a JNI local reference for the Java caller; a null Date
		/// becomes a null reference.
		/// </summary>
		static IntPtr n_GetCreationTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.MediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.CreationTime);
		}
#pragma warning restore 0169
		
		static Delegate cb_setCreationTime_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetCreationTime_Ljava_util_Date_Handler ()
		{
			if (cb_setCreationTime_Ljava_util_Date_ == null)
				cb_setCreationTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCreationTime_Ljava_util_Date_);
			return cb_setCreationTime_Ljava_util_Date_;
		}

		/// <summary>
		/// Wraps the incoming Date without taking over its reference, because that reference
		/// belongs to the JNI caller, then passes it to the managed setter. A zero handle yields a
		/// null Date.
		/// </summary>
		static void n_SetCreationTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_creationTime)
		{
			global::Com.Coremedia.Iso.Boxes.MediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.Date? creationTime = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_creationTime, JniHandleOwnership.DoNotTransfer);
			__this.CreationTime = creationTime;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MediaHeaderBox']/method[@name='getCreationTime' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Date? CreationTime {
			// Calls Java getCreationTime and wraps the returned local reference with
			// TransferLocalRef, so the wrapper owns it. A null return gives null.
			[global::Android.Runtime.Register ("getCreationTime", "()Ljava/util/Date;", "GetGetCreationTimeHandler")]
			get {
				const string __id = "getCreationTime.()Ljava/util/Date;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "VM support for instantiating non-Context derived types does not require unreferenced code.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "VM support for instantiating non-Context derived types does not require dynamic code.")]
			[global::Android.Runtime.Register ("setCreationTime", "(Ljava/util/Date;)V", "GetSetCreationTime_Ljava_util_Date_Handler")]
			set {
				const string __id = "setCreationTime.(Ljava/util/Date;)V";
				try {
					// stackalloc holds the single JNI argument on the stack for the length of the
					// call; the unsafe modifier on the property permits this pointer.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Date is sent as a zero handle, which Java receives as null; otherwise
					// the wrapper's own handle is passed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Date wrapper reachable until the call returns, so its Java
					// reference cannot be released while Java is still using the handle stored in
					// __args.
					global::System.GC.KeepAlive (value);
				}
			}
		}
		
		static Delegate cb_getDuration;
#pragma warning disable 0169
		static Delegate GetGetDurationHandler ()
		{
			if (cb_getDuration == null)
				cb_getDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDuration);
			return cb_getDuration;
		}

		static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.MediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Duration;
		}
#pragma warning restore 0169
		
		static Delegate cb_setDuration_J;
#pragma warning disable 0169
		static Delegate GetSetDuration_JHandler ()
		{
			if (cb_setDuration_J == null)
				cb_setDuration_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetDuration_J);
			return cb_setDuration_J;
		}

		/// <summary>
		/// Receives the duration as a plain long, so unlike the Date callbacks there is no
		/// reference to wrap.
		/// </summary>
		static void n_SetDuration_J (IntPtr jnienv, IntPtr native__this, long duration)
		{
			global::Com.Coremedia.Iso.Boxes.MediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Duration = duration;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MediaHeaderBox']/method[@name='getDuration' and count(parameter)=0]"
		public virtual unsafe long Duration {
			// Duration is a 64-bit long on both sides and passes through unchanged; no unit
			// conversion happens here.
			[global::Android.Runtime.Register ("getDuration", "()J", "GetGetDurationHandler")]
			get {
				const string __id = "getDuration.()J";
				try {
					long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "VM support for instantiating non-Context derived types does not require unreferenced code.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "VM support for instantiating non-Context derived types does not require dynamic code.")]
			[global::Android.Runtime.Register ("setDuration", "(J)V", "GetSetDuration_JHandler")]
			set {
				const string __id = "setDuration.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The long is stored in the argument slot by value. No KeepAlive is needed,
					// unlike the object-typed setters.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		
		static Delegate cb_getLanguage;
#pragma warning disable 0169
		static Delegate GetGetLanguageHandler ()
		{
			if (cb_getLanguage == null)
				cb_getLanguage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLanguage);
			return cb_getLanguage;
		}

		static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.MediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString builds a new Java string from the managed Language value and hands its
			// local reference to the Java caller.
			return JNIEnv.NewString (__this.Language);
		}
#pragma warning restore 0169
		
		static Delegate cb_setLanguage_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetLanguage_Ljava_lang_String_Handler ()
		{
			if (cb_setLanguage_Ljava_lang_String_ == null)
				cb_setLanguage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLanguage_Ljava_lang_String_);
			return cb_setLanguage_Ljava_lang_String_;
		}

		static void n_SetLanguage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_language)
		{
			global::Com.Coremedia.Iso.Boxes.MediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java string into a managed string without releasing the caller's
			// reference.
			string? language = JNIEnv.GetString (native_language, JniHandleOwnership.DoNotTransfer);
			__this.Language = language;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MediaHeaderBox']/method[@name='getLanguage' and count(parameter)=0]"
		public virtual unsafe string? Language {
			[global::Android.Runtime.Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
			get {
				const string __id = "getLanguage.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetString with TransferLocalRef copies the text and releases the returned
					// local reference, so no Java string reference is kept.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "VM support for instantiating non-Context derived types does not require unreferenced code.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "VM support for instantiating non-Context derived types does not require dynamic code.")]
			[global::Android.Runtime.Register ("setLanguage", "(Ljava/lang/String;)V", "GetSetLanguage_Ljava_lang_String_Handler")]
			set {
				const string __id = "setLanguage.(Ljava/lang/String;)V";
				// The Java string is created before the try so the finally always deletes it,
				// which stops local references from building up when the setter is called
				// repeatedly.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		
		static Delegate cb_getModificationTime;
#pragma warning disable 0169
		static Delegate GetGetModificationTimeHandler ()
		{
			if (cb_getModificationTime == null)
				cb_getModificationTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetModificationTime);
			return cb_getModificationTime;
		}

		static IntPtr n_GetModificationTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.MediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ModificationTime);
		}
#pragma warning restore 0169
		
		static Delegate cb_setModificationTime_Ljava_util_Date_;
#pragma warning disable 0169
		static Delegate GetSetModificationTime_Ljava_util_Date_Handler ()
		{
			if (cb_setModificationTime_Ljava_util_Date_ == null)
				cb_setModificationTime_Ljava_util_Date_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetModificationTime_Ljava_util_Date_);
			return cb_setModificationTime_Ljava_util_Date_;
		}

		static void n_SetModificationTime_Ljava_util_Date_ (IntPtr jnienv, IntPtr native__this, IntPtr native_modificationTime)
		{
			global::Com.Coremedia.Iso.Boxes.MediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Util.Date? modificationTime = global::Java.Lang.Object.GetObject<global::Java.Util.Date> (native_modificationTime, JniHandleOwnership.DoNotTransfer);
			__this.ModificationTime = modificationTime;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MediaHeaderBox']/method[@name='getModificationTime' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.Date? ModificationTime {
			// Same pattern as CreationTime: the wrapper takes ownership of the returned local
			// reference, and a null result gives null.
			[global::Android.Runtime.Register ("getModificationTime", "()Ljava/util/Date;", "GetGetModificationTimeHandler")]
			get {
				const string __id = "getModificationTime.()Ljava/util/Date;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "VM support for instantiating non-Context derived types does not require unreferenced code.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "VM support for instantiating non-Context derived types does not require dynamic code.")]
			[global::Android.Runtime.Register ("setModificationTime", "(Ljava/util/Date;)V", "GetSetModificationTime_Ljava_util_Date_Handler")]
			set {
				const string __id = "setModificationTime.(Ljava/util/Date;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// As with CreationTime, keeps the Date wrapper alive until Java has finished
					// with its handle.
					global::System.GC.KeepAlive (value);
				}
			}
		}
		
		static Delegate cb_getTimescale;
#pragma warning disable 0169
		static Delegate GetGetTimescaleHandler ()
		{
			if (cb_getTimescale == null)
				cb_getTimescale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimescale);
			return cb_getTimescale;
		}

		static long n_GetTimescale (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.MediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Timescale;
		}
#pragma warning restore 0169
		
		static Delegate cb_setTimescale_J;
#pragma warning disable 0169
		static Delegate GetSetTimescale_JHandler ()
		{
			if (cb_setTimescale_J == null)
				cb_setTimescale_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetTimescale_J);
			return cb_setTimescale_J;
		}

		/// <summary>
		/// Mirrors the Duration callback: the long goes straight to the managed setter.
		/// </summary>
		static void n_SetTimescale_J (IntPtr jnienv, IntPtr native__this, long timescale)
		{
			global::Com.Coremedia.Iso.Boxes.MediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Timescale = timescale;
		}
#pragma warning restore 0169
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='MediaHeaderBox']/method[@name='getTimescale' and count(parameter)=0]"
		public virtual unsafe long Timescale {
			[global::Android.Runtime.Register ("getTimescale", "()J", "GetGetTimescaleHandler")]
			get {
				const string __id = "getTimescale.()J";
				try {
					long __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "VM support for instantiating non-Context derived types does not require unreferenced code.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:Calling members annotated with 'RequiresDynamicCodeAttribute' may break functionality when AOT compiling.", Justification = "VM support for instantiating non-Context derived types does not require dynamic code.")]
			[global::Android.Runtime.Register ("setTimescale", "(J)V", "GetSetTimescale_JHandler")]
			set {
				// Calls setTimescale, whose signature (J)V means one long argument and no result.
				const string __id = "setTimescale.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
		
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Called from Java with the buffer to parse. The buffer is wrapped without taking over its
		/// reference and handed to the managed _parseDetails, which runs a managed override when
		/// one exists.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Coremedia.Iso.Boxes.MediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Forwards the ByteBuffer to the Java _parseDetails, where the parsing itself is done; a
		/// null buffer is sent as a zero handle.
		/// </summary>
		[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the buffer wrapper alive until Java returns, because Java reads through
				// the handle stored in __args.
				global::System.GC.KeepAlive (content);
			}
		}
		
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Counterpart of the parse callback for getContent: Java supplies the buffer, and the
		/// managed GetContent receives it.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Coremedia.Iso.Boxes.MediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Forwards the buffer to Java getContent. The method returns void, so its only effects are
		/// on the Java object and the buffer passed in.
		/// </summary>
		[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (byteBuffer);
			}
		}
		
	}
}
