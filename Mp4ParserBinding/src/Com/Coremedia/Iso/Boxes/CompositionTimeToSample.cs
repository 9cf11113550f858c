/*
 * Exposes a Java MP4 box whose content is a list of count/offset entries to .NET, forwarding each
 * managed call over JNI to the matching Java method and converting arguments and results. One
 * static member table, keyed by the Java class name, resolves every method, constructor and class
 * handle, and each call names its target as "name.signature". For overridable members, a lazily
 * cached delegate lets a Java call land in a static n_ method. That method finds the managed peer
 * and calls the managed property or method, so overrides in managed subclasses run. The nested
 * Entry type wraps each count/offset pair held in the Entries list.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Com.Coremedia.Iso.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionTimeToSample']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/CompositionTimeToSample", DoNotGenerateAcw=true)]
	public class CompositionTimeToSample : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Raw JNI class handle for the Java class, read from the shared member table; it hides the
		/// base class's own class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's member table, so calls made through the base resolve
		/// against this Java class rather than the parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, reports this binding's own Java class and managed type to
		/// the Java.Lang.Object base.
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
		/// Wraps an existing Java object; transfer says whether this peer takes over the passed
		/// reference or leaves it with the caller.
		/// </summary>
		protected CompositionTimeToSample (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Shared lookup table for every Java member used in this type, built once per type from
		/// the JNI class name and this managed type.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/coremedia/iso/boxes/CompositionTimeToSample", typeof (CompositionTimeToSample));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionTimeToSample']/constructor[@name='CompositionTimeToSample' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe CompositionTimeToSample () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the peer is already attached to a Java object, so creating a
			// second one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than this class lets a managed subclass have its own
				// Java class instantiated; "()V" selects the constructor with no arguments.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is set between the start and finish steps, so the peer is already
				// registered if the Java constructor calls back into overridden managed methods;
				// TransferLocalRef makes this object own the new reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		static Delegate cb_getContentSize;
		/// <summary>
		/// Named as the third argument of the Register attribute on ContentSize; the delegate is
		/// built on the first request and the cached one is returned afterwards.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetContentSize));
			return cb_getContentSize;
		}

		/// <summary>
		/// Runs when Java calls getContentSize on a managed instance: finds the managed peer for
		/// the Java this pointer without taking ownership of it and reads ContentSize, which may be
		/// an override.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}

		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionTimeToSample']/method[@name='getContentSize' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					// "()J" means no arguments and a long result, so the Int64 invoker is used and
					// its value is returned unchanged.
					long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __ret;
				} finally {
				}
			}
		}

		static Delegate cb_getEntries;
		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries == null)
				cb_getEntries = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetEntries));
			return cb_getEntries;
		}

		/// <summary>
		/// Converts the managed list into a new local JNI reference, which Java receives as the
		/// return value.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle (__this.Entries);
		}

		static Delegate cb_setEntries_Ljava_util_List_;
		static Delegate GetSetEntries_Ljava_util_List_Handler ()
		{
			if (cb_setEntries_Ljava_util_List_ == null)
				cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetEntries_Ljava_util_List_));
			return cb_setEntries_Ljava_util_List_;
		}

		/// <summary>
		/// The incoming list is wrapped with DoNotTransfer because the reference still belongs to
		/// the Java caller.
		/// </summary>
		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entries)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var entries = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (native_entries, JniHandleOwnership.DoNotTransfer);
			__this.Entries = entries;
		}

		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> Entries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionTimeToSample']/method[@name='getEntries' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				try {
					// The returned local reference goes to the JavaList wrapper with
					// TransferLocalRef, so the wrapper owns it and no separate delete is needed.
					global::Java.Interop.JniObjectReference __ret = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEntries.()Ljava/util/List;", this, null);
					return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (__ret.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				// Converts the managed list into a Java list reference before the call; that
				// reference is deleted in the finally block whether or not the call throws.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setEntries.(Ljava/util/List;)V", this, __args);
				} finally {
					// Deleting the local reference stops repeated sets from piling up JNI local
					// references; KeepAlive keeps value reachable until the Java call has
					// returned.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n__parseDetails_Ljava_nio_ByteBuffer_));
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-to-managed entry for _parseDetails; both the box and the buffer are looked up
		/// without taking ownership of their references.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionTimeToSample']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the managed buffer wrapper reachable until the Java call completes, so its
				// handle stays valid for the whole call.
				GC.KeepAlive (content);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionTimeToSample']/method[@name='blowupCompositionTimes' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;com.coremedia.iso.boxes.CompositionTimeToSample.Entry&gt;']]"
		[global::Android.Runtime.Register ("blowupCompositionTimes", "(Ljava/util/List;)[I", "")]
		public static unsafe int[] BlowupCompositionTimes (global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> entries)
		{
			// Static call with no instance: the entries list is converted first, and its local
			// reference is deleted in the finally block.
			IntPtr native_entries = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle (entries);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_entries);
				// "(Ljava/util/List;)[I" takes a List and returns an int array, so the object
				// invoker hands back a reference to that Java array.
				global::Java.Interop.JniObjectReference __ret = _members.StaticMethods.InvokeObjectMethod ("blowupCompositionTimes.(Ljava/util/List;)[I", __args);
				// Copies the Java int array into a new managed int[], and TransferLocalRef lets
				// GetArray release the local reference; for example, a Java array of 3 ints
				// becomes a managed int[3].
				return (int[]) JNIEnv.GetArray (__ret.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_entries);
				GC.KeepAlive (entries);
			}
		}

		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_GetContent_Ljava_nio_ByteBuffer_));
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-to-managed entry for getContent; the buffer is passed on to the managed GetContent
		/// so a managed override receives it.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionTimeToSample']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null handling as _parseDetails: a null buffer becomes a zero handle.
				__args [0] = new JniArgumentValue (byteBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				GC.KeepAlive (byteBuffer);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionTimeToSample.Entry']"
		[global::Android.Runtime.Register ("com/coremedia/iso/boxes/CompositionTimeToSample$Entry", DoNotGenerateAcw=true)]
		public class Entry : global::Java.Lang.Object {
			/// <summary>
			/// Class handle of the nested type; "$Entry" is the JNI form of an inner class name.
			/// </summary>
			internal static new IntPtr class_ref {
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
			/// Wraps an existing Java Entry object, such as each element the Entries list wrapper
			/// returns.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Separate member table for the nested class, keyed by its "$" name, so Entry lookups
			/// never go through the outer box's table.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/coremedia/iso/boxes/CompositionTimeToSample$Entry", typeof (Entry));

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionTimeToSample.Entry']/constructor[@name='CompositionTimeToSample.Entry' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
			[global::Android.Runtime.Register (".ctor", "(II)V", "")]
			public unsafe Entry (int count, int offset) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same early exit as the box constructor when a Java object is already attached.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// "(II)V" takes two ints and returns nothing; the slots are filled in order,
					// count first and then offset, so swapping them would swap the values Java
					// receives.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (count);
					__args [1] = new JniArgumentValue (offset);
					// GetType() again lets a managed subclass of Entry have its own Java class
					// instantiated.
					JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(II)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
				} finally {
				}
			}

			static Delegate cb_getCount;
			/// <summary>
			/// Cached delegate factory named in the Register attribute on the Count getter.
			/// </summary>
			static Delegate GetGetCountHandler ()
			{
				if (cb_getCount == null)
					cb_getCount = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetCount));
				return cb_getCount;
			}

			/// <summary>
			/// Java-to-managed entry for getCount; returns the managed Count, which may be
			/// overridden.
			/// </summary>
			static int n_GetCount (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Count;
			}

			static Delegate cb_setCount_I;
			static Delegate GetSetCount_IHandler ()
			{
				if (cb_setCount_I == null)
					cb_setCount_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetCount_I));
				return cb_setCount_I;
			}

			/// <summary>
			/// Java-to-managed entry for setCount; assigns through the managed property so an
			/// overriding setter runs.
			/// </summary>
			static void n_SetCount_I (IntPtr jnienv, IntPtr native__this, int count)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Count = count;
			}

			public virtual unsafe int Count {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionTimeToSample.Entry']/method[@name='getCount' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getCount", "()I", "GetGetCountHandler")]
				get {
					try {
						// "getCount.()I" is the method name plus its JNI signature: no arguments
						// and an int result.
						int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getCount.()I", this, null);
						return __ret;
					} finally {
					}
				}
				[global::Android.Runtime.Register ("setCount", "(I)V", "GetSetCount_IHandler")]
				set {
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						// The int travels by value in a one-slot argument array on the stack, so
						// no reference needs releasing afterwards.
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setCount.(I)V", this, __args);
					} finally {
					}
				}
			}

			static Delegate cb_getOffset;
			static Delegate GetGetOffsetHandler ()
			{
				if (cb_getOffset == null)
					cb_getOffset = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetOffset));
				return cb_getOffset;
			}

			/// <summary>
			/// Java-to-managed entry for getOffset, reading the managed Offset property.
			/// </summary>
			static int n_GetOffset (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Offset;
			}

			static Delegate cb_setOffset_I;
			static Delegate GetSetOffset_IHandler ()
			{
				if (cb_setOffset_I == null)
					cb_setOffset_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetOffset_I));
				return cb_setOffset_I;
			}

			/// <summary>
			/// Java-to-managed entry for setOffset, assigning through the managed property.
			/// </summary>
			static void n_SetOffset_I (IntPtr jnienv, IntPtr native__this, int offset)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Offset = offset;
			}

			public virtual unsafe int Offset {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionTimeToSample.Entry']/method[@name='getOffset' and count(parameter)=0]"
				[global::Android.Runtime.Register ("getOffset", "()I", "GetGetOffsetHandler")]
				get {
					try {
						// "()I" selects the int-returning getter with no arguments.
						int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getOffset.()I", this, null);
						return __ret;
					} finally {
					}
				}
				[global::Android.Runtime.Register ("setOffset", "(I)V", "GetSetOffset_IHandler")]
				set {
					try {
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						// "(I)V" takes one int by value and returns nothing.
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setOffset.(I)V", this, __args);
					} finally {
					}
				}
			}

		}
	}
}
