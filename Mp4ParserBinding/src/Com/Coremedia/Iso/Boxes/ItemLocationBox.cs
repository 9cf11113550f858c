/*
 * Wraps the Java ItemLocationBox class and its inner Extent and Item classes as managed peers, and
 * sends every property, method and constructor across JNI using the member ids cached in each
 * class's _members. A call from C# goes through _members.InstanceMethods or InstanceFields, keyed
 * by a name-plus-JNI-signature string. A call from Java into an override in a managed subclass
 * comes back through a lazily created cb_ delegate and a static n_ method, which find the managed
 * peer for the Java this and call the virtual member. Lists cross as JavaList local references
 * that the caller deletes, and GC.KeepAlive holds managed arguments until each Java call returns.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
namespace Com.Coremedia.Iso.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/ItemLocationBox", DoNotGenerateAcw=true)]
	public class ItemLocationBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Caches the Java class and every method and field id this wrapper looks up, keyed by
		/// strings such as "getBaseOffsetSize.()I", so each JNI lookup happens once per id rather
		/// than on every call.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/ItemLocationBox", typeof (ItemLocationBox));

		/// <summary>
		/// Raw JNI handle of the Java class, hiding the base class's class_ref so code inside this
		/// type resolves to the ItemLocationBox class rather than its Java superclass.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's _members lets InvokeVirtual calls compare the runtime type of
		/// this with ManagedPeerType: on an exact match they dispatch virtually in Java, and for a
		/// managed subclass they call this class's Java code non-virtually, so a base call made
		/// from an override does not loop back into that override.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Gives the base Java.Lang.Object the same class handle, for the same
		/// virtual-or-non-virtual choice in its own JNI calls.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass; a subclass whose runtime type differs from this
		/// value is treated as overriding.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether the
		/// new peer takes over the given reference or only copies it.
		/// </summary>
		protected ItemLocationBox (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox']/constructor[@name='ItemLocationBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ItemLocationBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists and the runtime is
			// building its managed peer, so creating a second Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() makes a managed subclass get an instance of its own Java type,
				// so Java calls on it can reach its overrides.
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef lets the peer take over the local reference returned by
				// StartCreateInstance, so no local reference is left behind.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes the Java construction begun above. The handle is set before this call
				// so that the managed peer is already registered if the ()V constructor calls back
				// into an overridden member.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate? cb_getBaseOffsetSize;
#pragma warning disable 0169
		/// <summary>
		/// The first call builds the delegate and later calls return the same one; the cast names
		/// the shape (environment, this, returning int) that n_GetBaseOffsetSize matches.
		/// </summary>
		static Delegate GetGetBaseOffsetSizeHandler ()
		{
			if (cb_getBaseOffsetSize == null)
				cb_getBaseOffsetSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBaseOffsetSize);
			return cb_getBaseOffsetSize;
		}

		/// <summary>
		/// Entry point for Java calls; DoNotTransfer is used because the JNI layer owns
		/// native__this, and reading the virtual property reaches any managed override.
		/// </summary>
		static int n_GetBaseOffsetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.ItemLocationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.BaseOffsetSize;
		}
#pragma warning restore 0169

		static Delegate? cb_setBaseOffsetSize_I;
#pragma warning disable 0169
		static Delegate GetSetBaseOffsetSize_IHandler ()
		{
			if (cb_setBaseOffsetSize_I == null)
				cb_setBaseOffsetSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBaseOffsetSize_I);
			return cb_setBaseOffsetSize_I;
		}

		/// <summary>
		/// Same route as n_GetBaseOffsetSize, but the int from Java is written through the virtual
		/// setter, so a managed override of the setter sees it.
		/// </summary>
		static void n_SetBaseOffsetSize_I (IntPtr jnienv, IntPtr native__this, int baseOffsetSize)
		{
			global::Com.Coremedia.Iso.Boxes.ItemLocationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.BaseOffsetSize = baseOffsetSize;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox']/method[@name='getBaseOffsetSize' and count(parameter)=0]"
		public virtual unsafe int BaseOffsetSize {
			// The third Register argument names the handler method that the runtime calls to get
			// the delegate for a managed override of this getter.
			[Register ("getBaseOffsetSize", "()I", "GetGetBaseOffsetSizeHandler")]
			get {
				const string __id = "getBaseOffsetSize.()I";
				try {
					// This call chooses between virtual and non-virtual dispatch as described for
					// JniPeerMembers; the empty finally has nothing to release because an int
					// needs no cleanup.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// (I)V takes one int and returns nothing; the value goes straight to Java with no
			// range check here.
			[Register ("setBaseOffsetSize", "(I)V", "GetSetBaseOffsetSize_IHandler")] set {
				const string __id = "setBaseOffsetSize.(I)V";
				try {
					// A one-slot argument array on the stack, freed when the setter returns; no
					// JNI reference is created for a primitive.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to getContentSize; it has no setter pair because only the getter
		/// is bound.
		/// </summary>
		static Delegate? cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Returns the long from the overriding ContentSize getter to Java unchanged.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.ItemLocationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			// ()J is no arguments and a long result; the property is protected because it
			// overrides the base box's size hook.
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";
				try {
					// InvokeVirtualInt64Method matches the J return type; a call with an int
					// variant would use a method id of another signature.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily built delegate for Java calls to getIndexSize, following the same pattern as the
		/// other int getters.
		/// </summary>
		static Delegate? cb_getIndexSize;
#pragma warning disable 0169
		static Delegate GetGetIndexSizeHandler ()
		{
			if (cb_getIndexSize == null)
				cb_getIndexSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetIndexSize);
			return cb_getIndexSize;
		}

		static int n_GetIndexSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.ItemLocationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IndexSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily built delegate for Java calls to setIndexSize.
		/// </summary>
		static Delegate? cb_setIndexSize_I;
#pragma warning disable 0169
		static Delegate GetSetIndexSize_IHandler ()
		{
			if (cb_setIndexSize_I == null)
				cb_setIndexSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetIndexSize_I);
			return cb_setIndexSize_I;
		}

		static void n_SetIndexSize_I (IntPtr jnienv, IntPtr native__this, int indexSize)
		{
			global::Com.Coremedia.Iso.Boxes.ItemLocationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.IndexSize = indexSize;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox']/method[@name='getIndexSize' and count(parameter)=0]"
		public virtual unsafe int IndexSize {
			// Wired to GetGetIndexSizeHandler so a managed override of this getter is reachable
			// from Java.
			[Register ("getIndexSize", "()I", "GetGetIndexSizeHandler")]
			get {
				const string __id = "getIndexSize.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Sends the int to Java setIndexSize; the wrapper keeps no copy, so the next get reads
			// it back from Java.
			[Register ("setIndexSize", "(I)V", "GetSetIndexSize_IHandler")] set {
				const string __id = "setIndexSize.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to getItems; it returns an object, hence the L result in the
		/// cast.
		/// </summary>
		static Delegate? cb_getItems;
#pragma warning disable 0169
		static Delegate GetGetItemsHandler ()
		{
			if (cb_getItems == null)
				cb_getItems = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetItems);
			return cb_getItems;
		}

		static IntPtr n_GetItems (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.ItemLocationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle turns the managed list into a new local reference that becomes the
			// native method's return value, so Java receives and manages that reference.
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Item>.ToLocalJniHandle (__this.Items);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate for Java calls to setItems with a java.util.List argument.
		/// </summary>
		static Delegate? cb_setItems_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetItems_Ljava_util_List_Handler ()
		{
			if (cb_setItems_Ljava_util_List_ == null)
				cb_setItems_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetItems_Ljava_util_List_);
			return cb_setItems_Ljava_util_List_;
		}

		static void n_SetItems_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_items)
		{
			global::Com.Coremedia.Iso.Boxes.ItemLocationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps Java's list without taking its reference, because the reference belongs to the
			// calling frame; the ! only quiets the nullable warning.
			global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Item>? items = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Item>.FromJniHandle (native_items, JniHandleOwnership.DoNotTransfer)!;
			__this.Items = items;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox']/method[@name='getItems' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Item>? Items {
			// ()Ljava/util/List; marks a no-argument method returning a java.util.List, whose
			// elements are read as Item wrappers.
			[Register ("getItems", "()Ljava/util/List;", "GetGetItemsHandler")]
			get {
				const string __id = "getItems.()Ljava/util/List;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// The wrapper takes over the local reference returned by Java; a list that
					// does not hold Item objects would fail only when its elements are read.
					return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Item>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Setter bound to setItems; Java receives a list reference, not the managed list
			// object.
			[Register ("setItems", "(Ljava/util/List;)V", "GetSetItems_Ljava_util_List_Handler")] set {
				const string __id = "setItems.(Ljava/util/List;)V";
				// Built before the try so the finally can always delete it; a managed list that is
				// not already a Java list gets a Java-side list made for it.
				var native_value = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Item>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted after the Java call because the local reference was only needed for
					// the call; Java keeps its own reference if it stores the list.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until the Java call has finished with the
					// reference made from it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Lazily built delegate for Java calls to getLengthSize.
		/// </summary>
		static Delegate? cb_getLengthSize;
#pragma warning disable 0169
		static Delegate GetGetLengthSizeHandler ()
		{
			if (cb_getLengthSize == null)
				cb_getLengthSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLengthSize);
			return cb_getLengthSize;
		}

		static int n_GetLengthSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.ItemLocationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LengthSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily built delegate for Java calls to setLengthSize.
		/// </summary>
		static Delegate? cb_setLengthSize_I;
#pragma warning disable 0169
		static Delegate GetSetLengthSize_IHandler ()
		{
			if (cb_setLengthSize_I == null)
				cb_setLengthSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLengthSize_I);
			return cb_setLengthSize_I;
		}

		static void n_SetLengthSize_I (IntPtr jnienv, IntPtr native__this, int lengthSize)
		{
			global::Com.Coremedia.Iso.Boxes.ItemLocationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LengthSize = lengthSize;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox']/method[@name='getLengthSize' and count(parameter)=0]"
		public virtual unsafe int LengthSize {
			// Int property backed wholly by Java getLengthSize and setLengthSize.
			[Register ("getLengthSize", "()I", "GetGetLengthSizeHandler")]
			get {
				const string __id = "getLengthSize.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setLengthSize", "(I)V", "GetSetLengthSize_IHandler")] set {
				const string __id = "setLengthSize.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Lazily built delegate for Java calls to getOffsetSize.
		/// </summary>
		static Delegate? cb_getOffsetSize;
#pragma warning disable 0169
		static Delegate GetGetOffsetSizeHandler ()
		{
			if (cb_getOffsetSize == null)
				cb_getOffsetSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetOffsetSize);
			return cb_getOffsetSize;
		}

		static int n_GetOffsetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.ItemLocationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.OffsetSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Lazily built delegate for Java calls to setOffsetSize.
		/// </summary>
		static Delegate? cb_setOffsetSize_I;
#pragma warning disable 0169
		static Delegate GetSetOffsetSize_IHandler ()
		{
			if (cb_setOffsetSize_I == null)
				cb_setOffsetSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetOffsetSize_I);
			return cb_setOffsetSize_I;
		}

		static void n_SetOffsetSize_I (IntPtr jnienv, IntPtr native__this, int offsetSize)
		{
			global::Com.Coremedia.Iso.Boxes.ItemLocationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OffsetSize = offsetSize;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox']/method[@name='getOffsetSize' and count(parameter)=0]"
		public virtual unsafe int OffsetSize {
			// Reads the value from Java on each get; nothing is cached on the managed side.
			[Register ("getOffsetSize", "()I", "GetGetOffsetSizeHandler")]
			get {
				const string __id = "getOffsetSize.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Sends the int to Java setOffsetSize unchanged.
			[Register ("setOffsetSize", "(I)V", "GetSetOffsetSize_IHandler")] set {
				const string __id = "setOffsetSize.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate used when Java calls _parseDetails on a managed subclass that overrides it.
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
			global::Com.Coremedia.Iso.Boxes.ItemLocationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The buffer wrapper may be null when Java passes null; it is handed on as is, without
			// a null check.
			global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			// (Ljava/nio/ByteBuffer;)V takes one ByteBuffer and returns nothing; the name's
			// leading underscore matches the Java method name.
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as a zero handle, which Java sees as null; what happens
				// then is up to the Java method.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the buffer wrapper, and with it its Java reference, alive until the call
				// returns.
				global::System.GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Delegate for Java calls to createExtent, taking three longs and returning an object.
		/// </summary>
		static Delegate? cb_createExtent_JJJ;
#pragma warning disable 0169
		static Delegate GetCreateExtent_JJJHandler ()
		{
			if (cb_createExtent_JJJ == null)
				cb_createExtent_JJJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJJ_L) n_CreateExtent_JJJ);
			return cb_createExtent_JJJ;
		}

		static IntPtr n_CreateExtent_JJJ (IntPtr jnienv, IntPtr native__this, long extentOffset, long extentLength, long extentIndex)
		{
			global::Com.Coremedia.Iso.Boxes.ItemLocationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed Extent into a local reference returned to Java; the arguments
			// keep Java's order of offset, length, index.
			return JNIEnv.ToLocalJniHandle (__this.CreateExtent (extentOffset, extentLength, extentIndex));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox']/method[@name='createExtent' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
		[Register ("createExtent", "(JJJ)Lcom/coremedia/iso/boxes/ItemLocationBox$Extent;", "GetCreateExtent_JJJHandler")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Extent CreateExtent (long extentOffset, long extentLength, long extentIndex)
		{
			// (JJJ) is three longs in the order offset, length, index; swapping two C# arguments
			// would not change the signature, so a mix-up would go unnoticed at compile time.
			const string __id = "createExtent.(JJJ)Lcom/coremedia/iso/boxes/ItemLocationBox$Extent;";
			try {
				// Three slots filled in the same order as the JNI signature; a misplaced slot
				// would pass, say, the length as the offset.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (extentOffset);
				__args [1] = new JniArgumentValue (extentLength);
				__args [2] = new JniArgumentValue (extentIndex);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned local reference is taken over by the Extent wrapper; the !
				// suppresses the warning if Java returns null.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Extent> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// Delegate for Java calls to createItem with three ints, a long and a list.
		/// </summary>
		static Delegate? cb_createItem_IIIJLjava_util_List_;
#pragma warning disable 0169
		static Delegate GetCreateItem_IIIJLjava_util_List_Handler ()
		{
			if (cb_createItem_IIIJLjava_util_List_ == null)
				cb_createItem_IIIJLjava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIIIJL_L) n_CreateItem_IIIJLjava_util_List_);
			return cb_createItem_IIIJLjava_util_List_;
		}

		static IntPtr n_CreateItem_IIIJLjava_util_List_ (IntPtr jnienv, IntPtr native__this, int itemId, int constructionMethod, int dataReferenceIndex, long baseOffset, IntPtr native_extents)
		{
			global::Com.Coremedia.Iso.Boxes.ItemLocationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps Java's extents list without owning its reference; its elements are read as
			// Extent wrappers.
			global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Extent>? extents = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Extent>.FromJniHandle (native_extents, JniHandleOwnership.DoNotTransfer)!;
			// The Item made by the managed override is returned to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateItem (itemId, constructionMethod, dataReferenceIndex, baseOffset, extents));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox']/method[@name='createItem' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='long'] and parameter[5][@type='java.util.List&lt;com.coremedia.iso.boxes.ItemLocationBox.Extent&gt;']]"
		[Register ("createItem", "(IIIJLjava/util/List;)Lcom/coremedia/iso/boxes/ItemLocationBox$Item;", "GetCreateItem_IIIJLjava_util_List_Handler")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Item CreateItem (int itemId, int constructionMethod, int dataReferenceIndex, long baseOffset, global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Extent>? extents)
		{
			// Signature (IIIJLjava/util/List;) maps to itemId, constructionMethod and
			// dataReferenceIndex as ints, baseOffset as a long and extents as a list.
			const string __id = "createItem.(IIIJLjava/util/List;)Lcom/coremedia/iso/boxes/ItemLocationBox$Item;";
			// Converted before the try, so the finally always has a reference to delete, even when
			// the Java call throws.
			var native_extents = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Extent>.ToLocalJniHandle (extents);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (itemId);
				__args [1] = new JniArgumentValue (constructionMethod);
				__args [2] = new JniArgumentValue (dataReferenceIndex);
				__args [3] = new JniArgumentValue (baseOffset);
				// The last slot holds the list reference built above rather than the managed list.
				__args [4] = new JniArgumentValue (native_extents);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The new Item wrapper takes over the local reference that Java returned.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Item> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The temporary local reference is released whether or not Java threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_extents);
				// Keeps the managed list alive for the duration of the Java call.
				global::System.GC.KeepAlive (extents);
			}
		}

		/// <summary>
		/// Delegate for Java calls to getContent on a managed override of this box.
		/// </summary>
		static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// The buffer is wrapped without owning its reference and passed on possibly null.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Coremedia.Iso.Boxes.ItemLocationBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			// Protected override of the base box's content hook; Java getContent receives the
			// buffer and returns nothing.
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer becomes a zero handle, so Java receives null.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the buffer wrapper alive until Java has finished with it.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox.Extent']"
		[global::Android.Runtime.Register ("com/coremedia/iso/boxes/ItemLocationBox$Extent", DoNotGenerateAcw=true)]
		public class Extent : global::Java.Lang.Object {

			/// <summary>
			/// Extent is a peer of the Java inner class ItemLocationBox$Extent, and its
			/// constructors take the outer box first. Its three fields are exposed as properties
			/// that read or write the Java fields directly through InstanceFields, with no managed
			/// override hook. ExtentIndex uses field signature J, a long.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Field name must match the Java field name for generated code.")]
			[global::Android.Runtime.Register ("extentIndex")]
			public long ExtentIndex {
				get {
					const string __id = "extentIndex.J";

					// Every get crosses into Java; reading several fields in a loop costs one JNI
					// call per read.
					var __v = _members.InstanceFields.GetInt64Value (__id, this);
					return __v;
				}
				// Writes the Java field directly, so no Java method runs and no validation there
				// applies.
				set {
					const string __id = "extentIndex.J";
					try {
						_members.InstanceFields.SetValue (__id, this, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Long field extentLength, read and written directly on the Java object.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Field name must match the Java field name for generated code.")]
			[global::Android.Runtime.Register ("extentLength")]
			public long ExtentLength {
				get {
					const string __id = "extentLength.J";

					var __v = _members.InstanceFields.GetInt64Value (__id, this);
					return __v;
				}
				set {
					const string __id = "extentLength.J";
					try {
						_members.InstanceFields.SetValue (__id, this, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Long field extentOffset, read and written directly on the Java object.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Field name must match the Java field name for generated code.")]
			[global::Android.Runtime.Register ("extentOffset")]
			public long ExtentOffset {
				get {
					const string __id = "extentOffset.J";

					var __v = _members.InstanceFields.GetInt64Value (__id, this);
					return __v;
				}
				set {
					const string __id = "extentOffset.J";
					try {
						_members.InstanceFields.SetValue (__id, this, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Extent keeps its own _members, keyed to the inner class name ItemLocationBox$Extent,
			/// so its field and method ids are separate from the outer box's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/ItemLocationBox$Extent", typeof (Extent));

			/// <summary>
			/// Handle of the ItemLocationBox$Extent Java class.
			/// </summary>
			internal new static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Same JniPeerMembers role as in the outer class, for the Extent type.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Class handle that the base object uses to tell an Extent from a managed subclass of
			/// it.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type paired with this class's ThresholdClass.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when the runtime wraps an existing Java Extent.
			/// </summary>
			protected Extent (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox.Extent']/constructor[@name='ItemLocationBox.Extent' and count(parameter)=2 and parameter[1][@type='com.coremedia.iso.boxes.ItemLocationBox'] and parameter[2][@type='java.nio.ByteBuffer']]"
			[Register (".ctor", "(Lcom/coremedia/iso/boxes/ItemLocationBox;Ljava/nio/ByteBuffer;)V", "")]
			public unsafe Extent (global::Com.Coremedia.Iso.Boxes.ItemLocationBox? __self, global::Java.Nio.ByteBuffer? @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The id is built at run time from the declaring type's JNI name, giving (L<outer
				// class JNI name>;Ljava/nio/ByteBuffer;)V, because the Java inner-class
				// constructor takes the outer box first.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";Ljava/nio/ByteBuffer;)V";
				// The id string is built even when this early return is taken; the return covers a
				// peer made for an existing Java object.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					// The outer box goes first, as the Java inner class needs; a null box is sent
					// as a zero handle.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
					// Creates the instance of GetType()'s Java type so a managed subclass of
					// Extent gets its own Java type.
					var __r =(_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args));
					// The peer takes over the local reference before the Java constructor runs.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					// Completes construction with the same arguments; the buffer is read by the
					// Java constructor.
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Both the outer box and the buffer stay alive until the Java constructor has
					// returned.
					global::System.GC.KeepAlive (__self);
					global::System.GC.KeepAlive (@in);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox.Extent']/constructor[@name='ItemLocationBox.Extent' and count(parameter)=4 and parameter[1][@type='com.coremedia.iso.boxes.ItemLocationBox'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='long']]"
			[Register (".ctor", "(Lcom/coremedia/iso/boxes/ItemLocationBox;JJJ)V", "")]
			public unsafe Extent (global::Com.Coremedia.Iso.Boxes.ItemLocationBox? __self, long extentOffset, long extentLength, long extentIndex) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// With outer class JNI name N, this gives (LN;JJJ)V, the four-argument constructor
				// that takes the outer box and three longs.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";JJJ)V";
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Four slots: outer box, then offset, length and index, in the same order as
					// CreateExtent.
					JniArgumentValue* __args = stackalloc JniArgumentValue [4];
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue (extentOffset);
					__args [2] = new JniArgumentValue (extentLength);
					__args [3] = new JniArgumentValue (extentIndex);
					var __r = (_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args));
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Only the outer box needs keeping alive; the three longs are plain values.
					global::System.GC.KeepAlive (__self);
				}
			}

			/// <summary>
			/// Delegate for Java calls to Extent.getSize on a managed override.
			/// </summary>
			static Delegate? cb_getSize;
#pragma warning disable 0169
			static Delegate GetGetSizeHandler ()
			{
				if (cb_getSize == null)
					cb_getSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSize);
				return cb_getSize;
			}

			/// <summary>
			/// Finds the managed Extent peer for the Java object and returns its Size to Java.
			/// </summary>
			static int n_GetSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Extent __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Extent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Size;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox.Extent']/method[@name='getSize' and count(parameter)=0]"
			public virtual unsafe int Size {
				// ()I, an int result, though the three fields are longs; any narrowing is done in
				// Java.
				[Register ("getSize", "()I", "GetGetSizeHandler")]
				get {
					const string __id = "getSize.()I";
					try {
						// Dispatched in Java on each read; the size is not cached here.
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate for Java calls to Extent.getContent.
			/// </summary>
			static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
			static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
			{
				if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
					cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
				return cb_getContent_Ljava_nio_ByteBuffer_;
			}

			/// <summary>
			/// The buffer reference belongs to the JNI caller, so it is wrapped without taking
			/// ownership.
			/// </summary>
			static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_os)
			{
				global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Extent __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Extent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Nio.ByteBuffer? os = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_os, JniHandleOwnership.DoNotTransfer);
				__this.GetContent (os);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox.Extent']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
			[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
			public virtual unsafe void GetContent (global::Java.Nio.ByteBuffer? os)
			{
				// Extent.getContent takes a ByteBuffer and returns nothing; the buffer named os is
				// passed to Java unchanged.
				const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null buffer is sent to Java as null.
					__args [0] = new JniArgumentValue ((os == null) ? IntPtr.Zero : ((global::Java.Lang.Object) os).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the buffer alive until the call returns.
					global::System.GC.KeepAlive (os);
				}
			}

		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox.Item']"
		[global::Android.Runtime.Register ("com/coremedia/iso/boxes/ItemLocationBox$Item", DoNotGenerateAcw=true)]
		public class Item : global::Java.Lang.Object {
			/// <summary>
			/// Item is a peer of the Java inner class ItemLocationBox$Item. Its fields are
			/// baseOffset, constructionMethod, dataReferenceIndex, extents and itemId, each read
			/// and written directly on the Java object. BaseOffset uses field signature J, a long.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Field name must match the Java field name for generated code.")]
			[global::Android.Runtime.Register ("baseOffset")]
			public long BaseOffset {
				get {
					const string __id = "baseOffset.J";

					// Reads the field directly; this does not call any Java getter.
					var __v = _members.InstanceFields.GetInt64Value (__id, this);
					return __v;
				}
				// Writes the field without running Java setBaseOffset; use SetBaseOffset when the
				// Java method's own logic should run.
				set {
					const string __id = "baseOffset.J";
					try {
						_members.InstanceFields.SetValue (__id, this, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Int field constructionMethod, accessed directly.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Field name must match the Java field name for generated code.")]
			[global::Android.Runtime.Register ("constructionMethod")]
			public int ConstructionMethod {
				get {
					const string __id = "constructionMethod.I";

					// Each read is a separate JNI field access; the value is not cached.
					var __v = _members.InstanceFields.GetInt32Value (__id, this);
					return __v;
				}
				set {
					const string __id = "constructionMethod.I";
					try {
						_members.InstanceFields.SetValue (__id, this, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Int field dataReferenceIndex, accessed directly.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Field name must match the Java field name for generated code.")]
			[global::Android.Runtime.Register ("dataReferenceIndex")]
			public int DataReferenceIndex {
				get {
					const string __id = "dataReferenceIndex.I";

					var __v = _members.InstanceFields.GetInt32Value (__id, this);
					return __v;
				}
				set {
					const string __id = "dataReferenceIndex.I";
					try {
						_members.InstanceFields.SetValue (__id, this, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Extents is exposed as a non-generic IList, so its elements come back as objects
			/// rather than typed Extent wrappers.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Field name must match the Java field name for generated code.")]
			[global::Android.Runtime.Register ("extents")]
			public global::System.Collections.IList? Extents {
				get {
					const string __id = "extents.Ljava/util/List;";

					// The field read returns a new local reference to Java's list object.
					var __v = _members.InstanceFields.GetObjectValue (__id, this);
					// The list wrapper takes over that local reference; edits through the wrapper
					// change Java's list.
					return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
				set {
					const string __id = "extents.Ljava/util/List;";
					// Turns the managed list into a local reference so it can be stored in the
					// Java field.
					var native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
					try {
						// The field then refers to the Java list; afterwards the local reference
						// is no longer needed.
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						// The local reference is released even if the field write throws, and the
						// field keeps its own reference to the list.
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Int field itemId, accessed directly.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE1006:Naming Styles", Justification = "Field name must match the Java field name for generated code.")]
			[global::Android.Runtime.Register ("itemId")]
			public int ItemId {
				get {
					const string __id = "itemId.I";

					var __v = _members.InstanceFields.GetInt32Value (__id, this);
					return __v;
				}
				set {
					const string __id = "itemId.I";
					try {
						_members.InstanceFields.SetValue (__id, this, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Item's own cache of JNI ids, keyed to the inner class name ItemLocationBox$Item.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/ItemLocationBox$Item", typeof (Item));

			/// <summary>
			/// Handle of the ItemLocationBox$Item Java class.
			/// </summary>
			internal new static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Same JniPeerMembers role as in the outer class, for the Item type.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Class handle that the base object uses to tell an Item from a managed subclass of
			/// it.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type paired with this class's ThresholdClass.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when the runtime wraps an existing Java Item.
			/// </summary>
			protected Item (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox.Item']/constructor[@name='ItemLocationBox.Item' and count(parameter)=6 and parameter[1][@type='com.coremedia.iso.boxes.ItemLocationBox'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='long'] and parameter[6][@type='java.util.List&lt;com.coremedia.iso.boxes.ItemLocationBox.Extent&gt;']]"
			[Register (".ctor", "(Lcom/coremedia/iso/boxes/ItemLocationBox;IIIJLjava/util/List;)V", "")]
			public unsafe Item (global::Com.Coremedia.Iso.Boxes.ItemLocationBox? __self, int itemId, int constructionMethod, int dataReferenceIndex, long baseOffset, global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Extent>? extents) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// With outer class JNI name N, this gives (LN;IIIJLjava/util/List;)V, matching the
				// outer box's createItem signature plus the leading outer box.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";IIIJLjava/util/List;)V";
				if (Handle != IntPtr.Zero)
					return;

				// Built only after the early return, so an existing peer makes no list reference
				// that would need deleting.
				var native_extents = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Extent>.ToLocalJniHandle (extents);
				try {
					// Six slots: outer box, three ints, the long baseOffset and the extents list
					// reference.
					JniArgumentValue* __args = stackalloc JniArgumentValue [6];
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue (itemId);
					__args [2] = new JniArgumentValue (constructionMethod);
					__args [3] = new JniArgumentValue (dataReferenceIndex);
					__args [4] = new JniArgumentValue (baseOffset);
					__args [5] = new JniArgumentValue (native_extents);
					// Makes the instance of GetType()'s Java type so a managed subclass of Item
					// can be reached from Java.
					var __r = (_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args));
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Releases the temporary list reference once the Java constructor has finished
					// or thrown.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_extents);
					// The outer box and the managed extents list stay alive until the constructor
					// returns.
					global::System.GC.KeepAlive (__self);
					global::System.GC.KeepAlive (extents);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox.Item']/constructor[@name='ItemLocationBox.Item' and count(parameter)=2 and parameter[1][@type='com.coremedia.iso.boxes.ItemLocationBox'] and parameter[2][@type='java.nio.ByteBuffer']]"
			[Register (".ctor", "(Lcom/coremedia/iso/boxes/ItemLocationBox;Ljava/nio/ByteBuffer;)V", "")]
			public unsafe Item (global::Com.Coremedia.Iso.Boxes.ItemLocationBox? __self, global::Java.Nio.ByteBuffer? @in) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// With outer class JNI name N, this gives (LN;Ljava/nio/ByteBuffer;)V; the Java
				// constructor reads the Item from the buffer.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";Ljava/nio/ByteBuffer;)V";
				if (Handle != IntPtr.Zero)
					return;

				// Two slots: outer box and buffer, each sent as a zero handle when null.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
					var __r = (_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args));
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (__self);
					global::System.GC.KeepAlive (@in);
				}
			}

			/// <summary>
			/// Delegate for Java calls to Item.getSize on a managed override.
			/// </summary>
			static Delegate? cb_getSize;
#pragma warning disable 0169
			static Delegate GetGetSizeHandler ()
			{
				if (cb_getSize == null)
					cb_getSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSize);
				return cb_getSize;
			}

			/// <summary>
			/// Finds the managed Item peer and returns its Size to Java.
			/// </summary>
			static int n_GetSize (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Item __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Item> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.Size;
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox.Item']/method[@name='getSize' and count(parameter)=0]"
			public virtual unsafe int Size {
				// ()I, an int result computed by the Java Item.
				[Register ("getSize", "()I", "GetGetSizeHandler")]
				get {
					const string __id = "getSize.()I";
					try {
						var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
						return __rm;
					} finally {
					}
				}
			}

			/// <summary>
			/// Delegate for Java calls to Item.getContent.
			/// </summary>
			static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
			static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
			{
				if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
					cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
				return cb_getContent_Ljava_nio_ByteBuffer_;
			}

			/// <summary>
			/// Wraps the caller's buffer without ownership and forwards it, possibly null.
			/// </summary>
			static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
			{
				global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Item __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Item> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Nio.ByteBuffer? bb = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_bb, JniHandleOwnership.DoNotTransfer);
				__this.GetContent (bb);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox.Item']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
			[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
			public virtual unsafe void GetContent (global::Java.Nio.ByteBuffer? bb)
			{
				// Item.getContent takes a ByteBuffer and returns nothing; the buffer is passed
				// through unchanged.
				const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null buffer reaches Java as null.
					__args [0] = new JniArgumentValue ((bb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the buffer alive until Java returns.
					global::System.GC.KeepAlive (bb);
				}
			}

			/// <summary>
			/// Delegate for Java calls to setBaseOffset on a managed override.
			/// </summary>
			static Delegate? cb_setBaseOffset_J;
#pragma warning disable 0169
			static Delegate GetSetBaseOffset_JHandler ()
			{
				if (cb_setBaseOffset_J == null)
					cb_setBaseOffset_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetBaseOffset_J);
				return cb_setBaseOffset_J;
			}

			/// <summary>
			/// The long from Java goes to the virtual SetBaseOffset, so a managed override receives
			/// it.
			/// </summary>
			static void n_SetBaseOffset_J (IntPtr jnienv, IntPtr native__this, long baseOffset)
			{
				global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Item __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ItemLocationBox.Item> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SetBaseOffset (baseOffset);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='ItemLocationBox.Item']/method[@name='setBaseOffset' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setBaseOffset", "(J)V", "GetSetBaseOffset_JHandler")]
			public virtual unsafe void SetBaseOffset (long baseOffset)
			{
				// (J)V takes one long; unlike the BaseOffset field setter, this runs the Java
				// method and whatever it does besides storing the value.
				const string __id = "setBaseOffset.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The long is passed as is; nothing on the managed side checks it against the
					// offset size.
					__args [0] = new JniArgumentValue (baseOffset);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}
	}
}
