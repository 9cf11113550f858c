/*
 * Exposes the Java class SubSampleInformationBox to .NET, along with its nested SubSampleEntry and
 * that entry's nested SubsampleEntry, by forwarding every property and method to the Java object
 * behind each wrapper over JNI. Calls from .NET go through a per-class JniPeerMembers table, which
 * resolves each Java method from its "name.signature" string and invokes it on the wrapper's
 * handle. Calls from Java arrive at the static n_ methods. The runtime binds these through the
 * handler names in each Register attribute, and each one finds the managed wrapper for the Java
 * object and reads or calls the virtual member, so a managed override can answer. Lists cross the
 * boundary as JavaList handles, and whether a local reference is freed or handed on depends on
 * each call's ownership flag.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/SubSampleInformationBox", DoNotGenerateAcw=true)]
	public partial class SubSampleInformationBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Member table for this Java class, keyed by its JNI class path. Every constructor,
		/// getter, setter and invoke in this class reads from it, so the path must match the Java
		/// class exactly or lookups fail at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/SubSampleInformationBox", typeof (SubSampleInformationBox));

		/// <summary>
		/// Raw JNI handle of the Java class. The new modifier hides the base class's class_ref, so
		/// code naming this type gets this class rather than the base class.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this class's member table, so invocations made through
		/// the base resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from the same _members table, which keeps the
		/// JNI class handle and the managed type that the base consults consistent with each other.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument decides whether this wrapper takes
		/// over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected SubSampleInformationBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Creates a new Java object through the no-argument constructor. The base call passes a
		/// zero handle, so the wrapper starts with no Java peer. If Handle is already non-zero
		/// here, a peer was attached before the body ran, and the constructor returns rather than
		/// creating a second Java object for one wrapper.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe SubSampleInformationBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {

				// StartCreateInstance chooses the Java class from GetType(), so a managed subclass
				// gets its own Java class. SetHandle then takes ownership of the returned local
				// reference and binds it to this wrapper before FinishCreateInstance completes the
				// Java ()V construction.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-.NET path of getContentSize. It is built on the first
		/// request and reused for every later one.
		/// </summary>
		static Delegate? cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Reached only through the handler name in the Register attribute on ContentSize, not by
		/// direct C# calls. JNINativeWrapper.CreateDelegate wraps n_GetContentSize so that a
		/// managed exception is passed on to Java instead of unwinding through native frames.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize is null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point from Java, taking the JNI environment and the Java this. GetObject uses
		/// DoNotTransfer because the reference belongs to the JNI call. Reading the virtual
		/// ContentSize lets a managed override supply the value.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = __this.ContentSize;
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns Java getContentSize as a long (JNI J). InvokeVirtualInt64Method dispatches
		/// virtually when the instance is exactly this type and non-virtually otherwise, so a
		/// managed subclass that calls base reaches the Java method instead of recursing into
		/// itself.
		/// </summary>
		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __ret;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getEntries callback, created lazily in the same way as the other
		/// handlers.
		/// </summary>
		static Delegate? cb_getEntries;
#pragma warning disable 0169
		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries is null)
				cb_getEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEntries);
			return cb_getEntries;
		}

		/// <summary>
		/// Converts the managed list into a local reference to a Java list and returns it as the
		/// JNI result. JNI releases local references when the native call returns, so nothing is
		/// deleted here.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var __ret = global::Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry>.ToLocalJniHandle (__this.Entries);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the setEntries callback, created on first request.
		/// </summary>
		static Delegate? cb_setEntries_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetEntries_Ljava_util_List_Handler ()
		{
			if (cb_setEntries_Ljava_util_List_ is null)
				cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetEntries_Ljava_util_List_);
			return cb_setEntries_Ljava_util_List_;
		}

		/// <summary>
		/// The incoming list reference stays owned by the Java caller (DoNotTransfer). The JavaList
		/// wraps it, and assigning Entries lets a managed override receive it.
		/// </summary>
		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_entries)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var entries = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry>.FromJniHandle (native_entries, JniHandleOwnership.DoNotTransfer)!;
			__this.Entries = entries;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and replaces the box's list of SubSampleEntry objects through Java getEntries and
		/// setEntries. The property type is nullable because the Java list reference may be null.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry>? Entries {
			[Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				try {
					// InvokeVirtualObjectMethod returns a local reference. TransferLocalRef hands
					// that reference to the JavaList, which takes it over, so unlike the setter no
					// DeleteLocalRef follows.
					JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEntries.()Ljava/util/List;", this, null);
					return global::Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				// ToLocalJniHandle yields a local reference to a Java list for value. This setter
				// owns that reference and must release it.
				global::System.IntPtr native_entries = global::Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_entries);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setEntries.(Ljava/util/List;)V", this, __args);
				} finally {
					// Deleting in finally releases the local reference whether or not setEntries
					// throws, so repeated sets do not accumulate entries in the JNI local
					// reference table.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_entries);
					// Keeps value reachable until the Java call has returned, so its Java peer
					// cannot be collected while the call is still running.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the _parseDetails callback, created on first request.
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
		/// Wraps the incoming ByteBuffer without taking its reference and passes it to the virtual
		/// _parseDetails, so a managed override receives the same Java buffer.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			// Forwards content to Java _parseDetails. A null buffer becomes a zero handle, which
			// Java sees as null.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the ByteBuffer wrapper alive until the call returns, so the handle passed
				// in stays valid for the whole Java call.
				global::System.GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Cached delegate for the getContent callback, created on first request.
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
		/// Wraps the Java buffer without taking ownership and calls the virtual GetContent, so a
		/// managed override handles the Java request.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SubSampleInformationBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			// Passes byteBuffer to Java getContent by handle, mapping null to zero as
			// _parseDetails does. Because the managed ByteBuffer wraps that same Java object, any
			// change Java makes to the buffer is visible through it afterwards.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Prevents the buffer wrapper from being collected before Java has finished with
				// its handle.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		[global::Android.Runtime.Register ("com/coremedia/iso/boxes/SubSampleInformationBox$SubSampleEntry", DoNotGenerateAcw=true)]
		public partial class SubSampleEntry : global::Java.Lang.Object {
			/// <summary>
			/// Member table for the nested Java class SubSampleInformationBox$SubSampleEntry, where
			/// $ is the JNI form of a nested class. Every member of this class uses this table, not
			/// the outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/SubSampleInformationBox$SubSampleEntry", typeof (SubSampleEntry));

			/// <summary>
			/// Raw JNI handle of the nested Java class. It hides the inherited class_ref in the
			/// same way as the outer class does.
			/// </summary>
			internal new static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Points the base class at the nested class's member table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// ThresholdClass and ThresholdType both come from the nested class's table, which
			/// keeps handle and type consistent.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing SubSampleEntry Java object according to the given ownership flag.
			/// </summary>
			protected SubSampleEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Uses the same construction sequence as the outer box's constructor, but against the
			/// nested Java class. It returns early if a peer is already attached.
			/// </summary>
			[Register (".ctor", "()V", "")]
			public unsafe SubSampleEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {

					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// Cached delegate for the getSampleDelta callback.
			/// </summary>
			static Delegate? cb_getSampleDelta;
#pragma warning disable 0169
			static Delegate GetGetSampleDeltaHandler ()
			{
				if (cb_getSampleDelta is null)
					cb_getSampleDelta = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSampleDelta);
				return cb_getSampleDelta;
			}

			/// <summary>
			/// Java-side getter entry. It returns the virtual SampleDelta, so a managed override
			/// can supply the long.
			/// </summary>
			static long n_GetSampleDelta (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.SampleDelta;
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached delegate for the setSampleDelta callback.
			/// </summary>
			static Delegate? cb_setSampleDelta_J;
#pragma warning disable 0169
			static Delegate GetSetSampleDelta_JHandler ()
			{
				if (cb_setSampleDelta_J is null)
					cb_setSampleDelta_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSampleDelta_J);
				return cb_setSampleDelta_J;
			}

			/// <summary>
			/// Receives the long directly from JNI. Primitives need no reference handling, so only
			/// the this reference is wrapped.
			/// </summary>
			static void n_SetSampleDelta_J (IntPtr jnienv, IntPtr native__this, long sampleDelta)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SampleDelta = sampleDelta;
			}
#pragma warning restore 0169

			/// <summary>
			/// Java long getter and setter pair for sampleDelta. Values pass through unchanged, and
			/// .NET applies no range check.
			/// </summary>
			public virtual unsafe long SampleDelta {
				[Register ("getSampleDelta", "()J", "GetGetSampleDeltaHandler")]
				get {
					try {
						long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getSampleDelta.()J", this, null);
						return __ret;
					} finally {
					}
				}
				[Register ("setSampleDelta", "(J)V", "GetSetSampleDelta_JHandler")]
				set {
					try {
						// A one-slot argument array on the stack holds the long for this single
						// call. It is released when the setter returns.
						JniArgumentValue* __args = stackalloc JniArgumentValue [1];
						__args [0] = new JniArgumentValue (value);
						_members.InstanceMethods.InvokeVirtualVoidMethod ("setSampleDelta.(J)V", this, __args);
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate for the getSubsampleCount callback.
			/// </summary>
			static Delegate? cb_getSubsampleCount;
#pragma warning disable 0169
			static Delegate GetGetSubsampleCountHandler ()
			{
				if (cb_getSubsampleCount is null)
					cb_getSubsampleCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSubsampleCount);
				return cb_getSubsampleCount;
			}

			/// <summary>
			/// Java-side entry that reads the virtual SubsampleCount.
			/// </summary>
			static int n_GetSubsampleCount (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				var __ret = __this.SubsampleCount;
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only int (JNI I), because only getSubsampleCount is bound. The value comes from
			/// Java and is not counted here from SubsampleEntries.
			/// </summary>
			public virtual unsafe int SubsampleCount {
				[Register ("getSubsampleCount", "()I", "GetGetSubsampleCountHandler")]
				get {
					try {
						int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getSubsampleCount.()I", this, null);
						return __ret;
					} finally {
					}
				}
			}

			/// <summary>
			/// Cached delegate for the getSubsampleEntries callback.
			/// </summary>
			static Delegate? cb_getSubsampleEntries;
#pragma warning disable 0169
			static Delegate GetGetSubsampleEntriesHandler ()
			{
				if (cb_getSubsampleEntries is null)
					cb_getSubsampleEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubsampleEntries);
				return cb_getSubsampleEntries;
			}

			static IntPtr n_GetSubsampleEntries (IntPtr jnienv, IntPtr native__this)
			{
				var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Returns a Java list local reference built from the managed list. JNI frees it
				// when the callback returns.
				var __ret = global::Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry>.ToLocalJniHandle (__this.SubsampleEntries);
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Read-only list of the nested SubsampleEntry objects. The JavaList takes over the
			/// returned local reference, as Entries does.
			/// </summary>
			public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry>? SubsampleEntries {
				[Register ("getSubsampleEntries", "()Ljava/util/List;", "GetGetSubsampleEntriesHandler")]
				get {
					try {
						JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSubsampleEntries.()Ljava/util/List;", this, null);
						return global::Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry>.FromJniHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			[global::Android.Runtime.Register ("com/coremedia/iso/boxes/SubSampleInformationBox$SubSampleEntry$SubsampleEntry", DoNotGenerateAcw=true)]
			public partial class SubsampleEntry : global::Java.Lang.Object {
				/// <summary>
				/// Member table for the doubly nested Java class ...$SubSampleEntry$SubsampleEntry.
				/// SubSampleEntry and SubsampleEntry differ only in letter case, and the JNI path
				/// must keep that case exactly.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/SubSampleInformationBox$SubSampleEntry$SubsampleEntry", typeof (SubsampleEntry));

				/// <summary>
				/// Raw JNI handle of the innermost Java class.
				/// </summary>
				internal new static nint class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Points the base class at the innermost class's member table.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					get { return _members; }
				}

				/// <summary>
				/// ThresholdClass and ThresholdType both come from the innermost table.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override nint ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override global::System.Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wraps an existing innermost Java object according to the ownership flag.
				/// </summary>
				protected SubsampleEntry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

				/// <summary>
				/// Same start, bind and finish construction as the other two classes, here using
				/// the innermost Java class.
				/// </summary>
				[Register (".ctor", "()V", "")]
				public unsafe SubsampleEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					if (Handle != IntPtr.Zero)
						return;

					try {

						JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
						SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
						_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
					} finally {
					}
				}

				/// <summary>
				/// Cached delegate for the getDiscardable callback.
				/// </summary>
				static Delegate? cb_getDiscardable;
#pragma warning disable 0169
				static Delegate GetGetDiscardableHandler ()
				{
					if (cb_getDiscardable is null)
						cb_getDiscardable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDiscardable);
					return cb_getDiscardable;
				}

				/// <summary>
				/// Java-side getter entry that reads the virtual Discardable.
				/// </summary>
				static int n_GetDiscardable (IntPtr jnienv, IntPtr native__this)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var __ret = __this.Discardable;
					return __ret;
				}
#pragma warning restore 0169

				/// <summary>
				/// Cached delegate for the setDiscardable callback.
				/// </summary>
				static Delegate? cb_setDiscardable_I;
#pragma warning disable 0169
				static Delegate GetSetDiscardable_IHandler ()
				{
					if (cb_setDiscardable_I is null)
						cb_setDiscardable_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDiscardable_I);
					return cb_setDiscardable_I;
				}

				/// <summary>
				/// Receives the int directly from JNI and assigns the virtual Discardable.
				/// </summary>
				static void n_SetDiscardable_I (IntPtr jnienv, IntPtr native__this, int discardable)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					__this.Discardable = discardable;
				}
#pragma warning restore 0169

				public virtual unsafe int Discardable {
					[Register ("getDiscardable", "()I", "GetGetDiscardableHandler")]
					get {
						try {
							int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getDiscardable.()I", this, null);
							return __ret;
						} finally {
						}
					}
					[Register ("setDiscardable", "(I)V", "GetSetDiscardable_IHandler")]
					set {
						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							__args [0] = new JniArgumentValue (value);
							_members.InstanceMethods.InvokeVirtualVoidMethod ("setDiscardable.(I)V", this, __args);
						} finally {
						}
					}
				}

				/// <summary>
				/// Cached delegate for the getReserved callback.
				/// </summary>
				static Delegate? cb_getReserved;
#pragma warning disable 0169
				static Delegate GetGetReservedHandler ()
				{
					if (cb_getReserved is null)
						cb_getReserved = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetReserved);
					return cb_getReserved;
				}

				/// <summary>
				/// Java-side getter entry that reads the virtual Reserved.
				/// </summary>
				static long n_GetReserved (IntPtr jnienv, IntPtr native__this)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var __ret = __this.Reserved;
					return __ret;
				}
#pragma warning restore 0169

				/// <summary>
				/// Cached delegate for the setReserved callback.
				/// </summary>
				static Delegate? cb_setReserved_J;
#pragma warning disable 0169
				static Delegate GetSetReserved_JHandler ()
				{
					if (cb_setReserved_J is null)
						cb_setReserved_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetReserved_J);
					return cb_setReserved_J;
				}

				/// <summary>
				/// Receives the long from JNI and assigns the virtual Reserved.
				/// </summary>
				static void n_SetReserved_J (IntPtr jnienv, IntPtr native__this, long reserved)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					__this.Reserved = reserved;
				}
#pragma warning restore 0169

				/// <summary>
				/// Java long getter and setter for reserved. Values pass as JNI J unchanged.
				/// </summary>
				public virtual unsafe long Reserved {
					[Register ("getReserved", "()J", "GetGetReservedHandler")]
					get {
						try {
							long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getReserved.()J", this, null);
							return __ret;
						} finally {
						}
					}
					[Register ("setReserved", "(J)V", "GetSetReserved_JHandler")]
					set {
						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							__args [0] = new JniArgumentValue (value);
							_members.InstanceMethods.InvokeVirtualVoidMethod ("setReserved.(J)V", this, __args);
						} finally {
						}
					}
				}

				/// <summary>
				/// Cached delegate for the getSubsamplePriority callback.
				/// </summary>
				static Delegate? cb_getSubsamplePriority;
#pragma warning disable 0169
				static Delegate GetGetSubsamplePriorityHandler ()
				{
					if (cb_getSubsamplePriority is null)
						cb_getSubsamplePriority = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSubsamplePriority);
					return cb_getSubsamplePriority;
				}

				/// <summary>
				/// Java-side getter entry that reads the virtual SubsamplePriority.
				/// </summary>
				static int n_GetSubsamplePriority (IntPtr jnienv, IntPtr native__this)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var __ret = __this.SubsamplePriority;
					return __ret;
				}
#pragma warning restore 0169

				/// <summary>
				/// Cached delegate for the setSubsamplePriority callback.
				/// </summary>
				static Delegate? cb_setSubsamplePriority_I;
#pragma warning disable 0169
				static Delegate GetSetSubsamplePriority_IHandler ()
				{
					if (cb_setSubsamplePriority_I is null)
						cb_setSubsamplePriority_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSubsamplePriority_I);
					return cb_setSubsamplePriority_I;
				}

				/// <summary>
				/// Receives the int from JNI and assigns the virtual SubsamplePriority.
				/// </summary>
				static void n_SetSubsamplePriority_I (IntPtr jnienv, IntPtr native__this, int subsamplePriority)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					__this.SubsamplePriority = subsamplePriority;
				}
#pragma warning restore 0169

				public virtual unsafe int SubsamplePriority {
					[Register ("getSubsamplePriority", "()I", "GetGetSubsamplePriorityHandler")]
					get {
						try {
							int __ret = _members.InstanceMethods.InvokeVirtualInt32Method ("getSubsamplePriority.()I", this, null);
							return __ret;
						} finally {
						}
					}
					[Register ("setSubsamplePriority", "(I)V", "GetSetSubsamplePriority_IHandler")]
					set {
						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							__args [0] = new JniArgumentValue (value);
							_members.InstanceMethods.InvokeVirtualVoidMethod ("setSubsamplePriority.(I)V", this, __args);
						} finally {
						}
					}
				}

				/// <summary>
				/// Cached delegate for the getSubsampleSize callback.
				/// </summary>
				static Delegate? cb_getSubsampleSize;
#pragma warning disable 0169
				static Delegate GetGetSubsampleSizeHandler ()
				{
					if (cb_getSubsampleSize is null)
						cb_getSubsampleSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSubsampleSize);
					return cb_getSubsampleSize;
				}

				/// <summary>
				/// Java-side getter entry that reads the virtual SubsampleSize.
				/// </summary>
				static long n_GetSubsampleSize (IntPtr jnienv, IntPtr native__this)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					var __ret = __this.SubsampleSize;
					return __ret;
				}
#pragma warning restore 0169

				/// <summary>
				/// Cached delegate for the setSubsampleSize callback.
				/// </summary>
				static Delegate? cb_setSubsampleSize_J;
#pragma warning disable 0169
				static Delegate GetSetSubsampleSize_JHandler ()
				{
					if (cb_setSubsampleSize_J is null)
						cb_setSubsampleSize_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSubsampleSize_J);
					return cb_setSubsampleSize_J;
				}

				/// <summary>
				/// Receives the long from JNI and assigns the virtual SubsampleSize.
				/// </summary>
				static void n_SetSubsampleSize_J (IntPtr jnienv, IntPtr native__this, long subsampleSize)
				{
					var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox.SubSampleEntry.SubsampleEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
					__this.SubsampleSize = subsampleSize;
				}
#pragma warning restore 0169

				/// <summary>
				/// Java long getter and setter for subsampleSize. Values pass as JNI J unchanged.
				/// </summary>
				public virtual unsafe long SubsampleSize {
					[Register ("getSubsampleSize", "()J", "GetGetSubsampleSizeHandler")]
					get {
						try {
							long __ret = _members.InstanceMethods.InvokeVirtualInt64Method ("getSubsampleSize.()J", this, null);
							return __ret;
						} finally {
						}
					}
					[Register ("setSubsampleSize", "(J)V", "GetSetSubsampleSize_JHandler")]
					set {
						try {
							// As in the other setters, the stack slot carries the long only for
							// the duration of this Java call.
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							__args [0] = new JniArgumentValue (value);
							_members.InstanceMethods.InvokeVirtualVoidMethod ("setSubsampleSize.(J)V", this, __args);
						} finally {
						}
					}
				}
			}
		}
	}
}
