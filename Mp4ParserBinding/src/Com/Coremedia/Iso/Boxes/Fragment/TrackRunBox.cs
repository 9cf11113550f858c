/*
 * Exposes the Java TrackRunBox object and its nested Entry type to managed code through JNI. Each
 * property and method forwards to the Java method named in its Register attribute. Calls from
 * managed code go through the shared _members table, which looks up each Java method by its
 * "name.signature" string and calls it virtually on the Java object held in Handle. Calls from
 * Java take the reverse path: each Get...Handler builds a delegate to a static n_ method on first
 * use and caches it, and that method finds the managed wrapper and calls the virtual managed
 * member, so managed overrides run. Neither class declares instance fields, so all box and entry
 * state lives in the Java object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using Android.Runtime;
using Com.Googlecode.Mp4parser;
using Java.Interop;
using Java.Nio;

namespace Com.Coremedia.Iso.Boxes.Fragment {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/TrackRunBox", DoNotGenerateAcw=true)]
	public class TrackRunBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {

		/// <summary>
		/// Ties this wrapper to the Java class by its JNI name. Every call below looks up its
		/// method through this table, so each "name.signature" string must match a method on that
		/// Java class, or the call fails at run time when the method cannot be resolved.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/fragment/TrackRunBox", typeof (TrackRunBox));

		/// <summary>
		/// Raw JNI handle of the Java class. The 'new' modifier hides the base box's class_ref, so
		/// code that reads it through this type gets TrackRunBox's class rather than the base
		/// class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's member table, so calls the base classes make through JniPeerMembers
		/// on a TrackRunBox resolve against TrackRunBox's Java class and not the base class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The Java class and managed type the Android runtime uses as this binding's boundary when
		/// it decides how to dispatch calls. Both come from _members, so they stay consistent with
		/// each other.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, as the runtime does when a TrackRunBox
		/// reference arrives from Java. The transfer argument says whether this wrapper takes over
		/// the given reference or must leave it with the caller. No Java constructor runs on this
		/// path.
		/// </summary>
		protected TrackRunBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/constructor[@name='TrackRunBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TrackRunBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a nonzero Handle here means a Java
			// object is already attached. This happens, for example, when Java code created the
			// object and the runtime is building its managed side. Running the Java constructor
			// again would create a second object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The Java class to create is chosen from the runtime type. A managed subclass
				// therefore gets an instance of its own Java peer class rather than the plain
				// TrackRunBox class.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// The handle is attached before FinishCreateInstance runs the Java constructor.
				// That way, any overridden method the constructor calls back into finds this
				// managed instance. TransferLocalRef hands the local reference from
				// StartCreateInstance over to this wrapper.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Holds the Java-to-managed delegate for getContentSize. It is filled on the first request
		/// and reused after that.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Connector named in the Register attribute on ContentSize's getter. The runtime calls it
		/// when a managed subclass overrides the member, to get the delegate it registers as the
		/// Java native method.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java calls this with its JNIEnv and its 'this' reference. DoNotTransfer is used because
		/// that reference belongs to the calling Java frame. Going through the virtual property
		/// means a managed override, not the Java body, produces the returned long.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Overrides the abstract base member, so callers that hold the base box type reach
		/// TrackRunBox's Java getContentSize. The result comes back as a Java long.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")] get {
				try {
					// The call is virtual, so if the Java object is a subclass that overrides
					// getContentSize, that override runs.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the int-returning getDataOffset callback. It is filled on first use,
		/// as with the other cb_ fields.
		/// </summary>
		static Delegate cb_getDataOffset;
#pragma warning disable 0169
		static Delegate GetGetDataOffsetHandler ()
		{
			if (cb_getDataOffset == null)
				cb_getDataOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDataOffset);
			return cb_getDataOffset;
		}

		/// <summary>
		/// Answers Java through the virtual DataOffset getter, so a managed override also serves
		/// Java callers.
		/// </summary>
		static int n_GetDataOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DataOffset;
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept separate from the getter's cache because getDataOffset and setDataOffset are
		/// registered as two distinct Java natives with different signatures.
		/// </summary>
		static Delegate cb_setDataOffset_I;
#pragma warning disable 0169
		static Delegate GetSetDataOffset_IHandler ()
		{
			if (cb_setDataOffset_I == null)
				cb_setDataOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDataOffset_I);
			return cb_setDataOffset_I;
		}

		/// <summary>
		/// Passes Java's int argument unchanged to the managed setter.
		/// </summary>
		static void n_SetDataOffset_I (IntPtr jnienv, IntPtr native__this, int dataOffset)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DataOffset = dataOffset;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='getDataOffset' and count(parameter)=0]"
		public virtual unsafe int DataOffset {
			// DataOffset is a Java int, so it stays within the signed 32-bit range. The managed
			// side adds no range check of its own.
			[Register ("getDataOffset", "()I", "GetGetDataOffsetHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getDataOffset.()I", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setDataOffset", "(I)V", "GetSetDataOffset_IHandler")]
			set {
				try {
					// The one-slot argument array is allocated on the stack. It only needs to last
					// until InvokeVirtualVoidMethod returns, because the Java call finishes before
					// that.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// The value is stored only in the Java object. Reading DataOffset afterwards
					// calls Java again rather than returning a cached value.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDataOffset.(I)V", this, __args);
				} finally {
				}
			
			}
		}

		static Delegate cb_isDataOffsetPresent;
#pragma warning disable 0169
		static Delegate GetIsDataOffsetPresentHandler ()
		{
			if (cb_isDataOffsetPresent == null)
				cb_isDataOffsetPresent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsDataOffsetPresent);
			return cb_isDataOffsetPresent;
		}

		/// <summary>
		/// Returns the bool from the managed getter, which matches the Z in the registered "()Z"
		/// signature.
		/// </summary>
		static bool n_IsDataOffsetPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DataOffsetPresent;
		}
#pragma warning restore 0169

		static Delegate cb_setDataOffsetPresent_Z;
#pragma warning disable 0169
		static Delegate GetSetDataOffsetPresent_ZHandler ()
		{
			if (cb_setDataOffsetPresent_Z == null)
				cb_setDataOffsetPresent_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetDataOffsetPresent_Z);
			return cb_setDataOffsetPresent_Z;
		}

		/// <summary>
		/// The Java boolean arrives as a bool and goes straight to the virtual managed setter.
		/// </summary>
		static void n_SetDataOffsetPresent_Z (IntPtr jnienv, IntPtr native__this, bool v)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DataOffsetPresent = v;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='isDataOffsetPresent' and count(parameter)=0]"
		public virtual unsafe bool DataOffsetPresent {
			// Managed code does not link this flag to DataOffset: setting one does not touch the
			// other. Any coupling between them is up to the Java methods.
			[Register ("isDataOffsetPresent", "()Z", "GetIsDataOffsetPresentHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDataOffsetPresent.()Z", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setDataOffsetPresent", "(Z)V", "GetSetDataOffsetPresent_ZHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Only passes the bool to Java. The managed object keeps no copy to reconcile.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDataOffsetPresent.(Z)V", this, __args);
				} finally {
				}
			
			}
		}

		static Delegate cb_getEntries;
#pragma warning disable 0169
		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries == null)
				cb_getEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEntries);
			return cb_getEntries;
		}

		/// <summary>
		/// Java asks for the list. The handle returned to Java is a local reference, which the JVM
		/// releases when this native call returns.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed IList<Entry> into a Java list reference that Java
			// can use as its return value.
			return JavaList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry>.ToLocalJniHandle (__this.Entries);
		}
#pragma warning restore 0169

		static Delegate cb_setEntries_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetEntries_Ljava_util_List_Handler ()
		{
			if (cb_setEntries_Ljava_util_List_ == null)
				cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEntries_Ljava_util_List_);
			return cb_setEntries_Ljava_util_List_;
		}

		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entries)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming list reference stays owned by Java (DoNotTransfer). FromJniHandle turns
			// it into a managed IList<Entry>, which is then passed to the virtual Entries setter.
			global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry>? entries = JavaList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry>.FromJniHandle (native_entries, JniHandleOwnership.DoNotTransfer)!;
			__this.Entries = entries!;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='getEntries' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry>? Entries {
			// Returns a java.util.List, which is converted into a managed IList<Entry>. The caller
			// works with Entry wrappers rather than raw handles.
			[Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEntries.()Ljava/util/List;", this, null);
					// TransferLocalRef lets the list wrapper take over the local reference
					// returned by getEntries, so no separate release is needed.
					return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='setEntries' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;TrackRunBox.Entry&gt;']]"
			[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				// The list is converted to a local JNI reference before the try. The finally block
				// below therefore releases it whether or not the Java call throws. Java receives
				// this reference, not the managed object itself.
				var native_value = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setEntries.(Ljava/util/List;)V", this, __args);
				} finally {
					// Releases the local reference made above. Without this, repeated calls from a
					// managed thread could build up local references in the JNI table.
					Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until Java has finished the call. Otherwise
					// it could be collected while only the native handle still refers to it.
					GC.KeepAlive (value);
				}
			
			}
		}

		static Delegate cb_getFirstSampleFlags;
#pragma warning disable 0169
		static Delegate GetGetFirstSampleFlagsHandler ()
		{
			if (cb_getFirstSampleFlags == null)
				cb_getFirstSampleFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetFirstSampleFlags);
			return cb_getFirstSampleFlags;
		}

		/// <summary>
		/// Gives Java a new local reference to the Java object behind the SampleFlags value
		/// returned by the managed getter.
		/// </summary>
		static IntPtr n_GetFirstSampleFlags (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.FirstSampleFlags);
		}
#pragma warning restore 0169

		static Delegate cb_setFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
#pragma warning disable 0169
		static Delegate GetSetFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler ()
		{
			if (cb_setFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ == null)
				cb_setFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_);
			return cb_setFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
		}

		static void n_SetFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ (IntPtr jnienv, IntPtr native__this, IntPtr native_firstSampleFlags)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Finds or creates the managed SampleFlags wrapper for the Java reference without
			// taking over that reference, then passes it to the virtual setter.
			global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags firstSampleFlags = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (native_firstSampleFlags, JniHandleOwnership.DoNotTransfer)!;
			__this.FirstSampleFlags = firstSampleFlags;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='getFirstSampleFlags' and count(parameter)=0]"
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags? FirstSampleFlags {
			// GetObject returns the existing managed wrapper for this Java object if one is
			// registered, and otherwise builds a new one. Either way it takes over the local
			// reference returned by the call.
			[Register ("getFirstSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;", "GetGetFirstSampleFlagsHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getFirstSampleFlags.()Lcom/coremedia/iso/boxes/fragment/SampleFlags;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='setFirstSampleFlags' and count(parameter)=1 and parameter[1][@type='com.coremedia.iso.boxes.fragment.SampleFlags']]"
			[Register ("setFirstSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V", "GetSetFirstSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value becomes IntPtr.Zero, which Java receives as null. Otherwise the
					// wrapper's own handle is passed.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setFirstSampleFlags.(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V", this, __args);
				} finally {
					// Stops the SampleFlags wrapper from being finalized, which would release its
					// handle, before the Java call has used that handle.
					GC.KeepAlive (value);
				}
			
			}
		}

		static Delegate cb_isFirstSampleFlagsPresent;
#pragma warning disable 0169
		static Delegate GetIsFirstSampleFlagsPresentHandler ()
		{
			if (cb_isFirstSampleFlagsPresent == null)
				cb_isFirstSampleFlagsPresent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsFirstSampleFlagsPresent);
			return cb_isFirstSampleFlagsPresent;
		}

		/// <summary>
		/// Getter-only callback. No matching setter handler exists for this flag.
		/// </summary>
		static bool n_IsFirstSampleFlagsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsFirstSampleFlagsPresent;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='isFirstSampleFlagsPresent' and count(parameter)=0]"
		public virtual unsafe bool IsFirstSampleFlagsPresent {
			// Read-only here: no setter is bound for this flag, unlike the four Sample...Present
			// properties and DataOffsetPresent. Managed code can only read it. Note that this
			// property keeps the "Is" prefix, while the other flag properties drop it.
			[Register ("isFirstSampleFlagsPresent", "()Z", "GetIsFirstSampleFlagsPresentHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isFirstSampleFlagsPresent.()Z", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_isSampleCompositionTimeOffsetPresent;
#pragma warning disable 0169
		static Delegate GetIsSampleCompositionTimeOffsetPresentHandler ()
		{
			if (cb_isSampleCompositionTimeOffsetPresent == null)
				cb_isSampleCompositionTimeOffsetPresent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSampleCompositionTimeOffsetPresent);
			return cb_isSampleCompositionTimeOffsetPresent;
		}

		static bool n_IsSampleCompositionTimeOffsetPresent (IntPtr jnienv, IntPtr native__this)
		{
			// Reports through the virtual managed getter, so a managed subclass can decide the
			// flag it returns to Java.
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SampleCompositionTimeOffsetPresent;
		}
#pragma warning restore 0169

		static Delegate cb_setSampleCompositionTimeOffsetPresent_Z;
#pragma warning disable 0169
		static Delegate GetSetSampleCompositionTimeOffsetPresent_ZHandler ()
		{
			if (cb_setSampleCompositionTimeOffsetPresent_Z == null)
				cb_setSampleCompositionTimeOffsetPresent_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSampleCompositionTimeOffsetPresent_Z);
			return cb_setSampleCompositionTimeOffsetPresent_Z;
		}

		static void n_SetSampleCompositionTimeOffsetPresent_Z (IntPtr jnienv, IntPtr native__this, bool v)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SampleCompositionTimeOffsetPresent = v;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='isSampleCompositionTimeOffsetPresent' and count(parameter)=0]"
		public virtual unsafe bool SampleCompositionTimeOffsetPresent {
			// One of four Sample...Present properties bound here with both getter and setter; the
			// others are SampleDurationPresent, SampleFlagsPresent and SampleSizePresent. Each
			// setter only passes the bool to Java.
			[Register ("isSampleCompositionTimeOffsetPresent", "()Z", "GetIsSampleCompositionTimeOffsetPresentHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSampleCompositionTimeOffsetPresent.()Z", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setSampleCompositionTimeOffsetPresent", "(Z)V", "GetSetSampleCompositionTimeOffsetPresent_ZHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Stored in Java only. Reading the property afterwards asks Java again.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSampleCompositionTimeOffsetPresent.(Z)V", this, __args);
				} finally {
				}
			
			}
		}

		static Delegate cb_getSampleCount;
#pragma warning disable 0169
		static Delegate GetGetSampleCountHandler ()
		{
			if (cb_getSampleCount == null)
				cb_getSampleCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSampleCount);
			return cb_getSampleCount;
		}

		/// <summary>
		/// Callback for the read-only count. The value reaches Java as a long, matching the "()J"
		/// signature.
		/// </summary>
		static long n_GetSampleCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.SampleCount;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='getSampleCount' and count(parameter)=0]"
		public virtual unsafe long SampleCount {
			// Returned as a Java long, and no setter is bound. The count can only be read from
			// managed code, never assigned directly.
			[Register ("getSampleCount", "()J", "GetGetSampleCountHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getSampleCount.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_isSampleDurationPresent;
#pragma warning disable 0169
		static Delegate GetIsSampleDurationPresentHandler ()
		{
			if (cb_isSampleDurationPresent == null)
				cb_isSampleDurationPresent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSampleDurationPresent);
			return cb_isSampleDurationPresent;
		}

		static bool n_IsSampleDurationPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Answers Java through the virtual managed getter, as the other presence flags do.
			return __this.SampleDurationPresent;
		}
#pragma warning restore 0169

		static Delegate cb_setSampleDurationPresent_Z;
#pragma warning disable 0169
		static Delegate GetSetSampleDurationPresent_ZHandler ()
		{
			if (cb_setSampleDurationPresent_Z == null)
				cb_setSampleDurationPresent_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSampleDurationPresent_Z);
			return cb_setSampleDurationPresent_Z;
		}

		static void n_SetSampleDurationPresent_Z (IntPtr jnienv, IntPtr native__this, bool v)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SampleDurationPresent = v;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='isSampleDurationPresent' and count(parameter)=0]"
		public virtual unsafe bool SampleDurationPresent {
			// Presence flag for sample durations, with getter and setter. Setting it changes
			// nothing on the Entry objects from the managed side.
			[Register ("isSampleDurationPresent", "()Z", "GetIsSampleDurationPresentHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSampleDurationPresent.()Z", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setSampleDurationPresent", "(Z)V", "GetSetSampleDurationPresent_ZHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Sends the bool to the Java setSampleDurationPresent. No other property is
					// touched here.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSampleDurationPresent.(Z)V", this, __args);
				} finally {
				}
			
			}
		}

		static Delegate cb_isSampleFlagsPresent;
#pragma warning disable 0169
		static Delegate GetIsSampleFlagsPresentHandler ()
		{
			if (cb_isSampleFlagsPresent == null)
				cb_isSampleFlagsPresent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSampleFlagsPresent);
			return cb_isSampleFlagsPresent;
		}

		static bool n_IsSampleFlagsPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The boolean comes from the virtual managed getter, so an override in a managed
			// subclass decides what Java sees.
			return __this.SampleFlagsPresent;
		}
#pragma warning restore 0169

		static Delegate cb_setSampleFlagsPresent_Z;
#pragma warning disable 0169
		static Delegate GetSetSampleFlagsPresent_ZHandler ()
		{
			if (cb_setSampleFlagsPresent_Z == null)
				cb_setSampleFlagsPresent_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSampleFlagsPresent_Z);
			return cb_setSampleFlagsPresent_Z;
		}

		static void n_SetSampleFlagsPresent_Z (IntPtr jnienv, IntPtr native__this, bool v)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SampleFlagsPresent = v;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='isSampleFlagsPresent' and count(parameter)=0]"
		public virtual unsafe bool SampleFlagsPresent {
			// Presence flag for per-sample flags. It is separate from IsFirstSampleFlagsPresent
			// and FirstSampleFlags, and managed code does not tie it to either.
			[Register ("isSampleFlagsPresent", "()Z", "GetIsSampleFlagsPresentHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSampleFlagsPresent.()Z", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setSampleFlagsPresent", "(Z)V", "GetSetSampleFlagsPresent_ZHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Only forwards the bool. Entry.SampleFlags values are neither changed nor
					// checked here.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSampleFlagsPresent.(Z)V", this, __args);
				} finally {
				}
			
			}
		}

		static Delegate cb_isSampleSizePresent;
#pragma warning disable 0169
		static Delegate GetIsSampleSizePresentHandler ()
		{
			if (cb_isSampleSizePresent == null)
				cb_isSampleSizePresent = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsSampleSizePresent);
			return cb_isSampleSizePresent;
		}

		static bool n_IsSampleSizePresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes the value of the virtual getter back to Java as a JNI boolean.
			return __this.SampleSizePresent;
		}
#pragma warning restore 0169

		static Delegate cb_setSampleSizePresent_Z;
#pragma warning disable 0169
		static Delegate GetSetSampleSizePresent_ZHandler ()
		{
			if (cb_setSampleSizePresent_Z == null)
				cb_setSampleSizePresent_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetSampleSizePresent_Z);
			return cb_setSampleSizePresent_Z;
		}

		static void n_SetSampleSizePresent_Z (IntPtr jnienv, IntPtr native__this, bool v)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SampleSizePresent = v;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='isSampleSizePresent' and count(parameter)=0]"
		public virtual unsafe bool SampleSizePresent {
			// Presence flag for sample sizes, with getter and setter. Like the other flags, it is
			// stored only in the Java object.
			[Register ("isSampleSizePresent", "()Z", "GetIsSampleSizePresentHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod ("isSampleSizePresent.()Z", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setSampleSizePresent", "(Z)V", "GetSetSampleSizePresent_ZHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Hands the flag to the Java setter and returns nothing. Any effect on other
					// values happens in Java.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSampleSizePresent.(Z)V", this, __args);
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
		/// Java passes in the buffer to parse. Wrapping it with DoNotTransfer leaves the reference
		/// with Java, and the virtual call lets a managed override do the parsing.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			// Parsing runs entirely in Java. The managed side stores nothing, so the properties
			// above read whatever state the Java object holds afterwards.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object reaches the Handle of the buffer wrapper. A null
				// buffer goes to Java as null.
				__args [0] = new JniArgumentValue (content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the buffer wrapper alive for the whole Java call. Otherwise the collector
				// could finalize it mid-call and release the reference Java is reading through.
				GC.KeepAlive (content);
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
		/// Java hands over the target buffer. The reference stays Java's, and the virtual
		/// GetContent receives a managed wrapper for it.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			// The method returns nothing, so any output can only reach the caller through the
			// buffer passed in.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (byteBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the caller's buffer wrapper alive until the Java call has returned.
				GC.KeepAlive (byteBuffer);
			}
		}

		static Delegate cb_getSampleCompositionTimeOffsets;
#pragma warning disable 0169
		static Delegate GetGetSampleCompositionTimeOffsetsHandler ()
		{
			if (cb_getSampleCompositionTimeOffsets == null)
				cb_getSampleCompositionTimeOffsets = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleCompositionTimeOffsets);
			return cb_getSampleCompositionTimeOffsets;
		}

		/// <summary>
		/// NewArray creates a Java long[] from the managed method's result and hands it back to the
		/// Java caller.
		/// </summary>
		static IntPtr n_GetSampleCompositionTimeOffsets (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetSampleCompositionTimeOffsets ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox']/method[@name='getSampleCompositionTimeOffsets' and count(parameter)=0]"
		[Register ("getSampleCompositionTimeOffsets", "()[J", "GetGetSampleCompositionTimeOffsetsHandler")]
		public virtual unsafe long[] GetSampleCompositionTimeOffsets ()
		{
			// Returns one long per element of the Java array. The length is whatever Java
			// produced.
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleCompositionTimeOffsets.()[J", this, null);
				// GetArray converts the returned Java long[] into a managed long[] and takes over
				// the local reference returned by the call.
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox.Entry']"
		[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/TrackRunBox$Entry", DoNotGenerateAcw=true)]
		public class Entry : global::Java.Lang.Object {

			/// <summary>
			/// Entry's own member table, keyed by the JNI name of the nested Java class (with '$').
			/// It hides the outer _members inside Entry, so Entry's calls never resolve against
			/// TrackRunBox.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/fragment/TrackRunBox$Entry", typeof (Entry));

			/// <summary>
			/// JNI handle of the nested Entry class. Like the outer class_ref, it hides the base's
			/// member of the same name.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Gives base-class code the Entry member table, so calls made through it resolve
				// against the Entry Java class.
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Boundary class and type for dispatch. Both come from Entry's own _members, not
				// the outer box's.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Entry, such as each element read from TrackRunBox.Entries. No
			/// Java constructor runs.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static Delegate cb_getSampleCompositionTimeOffset;
#pragma warning disable 0169
			static Delegate GetGetSampleCompositionTimeOffsetHandler ()
			{
				if (cb_getSampleCompositionTimeOffset == null)
					cb_getSampleCompositionTimeOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSampleCompositionTimeOffset);
				return cb_getSampleCompositionTimeOffset;
			}

			/// <summary>
			/// Reads through the virtual getter and returns the value as a Java long.
			/// </summary>
			static long n_GetSampleCompositionTimeOffset (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SampleCompositionTimeOffset;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox.Entry']/method[@name='getSampleCompositionTimeOffset' and count(parameter)=0]"
			public virtual unsafe long SampleCompositionTimeOffset {
				// Read as a Java long but written through SetSampleCompositionTimeOffset, which
				// takes an int, so there is no property setter. For example, a value of 3000000000
				// can be read here but cannot be written from managed code.
				[Register ("getSampleCompositionTimeOffset", "()J", "GetGetSampleCompositionTimeOffsetHandler")]
				get {
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getSampleCompositionTimeOffset.()J", this, null);
						return __rm;
					} finally {
					}
				}
			}

			static Delegate cb_getSampleDuration;
#pragma warning disable 0169
			static Delegate GetGetSampleDurationHandler ()
			{
				if (cb_getSampleDuration == null)
					cb_getSampleDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSampleDuration);
				return cb_getSampleDuration;
			}

			/// <summary>
			/// Java asks for the duration. The answer comes from the virtual managed getter.
			/// </summary>
			static long n_GetSampleDuration (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SampleDuration;
			}
#pragma warning restore 0169

			static Delegate cb_setSampleDuration_J;
#pragma warning disable 0169
			static Delegate GetSetSampleDuration_JHandler ()
			{
				if (cb_setSampleDuration_J == null)
					cb_setSampleDuration_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSampleDuration_J);
				return cb_setSampleDuration_J;
			}

			/// <summary>
			/// Forwards Java's long duration to the virtual setter unchanged.
			/// </summary>
			static void n_SetSampleDuration_J (IntPtr jnienv, IntPtr native__this, long sampleDuration)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SampleDuration = sampleDuration;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox.Entry']/method[@name='getSampleDuration' and count(parameter)=0]"
			public virtual unsafe long SampleDuration {
				// Duration as a Java long, readable and writable. It is kept only in the Java
				// Entry.
				[Register ("getSampleDuration", "()J", "GetGetSampleDurationHandler")]
				get {
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getSampleDuration.()J", this, null);
						return __rm;
					} finally {
					}
				}
				[Register ("setSampleDuration", "(J)V", "GetSetSampleDuration_JHandler")]
				set {
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						// The long is packed as a JNI long to match the "(J)V" signature.
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setSampleDuration.(J)V", this, __args);
					} finally {
					}
				
				}
			}

			static Delegate cb_getSampleFlags;
#pragma warning disable 0169
			static Delegate GetGetSampleFlagsHandler ()
			{
				if (cb_getSampleFlags == null)
					cb_getSampleFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleFlags);
				return cb_getSampleFlags;
			}

			/// <summary>
			/// Gives Java a local reference to the Java object behind the managed SampleFlags
			/// value.
			/// </summary>
			static IntPtr n_GetSampleFlags (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.SampleFlags);
			}
#pragma warning restore 0169

			static Delegate cb_setSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
#pragma warning disable 0169
			static Delegate GetSetSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler ()
			{
				if (cb_setSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ == null)
					cb_setSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_);
				return cb_setSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_;
			}

			static void n_SetSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sampleFlags)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Finds or creates the managed SampleFlags wrapper without taking over Java's
				// reference, then hands it to the virtual setter.
				global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags? sampleFlags = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (native_sampleFlags, JniHandleOwnership.DoNotTransfer)!;
				__this.SampleFlags = sampleFlags;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox.Entry']/method[@name='getSampleFlags' and count(parameter)=0]"
			public virtual unsafe global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags? SampleFlags {
				// Wraps the returned Java object, reusing an existing managed wrapper when the
				// runtime has one, and takes over the local reference.
				[Register ("getSampleFlags", "()Lcom/coremedia/iso/boxes/fragment/SampleFlags;", "GetGetSampleFlagsHandler")]
				get {
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleFlags.()Lcom/coremedia/iso/boxes/fragment/SampleFlags;", this, null);
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox.Entry']/method[@name='setSampleFlags' and count(parameter)=1 and parameter[1][@type='com.coremedia.iso.boxes.fragment.SampleFlags']]"
				[Register ("setSampleFlags", "(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V", "GetSetSampleFlags_Lcom_coremedia_iso_boxes_fragment_SampleFlags_Handler")]
				set {
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// A null value is sent as IntPtr.Zero, so Java stores null. Otherwise the
						// wrapper's handle is passed.
						__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setSampleFlags.(Lcom/coremedia/iso/boxes/fragment/SampleFlags;)V", this, __args);
					} finally {
						// Keeps the SampleFlags wrapper from being finalized while Java still uses
						// its handle.
						GC.KeepAlive (value);
					}
				
				}
			}

			static Delegate cb_getSampleSize;
#pragma warning disable 0169
			static Delegate GetGetSampleSizeHandler ()
			{
				if (cb_getSampleSize == null)
					cb_getSampleSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSampleSize);
				return cb_getSampleSize;
			}

			/// <summary>
			/// Returns the size from the virtual getter as a Java long.
			/// </summary>
			static long n_GetSampleSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SampleSize;
			}
#pragma warning restore 0169

			static Delegate cb_setSampleSize_J;
#pragma warning disable 0169
			static Delegate GetSetSampleSize_JHandler ()
			{
				if (cb_setSampleSize_J == null)
					cb_setSampleSize_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSampleSize_J);
				return cb_setSampleSize_J;
			}

			/// <summary>
			/// Passes Java's long size to the virtual setter.
			/// </summary>
			static void n_SetSampleSize_J (IntPtr jnienv, IntPtr native__this, long sampleSize)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SampleSize = sampleSize;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox.Entry']/method[@name='getSampleSize' and count(parameter)=0]"
			public virtual unsafe long SampleSize {
				// Size as a Java long, with both getter and setter. Like the duration, it is
				// stored only in Java.
				[Register ("getSampleSize", "()J", "GetGetSampleSizeHandler")]
				get {
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getSampleSize.()J", this, null);
						return __rm;
					} finally {
					}
				}
				[Register ("setSampleSize", "(J)V", "GetSetSampleSize_JHandler")]
				set {
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						// Sends the long to setSampleSize. Nothing is checked on the managed side.
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setSampleSize.(J)V", this, __args);
					} finally {
					}
				
				}
			}

			static Delegate cb_setSampleCompositionTimeOffset_I;
#pragma warning disable 0169
			static Delegate GetSetSampleCompositionTimeOffset_IHandler ()
			{
				if (cb_setSampleCompositionTimeOffset_I == null)
					cb_setSampleCompositionTimeOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSampleCompositionTimeOffset_I);
				return cb_setSampleCompositionTimeOffset_I;
			}

			/// <summary>
			/// Called from Java with an int and routed to the virtual managed method, because this
			/// setter is a method rather than a property.
			/// </summary>
			static void n_SetSampleCompositionTimeOffset_I (IntPtr jnienv, IntPtr native__this, int sampleCompositionTimeOffset)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackRunBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetSampleCompositionTimeOffset (sampleCompositionTimeOffset);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackRunBox.Entry']/method[@name='setSampleCompositionTimeOffset' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSampleCompositionTimeOffset", "(I)V", "GetSetSampleCompositionTimeOffset_IHandler")]
			public virtual unsafe void SetSampleCompositionTimeOffset (int sampleCompositionTimeOffset)
			{
				// The int overload of JniArgumentValue is chosen, which matches the "(I)V"
				// signature. Java therefore receives a 32-bit value even though the getter returns
				// a long.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (sampleCompositionTimeOffset);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setSampleCompositionTimeOffset.(I)V", this, __args);
				} finally {
				}
			}

			[Register (".ctor", "()V", "")]
			public unsafe Entry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero Handle means a Java Entry is already attached, so creating another one
				// is skipped.
				if (Handle != IntPtr.Zero)
					return;

				try {
					var __o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
					// Attaching the handle before FinishCreateInstance lets callbacks made during
					// the Java constructor reach this managed instance.
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Argument order and types must follow the "(JJLcom/...SampleFlags;I)V" signature:
			/// duration and size as longs, then the flags object, then the offset as an int. For
			/// example, new Entry(1000, 512, null, -200) fills slots 0 to 3 with 1000L, 512L, a
			/// null reference and -200.
			/// </summary>
			[Register (".ctor", "(JJLcom/coremedia/iso/boxes/fragment/SampleFlags;I)V", "")]
			public unsafe Entry (long sampleDuration, long sampleSize, global::Com.Coremedia.Iso.Boxes.Fragment.SampleFlags? sampleFlags, int sampleCompositionTimeOffset) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue (sampleDuration);
					__args [1] = new JniArgumentValue (sampleSize);
					// A null SampleFlags becomes IntPtr.Zero, so the Java constructor receives
					// null for that argument.
					__args [2] = new JniArgumentValue (sampleFlags == null ? IntPtr.Zero : sampleFlags.Handle);
					__args [3] = new JniArgumentValue (sampleCompositionTimeOffset);
					// Both construction steps get the same signature string and argument array,
					// and that string must match the Register attribute above.
					var __o = _members.InstanceMethods.StartCreateInstance ("(JJLcom/coremedia/iso/boxes/fragment/SampleFlags;I)V", this.GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(JJLcom/coremedia/iso/boxes/fragment/SampleFlags;I)V", this, __args);
				} finally {
					// Keeps the SampleFlags wrapper alive until the Java constructor has read its
					// handle.
					GC.KeepAlive (sampleFlags);
				}
			}
		}
	}
}
