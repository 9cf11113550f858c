/*
 * Wraps the Java class com/coremedia/iso/boxes/CompositionShiftLeastGreatestAtom so .NET code can
 * create it, read and write its five int properties, and call its content size, _parseDetails and
 * getContent members. Each managed getter, setter or method looks up the Java member by name and
 * JNI signature in the shared static _members table and invokes it on this object's Java peer. In
 * the other direction, each static n_* callback maps an incoming JNI call back to the managed
 * wrapper and runs the managed member. The Handler methods named in the Register attributes build
 * those callback delegates on first request and cache them in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
	/// <summary>
	/// <para>from class: CompositionShiftLeastGreatestAtom</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/CompositionShiftLeastGreatestAtom", DoNotGenerateAcw=true)]
	public class CompositionShiftLeastGreatestAtom : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Hides the base class's class_ref so code inside this type gets the JNI class handle of
		/// this Java class rather than the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns the member table for this class, so inherited Java.Lang.Object plumbing
			// resolves method IDs against this Java class.
			get {return _members;}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports this type's Java class handle, taken from the same _members table as
			// class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the managed type that _members was registered with, which is
			// CompositionShiftLeastGreatestAtom.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object reference; transfer says whether this wrapper takes over
		/// that JNI reference or leaves it with the caller.
		/// </summary>
		protected CompositionShiftLeastGreatestAtom (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand generated code")]
		public unsafe CompositionShiftLeastGreatestAtom ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so a handle here means one was bound during base
			// construction; creating a second Java object would then be wrong, so the constructor
			// stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Passing GetType() rather than a fixed type lets a managed subclass start
				// creation of its own matching Java class instead of this one.
				Java.Interop.JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the new local JNI reference to this wrapper, which then
				// manages it; the handle is bound before the Java constructor finishes so this
				// object is already paired with its peer.
				SetHandle (peerReference.Handle,  JniHandleOwnership.TransferLocalRef);
				// Completes construction by running the Java no-argument constructor, whose
				// signature is "()V".
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getter callback; null until
		/// GetGetCompositionOffsetToDisplayOffsetShiftHandler first runs.
		/// </summary>
		static Delegate? cb_getCompositionOffsetToDisplayOffsetShift;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and reuses it on later calls; the check and assignment are not
		/// locked, so two threads may each build one, and the last assignment is kept.
		/// </summary>
		static Delegate GetGetCompositionOffsetToDisplayOffsetShiftHandler ()
		{
			if (cb_getCompositionOffsetToDisplayOffsetShift == null)
				cb_getCompositionOffsetToDisplayOffsetShift = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetCompositionOffsetToDisplayOffsetShift);
			return cb_getCompositionOffsetToDisplayOffsetShift;
		}

		/// <summary>
		/// Entry point when Java calls getCompositionOffsetToDisplayOffsetShift on an object with a
		/// managed wrapper; it returns whatever the managed property yields, so a managed override
		/// is honoured.
		/// </summary>
		static int n_GetCompositionOffsetToDisplayOffsetShift (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with the caller; the null-forgiving
			// operator assumes a wrapper always exists for the calling object.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.CompositionOffsetToDisplayOffsetShift;
		}

		static Delegate? cb_setCompositionOffsetToDisplayOffsetShift_I;
#pragma warning disable 0169
		static Delegate GetSetCompositionOffsetToDisplayOffsetShift_IHandler ()
		{
			if (cb_setCompositionOffsetToDisplayOffsetShift_I == null)
				cb_setCompositionOffsetToDisplayOffsetShift_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetCompositionOffsetToDisplayOffsetShift_I);
			return cb_setCompositionOffsetToDisplayOffsetShift_I;
		}

		/// <summary>
		/// Receives the int Java passed to setCompositionOffsetToDisplayOffsetShift and assigns it
		/// through the managed property setter.
		/// </summary>
		static void n_SetCompositionOffsetToDisplayOffsetShift_I (IntPtr jnienv, IntPtr native__this, int compositionOffsetToDisplayOffsetShift)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.CompositionOffsetToDisplayOffsetShift = compositionOffsetToDisplayOffsetShift;
		}

		/// <summary>
		/// Both accessors forward to the Java getter and setter; the value is kept on the Java
		/// side, not in a managed field, so reads see whatever Java last stored.
		/// </summary>
		public virtual unsafe int CompositionOffsetToDisplayOffsetShift {
			[Register ("getCompositionOffsetToDisplayOffsetShift", "()I", "GetGetCompositionOffsetToDisplayOffsetShiftHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand generated code")] get  {
				// The id pairs the Java method name with its JNI descriptor; "()I" means no
				// arguments and an int result, and it must match the Java method exactly for
				// lookup to succeed.
				const string __id = "getCompositionOffsetToDisplayOffsetShift.()I";
				try {
					// Calls the Java getter on this object's peer and returns its int unchanged.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			// Descriptor "(I)V" means one int argument and no return value.
			[Register ("setCompositionOffsetToDisplayOffsetShift", "(I)V", "GetSetCompositionOffsetToDisplayOffsetShift_IHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand generated code")] set  {
				const string __id = "setCompositionOffsetToDisplayOffsetShift.(I)V";
				try {
					// Room for exactly one JNI argument, held on the stack for the duration of
					// this call only.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Wraps the setter value as the single JNI int argument.
					__args [0] = new JniArgumentValue (value);
					// Invokes the Java setter on this object's peer; nothing is cached in managed
					// code.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getContentSize callback, filled lazily by
		/// GetGetContentSizeHandler.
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
		/// Lets Java's getContentSize reach the managed ContentSize property, returning a long to
		/// match the "()J" descriptor.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}

		/// <summary>
		/// Read-only override of the base box's content size; the value comes entirely from the
		/// Java method.
		/// </summary>
		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand generated code")] get  {
				const string __id = "getContentSize.()J";
				try {
					// "J" in the descriptor is JNI's long, so the 64-bit invoke variant is used
					// here instead of the int one.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getDisplayEndTime callback, created on the first call of its
		/// Handler.
		/// </summary>
		static Delegate? cb_getDisplayEndTime;
#pragma warning disable 0169
		static Delegate GetGetDisplayEndTimeHandler ()
		{
			if (cb_getDisplayEndTime == null)
				cb_getDisplayEndTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDisplayEndTime);
			return cb_getDisplayEndTime;
		}

		/// <summary>
		/// Routes Java's getDisplayEndTime to the managed DisplayEndTime property.
		/// </summary>
		static int n_GetDisplayEndTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DisplayEndTime;
		}

		static Delegate? cb_setDisplayEndTime_I;
#pragma warning disable 0169
		static Delegate GetSetDisplayEndTime_IHandler ()
		{
			if (cb_setDisplayEndTime_I == null)
				cb_setDisplayEndTime_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDisplayEndTime_I);
			return cb_setDisplayEndTime_I;
		}

		/// <summary>
		/// Routes Java's setDisplayEndTime to the managed setter, passing the int unchanged.
		/// </summary>
		static void n_SetDisplayEndTime_I (IntPtr jnienv, IntPtr native__this, int displayEndTime)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DisplayEndTime = displayEndTime;
		}

		/// <summary>
		/// Same forwarding pattern as CompositionOffsetToDisplayOffsetShift, bound to
		/// getDisplayEndTime and setDisplayEndTime.
		/// </summary>
		public virtual unsafe int DisplayEndTime {
			[Register ("getDisplayEndTime", "()I", "GetGetDisplayEndTimeHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand generated code")] get  {
				const string __id = "getDisplayEndTime.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setDisplayEndTime", "(I)V", "GetSetDisplayEndTime_IHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand generated code")] set  {
				const string __id = "setDisplayEndTime.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getDisplayStartTime callback.
		/// </summary>
		static Delegate? cb_getDisplayStartTime;
#pragma warning disable 0169
		static Delegate GetGetDisplayStartTimeHandler ()
		{
			if (cb_getDisplayStartTime == null)
				cb_getDisplayStartTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDisplayStartTime);
			return cb_getDisplayStartTime;
		}

		/// <summary>
		/// Routes Java's getDisplayStartTime to the managed DisplayStartTime property.
		/// </summary>
		static int n_GetDisplayStartTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DisplayStartTime;
		}

		static Delegate? cb_setDisplayStartTime_I;
#pragma warning disable 0169
		static Delegate GetSetDisplayStartTime_IHandler ()
		{
			if (cb_setDisplayStartTime_I == null)
				cb_setDisplayStartTime_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDisplayStartTime_I);
			return cb_setDisplayStartTime_I;
		}

		/// <summary>
		/// Routes Java's setDisplayStartTime to the managed setter.
		/// </summary>
		static void n_SetDisplayStartTime_I (IntPtr jnienv, IntPtr native__this, int displayStartTime)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DisplayStartTime = displayStartTime;
		}

		/// <summary>
		/// Forwards to getDisplayStartTime and setDisplayStartTime on the Java peer; no range check
		/// is made on the managed side.
		/// </summary>
		public virtual unsafe int DisplayStartTime {
			[Register ("getDisplayStartTime", "()I", "GetGetDisplayStartTimeHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand generated code")] get  {
				const string __id = "getDisplayStartTime.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setDisplayStartTime", "(I)V", "GetSetDisplayStartTime_IHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand generated code")] set  {
				const string __id = "setDisplayStartTime.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getGreatestDisplayOffset callback.
		/// </summary>
		static Delegate? cb_getGreatestDisplayOffset;
#pragma warning disable 0169
		static Delegate GetGetGreatestDisplayOffsetHandler ()
		{
			if (cb_getGreatestDisplayOffset == null)
				cb_getGreatestDisplayOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetGreatestDisplayOffset);
			return cb_getGreatestDisplayOffset;
		}

		/// <summary>
		/// Routes Java's getGreatestDisplayOffset to the managed GreatestDisplayOffset property.
		/// </summary>
		static int n_GetGreatestDisplayOffset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GreatestDisplayOffset;
		}

		static Delegate? cb_setGreatestDisplayOffset_I;
#pragma warning disable 0169
		static Delegate GetSetGreatestDisplayOffset_IHandler ()
		{
			if (cb_setGreatestDisplayOffset_I == null)
				cb_setGreatestDisplayOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetGreatestDisplayOffset_I);
			return cb_setGreatestDisplayOffset_I;
		}

		/// <summary>
		/// Routes Java's setGreatestDisplayOffset to the managed setter.
		/// </summary>
		static void n_SetGreatestDisplayOffset_I (IntPtr jnienv, IntPtr native__this, int greatestDisplayOffset)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.GreatestDisplayOffset = greatestDisplayOffset;
		}

		/// <summary>
		/// Forwards to getGreatestDisplayOffset and setGreatestDisplayOffset; the managed side does
		/// not compare it with LeastDisplayOffset.
		/// </summary>
		public virtual unsafe int GreatestDisplayOffset {
			[Register ("getGreatestDisplayOffset", "()I", "GetGetGreatestDisplayOffsetHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand generated code")] get  {
				const string __id = "getGreatestDisplayOffset.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setGreatestDisplayOffset", "(I)V", "GetSetGreatestDisplayOffset_IHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand generated code")] set  {
				const string __id = "setGreatestDisplayOffset.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the getLeastDisplayOffset callback.
		/// </summary>
		static Delegate? cb_getLeastDisplayOffset;
#pragma warning disable 0169
		static Delegate GetGetLeastDisplayOffsetHandler ()
		{
			if (cb_getLeastDisplayOffset == null)
				cb_getLeastDisplayOffset = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetLeastDisplayOffset);
			return cb_getLeastDisplayOffset;
		}

		/// <summary>
		/// Routes Java's getLeastDisplayOffset to the managed LeastDisplayOffset property.
		/// </summary>
		static int n_GetLeastDisplayOffset (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.LeastDisplayOffset;
		}

		static Delegate? cb_setLeastDisplayOffset_I;
#pragma warning disable 0169
		static Delegate GetSetLeastDisplayOffset_IHandler ()
		{
			if (cb_setLeastDisplayOffset_I == null)
				cb_setLeastDisplayOffset_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetLeastDisplayOffset_I);
			return cb_setLeastDisplayOffset_I;
		}

		/// <summary>
		/// Routes Java's setLeastDisplayOffset to the managed setter.
		/// </summary>
		static void n_SetLeastDisplayOffset_I (IntPtr jnienv, IntPtr native__this, int leastDisplayOffset)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.LeastDisplayOffset = leastDisplayOffset;
		}

		/// <summary>
		/// Forwards to getLeastDisplayOffset and setLeastDisplayOffset on the Java peer.
		/// </summary>
		public virtual unsafe int LeastDisplayOffset {
			[Register ("getLeastDisplayOffset", "()I", "GetGetLeastDisplayOffsetHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand generated code")] get  {
				const string __id = "getLeastDisplayOffset.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setLeastDisplayOffset", "(I)V", "GetSetLeastDisplayOffset_IHandler")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand generated code")] set  {
				const string __id = "setLeastDisplayOffset.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the _parseDetails callback; the underscores in the name encode the
		/// java.nio.ByteBuffer parameter type.
		/// </summary>
		static Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Entry point when Java calls _parseDetails; it wraps the buffer reference and calls the
		/// managed method, so a managed override gets the buffer.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The buffer is wrapped without taking ownership of its JNI reference, so the Java
			// caller keeps it.
			var content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}

		/// <summary>
		/// Overrides the base box's parse step; the descriptor "(Ljava/nio/ByteBuffer;)V" takes one
		/// ByteBuffer object and returns nothing.
		/// </summary>
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand generated code")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as IntPtr.Zero, which Java receives as null; otherwise the
				// wrapper's existing handle is passed without copying the buffer.
				__args [0] = new JniArgumentValue (content == null ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed buffer wrapper reachable until the Java call returns, so its
				// handle cannot be released while Java is still using it.
				global::System.GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Cached delegate for the getContent callback.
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
		/// Routes Java's getContent to the managed GetContent, wrapping the buffer without taking
		/// ownership.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionShiftLeastGreatestAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}

		/// <summary>
		/// Overrides the base box's getContent; the same buffer is handed to the Java method, which
		/// acts on it directly.
		/// </summary>
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer doesn't understand generated code")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to IntPtr.Zero, as in _parseDetails; any buffer changes made by Java
				// are visible through the same managed wrapper afterwards.
				__args [0] = new JniArgumentValue (byteBuffer == null ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps byteBuffer alive through the Java call for the same reason as in
				// _parseDetails.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// One member table shared by all instances; it holds the Java class name used to look up
		/// every method id in this file, so that name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/CompositionShiftLeastGreatestAtom", typeof (CompositionShiftLeastGreatestAtom));
	}
}
