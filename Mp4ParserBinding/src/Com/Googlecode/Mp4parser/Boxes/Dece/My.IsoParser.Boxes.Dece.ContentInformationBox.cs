/*
 * Exposes the Java class com/googlecode/mp4parser/boxes/dece/ContentInformationBox to .NET as a
 * managed peer that subclasses the AbstractFullBox binding. Calls go two ways. Each managed
 * property accessor or method forwards to the Java method of the same signature through the shared
 * _members table, turning strings and maps into JNI references and back. The static n_ methods
 * carry calls the other way: each is reached through a delegate that its Get…Handler method
 * creates once and caches, and the Register attribute names that handler. Each n_ method finds the
 * managed peer of the Java object and calls the managed virtual member, so a managed override also
 * runs when Java calls the method. The nested BrandEntry type wraps a Java inner class that is
 * built from two strings.
 */
using Android.Runtime;
using System;
using Java.Lang;
using Java.Interop;
using Com.Googlecode.Mp4parser;
using Java.Nio;
using Com.Googlecode.Mp4parser.Boxes.Dece;
using System.Collections.Generic;

namespace Com.Googlecode.Mp4parser.Boxes.Dece;

[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/dece/ContentInformationBox", DoNotGenerateAcw=true)]
public partial class ContentInformationBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
	/// <summary>
	/// Returns the JNI class handle kept in the shared members table. It is declared new because
	/// the base binding has its own class_ref for its own Java class.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Binds the Java class path to this managed type. Every JNI invocation, constructor lookup and
	/// threshold property in this class goes through this one table, so the path string must match
	/// the Java class exactly or method lookups fail at run time.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/dece/ContentInformationBox", typeof (ContentInformationBox));

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Overriding this makes inherited binding code resolve methods against this class's table
		// rather than the base class's table.
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// ThresholdClass and ThresholdType give the runtime the Java class and managed type that
		// this wrapper binds, and it compares them with an instance's actual type when dispatching
		// calls.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// ManagedPeerType is the typeof(ContentInformationBox) passed into the members table at
		// its construction.
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// The runtime uses this constructor to wrap a Java object that already exists. The transfer
	/// value decides whether the wrapper takes over the given reference or leaves it with the
	/// caller.
	/// </summary>
	protected ContentInformationBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe ContentInformationBox ()
		: base (
			((global::System.IntPtr) 0),
			JniHandleOwnership.DoNotTransfer)
	{
		// A non-zero handle means a Java object is already bound to this peer, so a second one
		// must not be created. The base call passed a zero pointer, so this check covers only a
		// handle set during base construction.
		if (Handle != global::System.IntPtr.Zero)
			return;

		try {
			// The three steps must run in this order. StartCreateInstance uses GetType() so that a
			// managed subclass maps to its own Java type. SetHandle adopts the new local reference
			// before FinishCreateInstance runs the no-argument Java constructor, so the peer is
			// already bound if Java calls back during construction.
			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		} finally {
		}
	}

	static Delegate? cb_getBrandEntries;
#pragma warning disable 0169
	/// <summary>
	/// Builds the delegate on first request and returns the cached one afterwards. The
	/// _JniMarshal_PP_L shape takes the JNI environment and the object pointer and returns a
	/// reference pointer.
	/// </summary>
	static Delegate GetGetBrandEntriesHandler ()
	{
		if (cb_getBrandEntries == null)
			cb_getBrandEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBrandEntries);
		return cb_getBrandEntries;
	}

	static IntPtr n_GetBrandEntries (IntPtr jnienv, IntPtr native__this)
	{
		// Finds or creates the managed peer for the Java receiver. DoNotTransfer leaves the
		// reference with the JNI call frame, which owns it. The ! asserts that a peer is always
		// found.
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Reads through the virtual BrandEntries property, so an override in a subclass supplies
		// the map. The dictionary is turned into a local JNI reference, which is handed back to
		// the Java caller.
		return global::Android.Runtime.JavaDictionary<string?, string?>.ToLocalJniHandle (__this.BrandEntries);
	}
#pragma warning restore 0169

	static Delegate? cb_setBrandEntries_Ljava_util_Map_;
#pragma warning disable 0169
	/// <summary>
	/// Same lazy caching as the getter handler, using the two-pointers-plus-one-argument,
	/// void-return delegate shape.
	/// </summary>
	static Delegate GetSetBrandEntries_Ljava_util_Map_Handler ()
	{
		if (cb_setBrandEntries_Ljava_util_Map_ == null)
			cb_setBrandEntries_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBrandEntries_Ljava_util_Map_);
		return cb_setBrandEntries_Ljava_util_Map_;
	}

	static void n_SetBrandEntries_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_brandEntries)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Wraps the incoming Java map as a string-to-string dictionary without taking ownership,
		// then passes it through the virtual setter. An override therefore sees the value first.
		var brandEntries = global::Android.Runtime.JavaDictionary<string?, string?>.FromJniHandle (native_brandEntries, JniHandleOwnership.DoNotTransfer)!;
		__this.BrandEntries = brandEntries;
	}
#pragma warning restore 0169

	static Delegate? cb_getCodecs;
#pragma warning disable 0169
	/// <summary>
	/// Caches the getCodecs callback delegate. The other getter handlers follow the same once-only
	/// pattern.
	/// </summary>
	static Delegate GetGetCodecsHandler ()
	{
		if (cb_getCodecs == null)
			cb_getCodecs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCodecs);
		return cb_getCodecs;
	}

	static IntPtr n_GetCodecs (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// NewString copies the managed string into a new Java string local reference, which
		// becomes the return value of the Java call.
		return global::Android.Runtime.JNIEnv.NewString (__this.Codecs);
	}
#pragma warning restore 0169

	static Delegate? cb_setCodecs_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetCodecs_Ljava_lang_String_Handler ()
	{
		if (cb_setCodecs_Ljava_lang_String_ == null)
			cb_setCodecs_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetCodecs_Ljava_lang_String_);
		return cb_setCodecs_Ljava_lang_String_;
	}

	static void n_SetCodecs_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_codecs)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// GetString copies the Java string's characters into a managed string. The caller keeps
		// ownership of the reference, so DoNotTransfer is used.
		var codecs = global::Android.Runtime.JNIEnv.GetString (native_codecs, JniHandleOwnership.DoNotTransfer)!;
		__this.Codecs = codecs;
	}
#pragma warning restore 0169

	static Delegate? cb_getContentSize;
#pragma warning disable 0169
	/// <summary>
	/// Caches the delegate for the Java long-returning getContentSize callback. Its
	/// _JniMarshal_PP_J shape returns a 64-bit value directly.
	/// </summary>
	static Delegate GetGetContentSizeHandler ()
	{
		if (cb_getContentSize == null)
			cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
		return cb_getContentSize;
	}

	static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// A Java long maps directly to a C# long, so no conversion or reference handling is
		// needed, unlike the string and map handlers.
		return __this.ContentSize;
	}
#pragma warning restore 0169

#pragma warning disable 0649
	/// <summary>
	/// Overrides the base binding's protected ContentSize, so code in the base class that reads it
	/// reaches this class's Java implementation.
	/// </summary>
	protected override unsafe long ContentSize {
		[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
		get {
			try {
				// The Java method is called virtually, so a Java subclass override of
				// getContentSize is honoured. The empty finally only keeps the shape of the other
				// accessors.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
				return __rm;
			} finally {
			}
		}
	}
#pragma warning restore 0649

	/// <summary>
	/// Cached delegate for the getIdEntries callback. It mirrors the BrandEntries pair but serves
	/// the IdEntries map.
	/// </summary>
	static Delegate? cb_getIdEntries;
#pragma warning disable 0169
	static Delegate GetGetIdEntriesHandler ()
	{
		if (cb_getIdEntries == null)
			cb_getIdEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdEntries);
		return cb_getIdEntries;
	}

	static IntPtr n_GetIdEntries (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Returns the value of the virtual IdEntries getter as a local Java map reference.
		return global::Android.Runtime.JavaDictionary<string?, string?>.ToLocalJniHandle (__this.IdEntries);
	}
#pragma warning restore 0169

	static Delegate? cb_setIdEntries_Ljava_util_Map_;
#pragma warning disable 0169
	static Delegate GetSetIdEntries_Ljava_util_Map_Handler ()
	{
		if (cb_setIdEntries_Ljava_util_Map_ == null)
			cb_setIdEntries_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIdEntries_Ljava_util_Map_);
		return cb_setIdEntries_Ljava_util_Map_;
	}

	static void n_SetIdEntries_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_idEntries)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Wraps the Java map argument and hands it to the managed IdEntries setter.
		var idEntries = global::Android.Runtime.JavaDictionary<string?, string?>.FromJniHandle (native_idEntries, JniHandleOwnership.DoNotTransfer)!;
		__this.IdEntries = idEntries;
	}
#pragma warning restore 0169

	static Delegate? cb_getLanguages;
#pragma warning disable 0169
	static Delegate GetGetLanguagesHandler ()
	{
		if (cb_getLanguages == null)
			cb_getLanguages = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLanguages);
		return cb_getLanguages;
	}

	static IntPtr n_GetLanguages (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Converts the value of the virtual Languages getter into a Java string for the caller.
		return global::Android.Runtime.JNIEnv.NewString (__this.Languages);
	}
#pragma warning restore 0169

	static Delegate? cb_setLanguages_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetLanguages_Ljava_lang_String_Handler ()
	{
		if (cb_setLanguages_Ljava_lang_String_ == null)
			cb_setLanguages_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetLanguages_Ljava_lang_String_);
		return cb_setLanguages_Ljava_lang_String_;
	}

	static void n_SetLanguages_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_languages)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Copies the Java string argument and routes it through the managed Languages setter.
		var languages = global::Android.Runtime.JNIEnv.GetString (native_languages, JniHandleOwnership.DoNotTransfer)!;
		__this.Languages = languages;
	}
#pragma warning restore 0169

	static Delegate? cb_getMimeSubtypeName;
#pragma warning disable 0169
	static Delegate GetGetMimeSubtypeNameHandler ()
	{
		if (cb_getMimeSubtypeName == null)
			cb_getMimeSubtypeName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMimeSubtypeName);
		return cb_getMimeSubtypeName;
	}

	static IntPtr n_GetMimeSubtypeName (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Converts the value of the MimeSubtypeName getter into a new Java string local reference.
		return global::Android.Runtime.JNIEnv.NewString (__this.MimeSubtypeName);
	}
#pragma warning restore 0169

	static Delegate? cb_setMimeSubtypeName_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetMimeSubtypeName_Ljava_lang_String_Handler ()
	{
		if (cb_setMimeSubtypeName_Ljava_lang_String_ == null)
			cb_setMimeSubtypeName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetMimeSubtypeName_Ljava_lang_String_);
		return cb_setMimeSubtypeName_Ljava_lang_String_;
	}

	static void n_SetMimeSubtypeName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mimeSubtypeName)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Copies the incoming Java string and assigns it through the managed MimeSubtypeName
		// setter.
		var mimeSubtypeName = global::Android.Runtime.JNIEnv.GetString (native_mimeSubtypeName, JniHandleOwnership.DoNotTransfer)!;
		__this.MimeSubtypeName = mimeSubtypeName;
	}
#pragma warning restore 0169

	static Delegate? cb_getProfileLevelIdc;
#pragma warning disable 0169
	static Delegate GetGetProfileLevelIdcHandler ()
	{
		if (cb_getProfileLevelIdc == null)
			cb_getProfileLevelIdc = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProfileLevelIdc);
		return cb_getProfileLevelIdc;
	}

	static IntPtr n_GetProfileLevelIdc (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Converts the value of the ProfileLevelIdc getter into a Java string for the caller.
		return global::Android.Runtime.JNIEnv.NewString (__this.ProfileLevelIdc);
	}
#pragma warning restore 0169

	static Delegate? cb_setProfileLevelIdc_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetProfileLevelIdc_Ljava_lang_String_Handler ()
	{
		if (cb_setProfileLevelIdc_Ljava_lang_String_ == null)
			cb_setProfileLevelIdc_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetProfileLevelIdc_Ljava_lang_String_);
		return cb_setProfileLevelIdc_Ljava_lang_String_;
	}

	static void n_SetProfileLevelIdc_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_profileLevelIdc)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Copies the incoming Java string and assigns it through the managed ProfileLevelIdc
		// setter.
		var profileLevelIdc = global::Android.Runtime.JNIEnv.GetString (native_profileLevelIdc, JniHandleOwnership.DoNotTransfer)!;
		__this.ProfileLevelIdc = profileLevelIdc;
	}
#pragma warning restore 0169

	static Delegate? cb_getProtection;
#pragma warning disable 0169
	static Delegate GetGetProtectionHandler ()
	{
		if (cb_getProtection == null)
			cb_getProtection = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetProtection);
		return cb_getProtection;
	}

	static IntPtr n_GetProtection (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Converts the value of the Protection getter into a Java string for the caller.
		return global::Android.Runtime.JNIEnv.NewString (__this.Protection);
	}
#pragma warning restore 0169

	static Delegate? cb_setProtection_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetSetProtection_Ljava_lang_String_Handler ()
	{
		if (cb_setProtection_Ljava_lang_String_ == null)
			cb_setProtection_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetProtection_Ljava_lang_String_);
		return cb_setProtection_Ljava_lang_String_;
	}

	static void n_SetProtection_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_protection)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Copies the incoming Java string and assigns it through the managed Protection setter.
		var protection = global::Android.Runtime.JNIEnv.GetString (native_protection, JniHandleOwnership.DoNotTransfer)!;
		__this.Protection = protection;
	}
#pragma warning restore 0169

#pragma warning disable 0649
	/// <summary>
	/// A map property backed by the Java getBrandEntries and setBrandEntries methods. Each read
	/// asks Java again and wraps the result, so two reads give two separate wrapper objects.
	/// </summary>
	public virtual unsafe global::System.Collections.Generic.IDictionary<string?, string?>? BrandEntries {
		[Register ("getBrandEntries", "()Ljava/util/Map;", "GetGetBrandEntriesHandler")]
		get {
			const string __id = "getBrandEntries.()Ljava/util/Map;";
			try {
				// The __id key joins the method name and JNI signature, and the members table
				// resolves it to a method ID.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the local reference from the call to the wrapper. The
				// wrapper then manages it, and the getter does not delete it.
				return global::Android.Runtime.JavaDictionary<string?, string?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("setBrandEntries", "(Ljava/util/Map;)V", "GetSetBrandEntries_Ljava_util_Map_Handler")]
		set {
			const string __id = "setBrandEntries.(Ljava/util/Map;)V";
			// Converts the dictionary into a local JNI reference before the call. The finally
			// deletes that reference, so repeated assignments do not build up local references.
			var native_value = global::Android.Runtime.JavaDictionary<string?, string?>.ToLocalJniHandle (value);
			try {
				// stackalloc reserves the single argument slot on the stack, so no heap allocation
				// is made. The slot is valid only during this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				// KeepAlive keeps the managed dictionary reachable until the Java call has
				// returned, because only a raw handle was passed.
				global::System.GC.KeepAlive (value);
			}
		}
	}
#pragma warning restore 0649

#pragma warning disable 0649
	/// <summary>
	/// A string property backed by getCodecs and setCodecs. Each read copies a fresh managed string
	/// out of Java.
	/// </summary>
	public virtual unsafe string? Codecs {
		[Register ("getCodecs", "()Ljava/lang/String;", "GetGetCodecsHandler")]
		get {
			const string __id = "getCodecs.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the characters and releases the transferred local reference
				// from the call.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("setCodecs", "(Ljava/lang/String;)V", "GetSetCodecs_Ljava_lang_String_Handler")]
		set {
			const string __id = "setCodecs.(Ljava/lang/String;)V";
			// A new Java string is made for each assignment and deleted in the finally once
			// setCodecs returns. The Java side keeps the string object if it stores it.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
#pragma warning restore 0649

#pragma warning disable 0649
	/// <summary>
	/// A map property backed by getIdEntries and setIdEntries. It handles references the same way
	/// as BrandEntries.
	/// </summary>
	public virtual unsafe global::System.Collections.Generic.IDictionary<string?, string?>? IdEntries {
		[Register ("getIdEntries", "()Ljava/util/Map;", "GetGetIdEntriesHandler")]
		get {
			const string __id = "getIdEntries.()Ljava/util/Map;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Takes over the returned local reference and wraps it as a string-to-string
				// dictionary.
				return global::Android.Runtime.JavaDictionary<string?, string?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("setIdEntries", "(Ljava/util/Map;)V", "GetSetIdEntries_Ljava_util_Map_Handler")]
		set {
			const string __id = "setIdEntries.(Ljava/util/Map;)V";
			// Converts the dictionary to a local reference. It is deleted in the finally, and
			// value is kept alive until the call ends.
			var native_value = global::Android.Runtime.JavaDictionary<string?, string?>.ToLocalJniHandle (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				global::System.GC.KeepAlive (value);
			}
		}
	}
#pragma warning restore 0649

#pragma warning disable 0649
	/// <summary>
	/// A string property backed by getLanguages and setLanguages. Reads and writes copy the string
	/// across the boundary.
	/// </summary>
	public virtual unsafe string? Languages {
		[Register ("getLanguages", "()Ljava/lang/String;", "GetGetLanguagesHandler")]
		get {
			const string __id = "getLanguages.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("setLanguages", "(Ljava/lang/String;)V", "GetSetLanguages_Ljava_lang_String_Handler")]
		set {
			const string __id = "setLanguages.(Ljava/lang/String;)V";
			// Creates the Java string argument; it is released in the finally once setLanguages
			// returns.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
#pragma warning restore 0649

#pragma warning disable 0649
	/// <summary>
	/// A string property backed by getMimeSubtypeName and setMimeSubtypeName.
	/// </summary>
	public virtual unsafe string? MimeSubtypeName {
		[Register ("getMimeSubtypeName", "()Ljava/lang/String;", "GetGetMimeSubtypeNameHandler")]
		get {
			const string __id = "getMimeSubtypeName.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("setMimeSubtypeName", "(Ljava/lang/String;)V", "GetSetMimeSubtypeName_Ljava_lang_String_Handler")]
		set {
			const string __id = "setMimeSubtypeName.(Ljava/lang/String;)V";
			// Creates the Java string argument; it is released in the finally after the call.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
#pragma warning restore 0649

#pragma warning disable 0649
	/// <summary>
	/// A string property backed by getProfileLevelIdc and setProfileLevelIdc.
	/// </summary>
	public virtual unsafe string? ProfileLevelIdc {
		[Register ("getProfileLevelIdc", "()Ljava/lang/String;", "GetGetProfileLevelIdcHandler")]
		get {
			const string __id = "getProfileLevelIdc.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("setProfileLevelIdc", "(Ljava/lang/String;)V", "GetSetProfileLevelIdc_Ljava_lang_String_Handler")]
		set {
			const string __id = "setProfileLevelIdc.(Ljava/lang/String;)V";
			// Creates the Java string argument; it is released in the finally after the call.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
#pragma warning restore 0649

#pragma warning disable 0649
	/// <summary>
	/// A string property backed by getProtection and setProtection.
	/// </summary>
	public virtual unsafe string? Protection {
		[Register ("getProtection", "()Ljava/lang/String;", "GetGetProtectionHandler")]
		get {
			const string __id = "getProtection.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		[Register ("setProtection", "(Ljava/lang/String;)V", "GetSetProtection_Ljava_lang_String_Handler")]
		set {
			const string __id = "setProtection.(Ljava/lang/String;)V";
			// Creates the Java string argument; it is released in the finally after the call.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
#pragma warning restore 0649

	/// <summary>
	/// Caches the callback delegate for _parseDetails, which takes one buffer argument and returns
	/// nothing.
	/// </summary>
	static Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
	static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
	{
		if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
			cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
		return cb__parseDetails_Ljava_nio_ByteBuffer_;
	}

	static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Unlike the GetContent handler, this lookup has no null assertion, so a null buffer from
		// Java reaches _parseDetails as null.
		var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
		// Calls the managed virtual method, so a subclass override of _parseDetails runs when Java
		// invokes it.
		__this._parseDetails (content);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.dece']/class[@name='ContentInformationBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
	[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
	protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
	{
		// Overrides the base binding's protected _parseDetails and forwards the buffer to the Java
		// method of the same name, which is called virtually.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (content);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
		} finally {
			// Only the buffer's handle goes to Java, so KeepAlive stops the managed wrapper being
			// collected before the call returns.
			global::System.GC.KeepAlive (content);
		}
	}

	/// <summary>
	/// Caches the callback delegate for getContent. Like _parseDetails, it takes one buffer and
	/// returns nothing.
	/// </summary>
	static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
	static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
	{
		if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
			cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
		return cb_getContent_Ljava_nio_ByteBuffer_;
	}

	static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Dece.ContentInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// The ! asserts that the buffer peer exists, so this handler assumes a non-null buffer.
		var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
		__this.GetContent (byteBuffer);
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.dece']/class[@name='ContentInformationBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
	[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
	protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
	{
		// Because the Java method returns void, any output goes only through changes to the passed
		// buffer.
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (byteBuffer);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
		} finally {
			// Keeps the buffer wrapper alive until the Java call has finished with its handle.
			global::System.GC.KeepAlive (byteBuffer);
		}
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/dece/ContentInformationBox$BrandEntry", DoNotGenerateAcw=true)]
	public partial class BrandEntry : global::Java.Lang.Object {
		/// <summary>
		/// The nested peer has its own class handle. The $ in its path marks a Java inner class of
		/// ContentInformationBox.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// A members table separate from the outer class's, so BrandEntry method and constructor
		/// lookups resolve against the inner Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/dece/ContentInformationBox$BrandEntry", typeof (BrandEntry));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the inner class's table, so inherited code looks up methods on BrandEntry.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// The Java class handle for BrandEntry; the runtime compares it with an instance's
			// actual class when dispatching.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type that matches the inner Java class.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java BrandEntry reference according to the transfer mode given.
		/// </summary>
		protected BrandEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/package[@name='com.googlecode.mp4parser.boxes.dece']/class[@name='ContentInformationBox.BrandEntry']/constructor[@name='ContentInformationBox.BrandEntry' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe BrandEntry (string? iso_brand, string? version)
			: base (
				((global::System.IntPtr) 0),
				JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already bound means a Java object exists, so no second object is
			// constructed.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Both strings become Java local references before the try, and the finally deletes
			// them after the constructor has run. The Java object keeps any references it stores.
			var native_iso_brand = global::Android.Runtime.JNIEnv.NewString (iso_brand);
			var native_version = global::Android.Runtime.JNIEnv.NewString (version);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_iso_brand);
				__args [1] = new JniArgumentValue (native_version);
				// The signature string must match the argument count and order. iso_brand fills
				// slot 0 and version fills slot 1, in the order of the Java constructor's
				// parameters.
				var __id = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", GetType (), __args);
				// The handle is adopted before FinishCreateInstance runs the Java constructor, the
				// same ordering as the outer class's constructor.
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_iso_brand);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_version);
			}
		}
	}
}
