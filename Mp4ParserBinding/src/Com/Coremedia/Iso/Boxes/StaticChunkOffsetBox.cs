/*
 * Wraps a Java chunk-offset box class over JNI so managed code can call its methods and Java can
 * call managed overrides of them. Each Java method has three parts: a lazily cached static
 * delegate, a static n_ callback that finds the managed object for a JNI handle and calls its
 * member, and an instance member that invokes the Java virtual method through the shared _members
 * table. Calls into Java pass their arguments in stackalloc'd JniArgumentValue arrays. Long arrays
 * are copied across the boundary in both directions, so element changes made on either side reach
 * the caller.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Java.Nio;
namespace Com.Coremedia.Iso.Boxes {   [Register ("com/coremedia/iso/boxes/StaticChunkOffsetBox", DoNotGenerateAcw=true)]
public class StaticChunkOffsetBox : Com.Coremedia.Iso.Boxes.ChunkOffsetBox {
		/// <summary>
		/// Hands out the Java class handle held by _members; it stays valid as long as the shared
		/// table does.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Shared by every instance, it resolves and caches Java method IDs for this class. All
		/// property reads, method calls and construction below go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/StaticChunkOffsetBox", typeof (StaticChunkOffsetBox));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		/// over the JNI reference.
		/// </summary>
		protected StaticChunkOffsetBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on first use and reuses it afterwards. The Register attribute names
		/// this method by string, which is why the unused-member warning is disabled around it.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the Java caller and must not
			// be freed here.
			Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";
			try {
				// A virtual invoke lets Java dispatch to the most derived override, including a
				// managed one reached back through n_GetContentSize.
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
				return __rm;
			} finally {
			}
		}
	}

		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer becomes IntPtr.Zero, so the Java method receives null instead of
				// failing on marshalling.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed buffer wrapper reachable until the Java call returns, so its
				// handle is not released while still in use.
				GC.KeepAlive (content);
			}
		}

		static Delegate cb_getChunkOffsets;
#pragma warning disable 0169
		static Delegate GetGetChunkOffsetsHandler ()
		{
			if (cb_getChunkOffsets == null)
				cb_getChunkOffsets = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChunkOffsets);
			return cb_getChunkOffsets;
		}

		static IntPtr n_GetChunkOffsets (IntPtr jnienv, IntPtr native__this)
		{
			Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a Java long[], so the managed result is placed in a new Java array and
			// that array's handle is returned.
			return JNIEnv.NewArray (__this.GetChunkOffsets ());
		}
#pragma warning restore 0169

		[Register ("getChunkOffsets", "()[J", "GetGetChunkOffsetsHandler")]
		public override unsafe long[] GetChunkOffsets ()
		{
			const string __id = "getChunkOffsets.()[J";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the local reference from the call to GetArray, which
				// releases it once the managed long[] is built.
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (byteBuffer);
			}
		}

		static Delegate cb_setChunkOffsets_arrayJ;
#pragma warning disable 0169
		static Delegate GetSetChunkOffsets_arrayJHandler ()
		{
			if (cb_setChunkOffsets_arrayJ == null)
				cb_setChunkOffsets_arrayJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetChunkOffsets_arrayJ);
			return cb_setChunkOffsets_arrayJ;
		}

		static void n_SetChunkOffsets_arrayJ (IntPtr jnienv, IntPtr native__this, IntPtr native_chunkOffsets)
		{
			Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java changes to the array are not visible to the managed copy, so after the override
			// runs its edits are written back into the caller's Java array. This step is skipped
			// for null.
			long[] chunkOffsets = (long[]) JNIEnv.GetArray (native_chunkOffsets, JniHandleOwnership.DoNotTransfer, typeof (long));
			__this.SetChunkOffsets (chunkOffsets);
			if (chunkOffsets != null)
				JNIEnv.CopyArray (chunkOffsets, native_chunkOffsets);
		}
#pragma warning restore 0169

		[Register ("setChunkOffsets", "([J)V", "GetSetChunkOffsets_arrayJHandler")]
		public override unsafe void SetChunkOffsets (long[] chunkOffsets)
		{
			const string __id = "setChunkOffsets.([J)V";
			// The Java array is built before the try block so the finally block can reach it. For
			// {100, 200} a Java long[2] is made. After the call its contents are copied back, so
			// any element Java changed shows up in the caller's array, and then the local
			// reference is freed. A null input produces nothing to copy or delete.
			var native_chunkOffsets = JNIEnv.NewArray (chunkOffsets);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_chunkOffsets);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (chunkOffsets != null) {
					JNIEnv.CopyArray (native_chunkOffsets, chunkOffsets);
					JNIEnv.DeleteLocalRef (native_chunkOffsets);
				}
				
				GC.KeepAlive (chunkOffsets);
			}
		}

		[Register (".ctor", "()V", "")]
		public unsafe StaticChunkOffsetBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A derived constructor may already have bound a Java object; if so, a second one is
			// not created.
			if (Handle != IntPtr.Zero)
				return;
			try {
				// The steps must run in this order: allocate the Java object for the actual
				// runtime type, bind and own its handle, then run the ()V constructor on it.
				// Passing GetType() lets managed subclasses get a matching Java peer.
				JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

	}
}
