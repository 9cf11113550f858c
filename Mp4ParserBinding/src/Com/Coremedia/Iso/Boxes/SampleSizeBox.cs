/*
 * Wraps the Java class com/coremedia/iso/boxes/SampleSizeBox so .NET code can read the sample
 * count, get or set the constant sample size and the per-sample size table, and have the Java
 * object parse or write its box body. Calls run in two directions. Managed calls go through the
 * static _members table, which finds each Java method by its name-and-signature string and invokes
 * it on the Java object behind Handle. Java calls into managed overrides enter through the static
 * n_ methods, whose delegates the Get...Handler methods create once and cache in the cb_ fields.
 * Arrays cross the boundary by copying elements between a managed long[] and a Java long[], in
 * both directions.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Coremedia.Iso.Boxes {
	/// <summary>
	/// <para>The Sample Size Box contains the sample count and a table giving the size in bytes of each sample. This allows the media data itself to be unframed. The total number of samples in the media is always indicated in the sample count.  <para> There are two variants of the sample size box. The first variant has a fixed size 32-bit field for representing the sample sizes; it permits defining a constant size for all samples in a track. The second variant permits sample sizes to be stored compactly. </para> </para>
	/// </summary>
	/// <java-name>
	/// com/coremedia/iso/boxes/SampleSizeBox
	/// </java-name>
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/SampleSizeBox", DoNotGenerateAcw=true)]
	public partial class SampleSizeBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Each cb_ field caches the delegate that its Get...Handler method builds on first
		/// request, so later requests reuse that one delegate; a field stays null until its handler
		/// is first asked for.
		/// </summary>
		static Delegate cb_getContentSize;
		static Delegate cb_getSampleCount;
		static Delegate cb_getSampleSize;
		static Delegate cb_setSampleSize_J;
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
		static Delegate cb_getSampleSizeAtIndex_I;
		static Delegate cb_getSampleSizes;
		static Delegate cb_setSampleSizes_arrayJ;
	
		/// <summary>
		/// The new modifier hides the base class's class_ref, so code reaching class_ref through
		/// this type gets this Java class's handle, read from _members, and not the base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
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
		/// Wraps an existing Java object handle; transfer says whether this wrapper takes over the
		/// given JNI reference or leaves it to the caller.
		/// </summary>
		protected SampleSizeBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once for the class; it holds the Java class reference and resolves method IDs
		/// from strings such as "getSampleCount.()J", meaning a method with no arguments that
		/// returns a Java long.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/coremedia/iso/boxes/SampleSizeBox", typeof (SampleSizeBox));

		/// <java-name>
		/// ()V
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SampleSizeBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached to this wrapper, so a
			// second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;
		
			try {
				JniObjectReference o;
				// Allocation and construction are split: StartCreateInstance makes a Java object
				// of the class matching GetType() and returns a local reference, SetHandle has
				// this wrapper take that reference over, and only then does FinishCreateInstance
				// run the Java ()V constructor.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		/// <summary>
		/// The Register attribute on ContentSize's getter names this method as the handler for Java
		/// getContentSize; the delegate it returns routes those Java calls to n_GetContentSize.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java-to-managed entry: finds the wrapper for native__this without taking over the
		/// caller's reference, then reads ContentSize, so a managed override supplies the value
		/// Java receives.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			try {
				long __ret = (long) __this.ContentSize;
				return __ret;
			} finally {
			}
		}

		protected override unsafe long ContentSize {
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get
			{
				// Dispatches virtually to Java getContentSize and returns its long unchanged.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
			}
		}
		static Delegate GetGetSampleCountHandler ()
		{
			if (cb_getSampleCount == null)
				cb_getSampleCount = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSampleCount);
			return cb_getSampleCount;
		}

		static long n_GetSampleCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			try {
				long __ret = (long) __this.SampleCount;
				return __ret;
			} finally {
			}
		}

		/// <summary>
		/// Only a getter is bound, so this class gives no way to set the count directly.
		/// </summary>
		public virtual unsafe long SampleCount {
			[global::Android.Runtime.Register ("getSampleCount", "()J", "GetGetSampleCountHandler")]
			get
			{
				const string __id = "getSampleCount.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate GetGetSampleSizeHandler ()
		{
			if (cb_getSampleSize == null)
				cb_getSampleSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSampleSize);
			return cb_getSampleSize;
		}

		/// <summary>
		/// Same shape as n_GetContentSize, but it reads SampleSize.
		/// </summary>
		static long n_GetSampleSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			try {
				long __ret = (long) __this.SampleSize;
				return __ret;
			} finally {
			}
		}

		static Delegate GetSetSampleSize_JHandler ()
		{
			if (cb_setSampleSize_J == null)
				cb_setSampleSize_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetSampleSize_J);
			return cb_setSampleSize_J;
		}

		/// <summary>
		/// The new size arrives as a primitive Java long and is assigned as it is, with no handle
		/// to resolve.
		/// </summary>
		static void n_SetSampleSize_J (IntPtr jnienv, IntPtr native__this, long sampleSize)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			try {
				__this.SampleSize = sampleSize;
			} finally {
			}
		}

		/// <summary>
		/// The getter and setter map to separate Java methods, each with its own Register entry and
		/// handler.
		/// </summary>
		public virtual unsafe long SampleSize {
			[global::Android.Runtime.Register ("getSampleSize", "()J", "GetGetSampleSizeHandler")]
			get
			{
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getSampleSize.()J", this, null);
			}
			[global::Android.Runtime.Register ("setSampleSize", "(J)V", "GetSetSampleSize_JHandler")]
			set
			{
				const string __id = "setSampleSize.(J)V";
				try {
					// One argument slot is allocated on the stack, so a call to the setter makes
					// no heap allocation for its argument.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// content is resolved with DoNotTransfer, so the ByteBuffer reference stays owned by the
		/// Java caller; a zero handle becomes a null content.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}

		/// <java-name>
		/// _parseDetails
		/// </java-name>
		[global::Android.Runtime.Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			// A null buffer is passed to Java as a zero handle.
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				   // Keeps the ByteBuffer wrapper reachable until the JNI call has returned, so
				   // its handle is not released while Java is still reading through it.
				   GC.KeepAlive (content);
			}
		}

		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}

		/// <java-name>
		/// getContent
		/// </java-name>
		[global::Android.Runtime.Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			// Java gets a reference to the same buffer object, so whatever it writes into
			// byteBuffer can be seen through the caller's ByteBuffer after the call.
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				   GC.KeepAlive (byteBuffer);
			}
		}

		static Delegate GetGetSampleSizeAtIndex_IHandler ()
		{
			if (cb_getSampleSizeAtIndex_I == null)
				cb_getSampleSizeAtIndex_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_J) n_GetSampleSizeAtIndex_I);
			return cb_getSampleSizeAtIndex_I;
		}

		/// <summary>
		/// index arrives as a Java int and is passed on unchecked.
		/// </summary>
		static long n_GetSampleSizeAtIndex_I (IntPtr jnienv, IntPtr native__this, int index)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			try {
				long __ret = (long) __this.GetSampleSizeAtIndex (index);
				return __ret;
			} finally {
			}
		}

		/// <java-name>
		/// getSampleSizeAtIndex
		/// </java-name>
		[global::Android.Runtime.Register ("getSampleSizeAtIndex", "(I)J", "GetGetSampleSizeAtIndex_IHandler")]
		public virtual unsafe long GetSampleSizeAtIndex (int index)
		{
			// Reads one entry without moving the whole table across, unlike GetSampleSizes; any
			// range check on index is left to the Java method.
			const string __id = "getSampleSizeAtIndex.(I)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (index);
				var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		static Delegate GetGetSampleSizesHandler ()
		{
			if (cb_getSampleSizes == null)
				cb_getSampleSizes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleSizes);
			return cb_getSampleSizes;
		}

		/// <summary>
		/// The managed override's long[] is copied into a new Java long[], and that array's
		/// reference is what the Java caller gets back.
		/// </summary>
		static IntPtr n_GetSampleSizes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			try {
				return JNIEnv.NewArray (__this.GetSampleSizes ());
			} finally {
			}
		}

		/// <java-name>
		/// getSampleSizes
		/// </java-name>
		[global::Android.Runtime.Register ("getSampleSizes", "()[J", "GetGetSampleSizesHandler")]
		public virtual unsafe long[] GetSampleSizes ()
		{
			// GetArray takes over the returned local reference (TransferLocalRef) and fills a
			// managed long[] from the Java array's elements; a Java array of 3 elements yields a
			// managed long[3].
			const string __id = "getSampleSizes.()[J";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		static Delegate GetSetSampleSizes_arrayJHandler ()
		{
			if (cb_setSampleSizes_arrayJ == null)
				cb_setSampleSizes_arrayJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSampleSizes_arrayJ);
			return cb_setSampleSizes_arrayJ;
		}

		/// <summary>
		/// Copies the Java array into a managed array for the override, then copies the managed
		/// elements back, so changes the override makes reach the Java caller's array; a null array
		/// skips the copy-back.
		/// </summary>
		static void n_SetSampleSizes_arrayJ (IntPtr jnienv, IntPtr native__this, IntPtr native_sampleSizes)
		{
			global::Com.Coremedia.Iso.Boxes.SampleSizeBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			long[]? sampleSizes = (long[]?) JNIEnv.GetArray (native_sampleSizes, JniHandleOwnership.DoNotTransfer, typeof (long));
			__this.SetSampleSizes (sampleSizes);
			if (sampleSizes != null)
				JNIEnv.CopyArray (sampleSizes, native_sampleSizes);
		}

		/// <java-name>
		/// setSampleSizes
		/// </java-name>
		[global::Android.Runtime.Register ("setSampleSizes", "([J)V", "GetSetSampleSizes_arrayJHandler")]
		public virtual unsafe void SetSampleSizes (long[]? sampleSizes)
		{
			const string __id = "setSampleSizes.([J)V";
			// The managed array is copied into a new Java array before the call. Afterwards, if
			// sampleSizes is non-null, the finally block copies the Java elements back into it, so
			// changes Java made show up in the caller's array, and then deletes the local
			// reference.
			IntPtr native_sampleSizes = JNIEnv.NewArray (sampleSizes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_sampleSizes);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (sampleSizes != null) {
					JNIEnv.CopyArray (native_sampleSizes, sampleSizes);
					JNIEnv.DeleteLocalRef (native_sampleSizes);
				}
				   // Keeps the managed array reachable until the copy-back has finished.
				   GC.KeepAlive (sampleSizes);
			}
		}

	}
}
