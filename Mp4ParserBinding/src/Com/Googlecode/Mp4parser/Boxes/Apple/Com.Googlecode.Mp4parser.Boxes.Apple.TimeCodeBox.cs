/*
 * Exposes a Java MP4 box object to C# by routing every member across JNI to the Java class it is
 * registered for, and lets Java call back into managed overrides. Each property accessor or method
 * builds a "name.signature" id, packs its arguments into a stack-allocated JNI argument array, and
 * invokes the Java virtual method through the shared static _members table. For each Java method
 * there is a cached delegate field, a Get…Handler that fills it on first use, and a static n_…
 * callback that resolves the Java "this" handle to its managed peer and calls the matching virtual
 * member. The Register attributes tie each member to its Java name, its JNI signature and that
 * handler, so Java can call managed overrides. Object references passed to Java are kept alive
 * with GC.KeepAlive until the call returns, and arrays and lists are copied between the managed
 * and Java sides.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Apple {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/TimeCodeBox", DoNotGenerateAcw=true)]
	public class TimeCodeBox : AbstractBox, global::Com.Coremedia.Iso.Boxes.IContainer, global::Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntry {
		/// <summary>
		/// Shared lookup table for the Java class; every id string below is resolved through it,
		/// and a change to the class path here would break all of them at once.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/TimeCodeBox", typeof (TimeCodeBox));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from the same peer type as ThresholdClass.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hidden from the debugger and editor; hands the runtime the shared member table so
		/// base-class calls resolve against this Java class and not the parent's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the runtime decide whether a virtual call must go through Java's virtual dispatch
		/// or can be made non-virtually against this class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, used for the same dispatch decision.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over the
		/// given reference or leaves it with the caller.
		/// </summary>
		protected TimeCodeBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/constructor[@name='TimeCodeBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TimeCodeBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java side already created this object and its peer, so
			// creating a second Java instance would orphan the first.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Starts Java construction with the no-argument "()V" constructor; GetType() lets
				// a managed subclass get its own Java class instead of this one.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The new local reference is handed to this wrapper, which converts it so it
				// outlives the current JNI frame.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor only after the handle is bound, so callbacks made
				// during construction can find this managed peer.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for getBoxes callbacks; null until the handler below first runs.
		/// </summary>
		static Delegate? cb_getBoxes;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Boxes getter; the first call creates the delegate
		/// and later calls return the same one.
		/// </summary>
		static Delegate GetGetBoxesHandler ()
		{
			if (cb_getBoxes == null)
				cb_getBoxes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBoxes);
			return cb_getBoxes;
		}

		/// <summary>
		/// Entry point when Java calls getBoxes on an object whose managed class overrides Boxes;
		/// DoNotTransfer leaves the JNI frame owning native__this.
		/// </summary>
		static IntPtr n_GetBoxes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed list into a Java list and returns a local reference for Java to
			// receive.
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (__this.Boxes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setBoxes callbacks from Java.
		/// </summary>
		static Delegate? cb_setBoxes_Ljava_util_List_;
#pragma warning disable 0169
		/// <summary>
		/// The first call wraps n_SetBoxes_Ljava_util_List_ and later calls reuse it.
		/// </summary>
		static Delegate GetSetBoxes_Ljava_util_List_Handler ()
		{
			if (cb_setBoxes_Ljava_util_List_ == null)
				cb_setBoxes_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBoxes_Ljava_util_List_);
			return cb_setBoxes_Ljava_util_List_;
		}

		/// <summary>
		/// Java-to-managed path for setBoxes: resolves the peer, converts the incoming list, and
		/// assigns it through the virtual setter.
		/// </summary>
		static void n_SetBoxes_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_boxes)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming list reference still belongs to the Java caller, so it is wrapped
			// without taking ownership.
			global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox>? value = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (native_boxes, JniHandleOwnership.DoNotTransfer)!;
			__this.Boxes = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Child boxes held by the Java object; reading or writing crosses JNI each time, so the
		/// getter hands back a wrapper over the list Java returned rather than a stored managed
		/// list.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> Boxes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='getBoxes' and count(parameter)=0]"
			[Register ("getBoxes", "()Ljava/util/List;", "GetGetBoxesHandler")]
			get {
				// Method name plus JNI signature: "()Ljava/util/List;" means no arguments and a
				// java.util.List result.
				const string __id = "getBoxes.()Ljava/util/List;";
				try {
					// Virtual dispatch, so a Java subclass override of getBoxes is the one that
					// runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Takes ownership of the returned local reference and wraps it as a typed IBox
					// list.
					return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			[Register ("setBoxes", "(Ljava/util/List;)V", "GetSetBoxes_Ljava_util_List_Handler")]
			set {
				const string __id = "setBoxes.(Ljava/util/List;)V";
				// Converts the managed list into a Java list before the call; the local reference
				// made here must be freed in the finally block.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (value);
				try {
					// One JNI argument slot on the stack; the Java list handle goes in slot 0.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the local reference even if the Java call throws, so repeated
					// assignments don't pile up local references.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
					// Keeps the managed list reachable until the Java call has returned.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for getContentSize callbacks.
		/// </summary>
		static Delegate? cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// The first call builds the delegate around n_GetContentSize and later calls return the
		/// cached one.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java-side call into an overridden ContentSize; the 64-bit result goes back to Java as a
		/// jlong.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Protected override of the base box's content size; "()J" means no arguments and a long
		/// result, read from Java on each access.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";
				try {
					// Uses the 64-bit call variant to match the J return code in the signature.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getDataReferenceIndex callbacks.
		/// </summary>
		static Delegate? cb_getDataReferenceIndex;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate around n_GetDataReferenceIndex and later calls reuse
		/// it.
		/// </summary>
		static Delegate GetGetDataReferenceIndexHandler ()
		{
			if (cb_getDataReferenceIndex == null)
				cb_getDataReferenceIndex = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDataReferenceIndex);
			return cb_getDataReferenceIndex;
		}

		/// <summary>
		/// Returns the managed override's value to Java as a 32-bit int.
		/// </summary>
		static int n_GetDataReferenceIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DataReferenceIndex;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setDataReferenceIndex callbacks.
		/// </summary>
		static Delegate? cb_setDataReferenceIndex_I;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetSetDataReferenceIndex_IHandler ()
		{
			if (cb_setDataReferenceIndex_I == null)
				cb_setDataReferenceIndex_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDataReferenceIndex_I);
			return cb_setDataReferenceIndex_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the managed virtual setter.
		/// </summary>
		static void n_SetDataReferenceIndex_I (IntPtr jnienv, IntPtr native__this, int dataReferenceIndex)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DataReferenceIndex = dataReferenceIndex;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int property stored on the Java object; the getter uses signature "()I" and the setter
		/// "(I)V", one int in and nothing out.
		/// </summary>
		public virtual unsafe int DataReferenceIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='getDataReferenceIndex' and count(parameter)=0]"
			[Register ("getDataReferenceIndex", "()I", "GetGetDataReferenceIndexHandler")]
			get {
				const string __id = "getDataReferenceIndex.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setDataReferenceIndex", "(I)V", "GetSetDataReferenceIndex_IHandler")]
			set {
				const string __id = "setDataReferenceIndex.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The value goes in the only argument slot; a long passed here would no longer
					// match the "(I)V" signature.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getFlags callbacks.
		/// </summary>
		static Delegate? cb_getFlags;
#pragma warning disable 0169
		/// <summary>
		/// The first call wraps n_GetFlags and later calls reuse the delegate.
		/// </summary>
		static Delegate GetGetFlagsHandler ()
		{
			if (cb_getFlags == null)
				cb_getFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetFlags);
			return cb_getFlags;
		}

		/// <summary>
		/// Returns the managed Flags value to Java as a jlong.
		/// </summary>
		static long n_GetFlags (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Flags;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setFlags callbacks.
		/// </summary>
		static Delegate? cb_setFlags_J;
#pragma warning disable 0169
		/// <summary>
		/// The first call builds the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetSetFlags_JHandler ()
		{
			if (cb_setFlags_J == null)
				cb_setFlags_J = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJ_V) n_SetFlags_J);
			return cb_setFlags_J;
		}

		/// <summary>
		/// Passes Java's long argument straight to the managed setter.
		/// </summary>
		static void n_SetFlags_J (IntPtr jnienv, IntPtr native__this, long flags)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Flags = flags;
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike the int properties, Flags is 64-bit on both sides: "()J" for the getter and
		/// "(J)V" for the setter.
		/// </summary>
		public virtual unsafe long Flags {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='getFlags' and count(parameter)=0]"
			[Register ("getFlags", "()J", "GetGetFlagsHandler")]
			get {
				const string __id = "getFlags.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='setFlags' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setFlags", "(J)V", "GetSetFlags_JHandler")]
			set {
				const string __id = "setFlags.(J)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Packs the long so the slot matches the J in "(J)V".
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getFrameDuration callbacks.
		/// </summary>
		static Delegate? cb_getFrameDuration;
#pragma warning disable 0169
		/// <summary>
		/// The first call builds the delegate around n_GetFrameDuration and later calls reuse it.
		/// </summary>
		static Delegate GetGetFrameDurationHandler ()
		{
			if (cb_getFrameDuration == null)
				cb_getFrameDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFrameDuration);
			return cb_getFrameDuration;
		}

		/// <summary>
		/// Returns the managed FrameDuration to Java as an int.
		/// </summary>
		static int n_GetFrameDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.FrameDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setFrameDuration callbacks.
		/// </summary>
		static Delegate? cb_setFrameDuration_I;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetSetFrameDuration_IHandler ()
		{
			if (cb_setFrameDuration_I == null)
				cb_setFrameDuration_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFrameDuration_I);
			return cb_setFrameDuration_I;
		}

		/// <summary>
		/// Forwards Java's int to the managed setter.
		/// </summary>
		static void n_SetFrameDuration_I (IntPtr jnienv, IntPtr native__this, int frameDuration)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.FrameDuration = frameDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int value kept on the Java object; every read and write is a separate JNI call, with no
		/// caching on this side.
		/// </summary>
		public virtual unsafe int FrameDuration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='getFrameDuration' and count(parameter)=0]"
			[Register ("getFrameDuration", "()I", "GetGetFrameDurationHandler")]
			get {
				const string __id = "getFrameDuration.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setFrameDuration", "(I)V", "GetSetFrameDuration_IHandler")]
			set {
				const string __id = "setFrameDuration.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getNumberOfFrames callbacks.
		/// </summary>
		static Delegate? cb_getNumberOfFrames;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetGetNumberOfFramesHandler ()
		{
			if (cb_getNumberOfFrames == null)
				cb_getNumberOfFrames = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumberOfFrames);
			return cb_getNumberOfFrames;
		}

		/// <summary>
		/// Returns the managed NumberOfFrames to Java.
		/// </summary>
		static int n_GetNumberOfFrames (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NumberOfFrames;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setNumberOfFrames callbacks.
		/// </summary>
		static Delegate? cb_setNumberOfFrames_I;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetSetNumberOfFrames_IHandler ()
		{
			if (cb_setNumberOfFrames_I == null)
				cb_setNumberOfFrames_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNumberOfFrames_I);
			return cb_setNumberOfFrames_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the managed setter.
		/// </summary>
		static void n_SetNumberOfFrames_I (IntPtr jnienv, IntPtr native__this, int numberOfFrames)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.NumberOfFrames = numberOfFrames;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int property read and written through Java with signatures "()I" and "(I)V".
		/// </summary>
		public virtual unsafe int NumberOfFrames {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='getNumberOfFrames' and count(parameter)=0]"
			[Register ("getNumberOfFrames", "()I", "GetGetNumberOfFramesHandler")]
			get {
				const string __id = "getNumberOfFrames.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setNumberOfFrames", "(I)V", "GetSetNumberOfFrames_IHandler")]
			set {
				const string __id = "setNumberOfFrames.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getReserved1 callbacks.
		/// </summary>
		static Delegate? cb_getReserved1;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetGetReserved1Handler ()
		{
			if (cb_getReserved1 == null)
				cb_getReserved1 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReserved1);
			return cb_getReserved1;
		}

		/// <summary>
		/// Returns the managed Reserved1 value to Java.
		/// </summary>
		static int n_GetReserved1 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Reserved1;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setReserved1 callbacks.
		/// </summary>
		static Delegate? cb_setReserved1_I;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetSetReserved1_IHandler ()
		{
			if (cb_setReserved1_I == null)
				cb_setReserved1_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReserved1_I);
			return cb_setReserved1_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the managed setter.
		/// </summary>
		static void n_SetReserved1_I (IntPtr jnienv, IntPtr native__this, int reserved1)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Reserved1 = reserved1;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int property, forwarded to the Java getter and setter of the same name.
		/// </summary>
		public virtual unsafe int Reserved1 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='getReserved1' and count(parameter)=0]"
			[Register ("getReserved1", "()I", "GetGetReserved1Handler")]
			get {
				const string __id = "getReserved1.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setReserved1", "(I)V", "GetSetReserved1_IHandler")]
			set {
				const string __id = "setReserved1.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getReserved2 callbacks.
		/// </summary>
		static Delegate? cb_getReserved2;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetGetReserved2Handler ()
		{
			if (cb_getReserved2 == null)
				cb_getReserved2 = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetReserved2);
			return cb_getReserved2;
		}

		/// <summary>
		/// Returns the managed Reserved2 value to Java.
		/// </summary>
		static int n_GetReserved2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Reserved2;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setReserved2 callbacks.
		/// </summary>
		static Delegate? cb_setReserved2_I;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetSetReserved2_IHandler ()
		{
			if (cb_setReserved2_I == null)
				cb_setReserved2_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetReserved2_I);
			return cb_setReserved2_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the managed setter.
		/// </summary>
		static void n_SetReserved2_I (IntPtr jnienv, IntPtr native__this, int reserved2)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Reserved2 = reserved2;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int property, forwarded to the Java getter and setter of the same name.
		/// </summary>
		public virtual unsafe int Reserved2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='getReserved2' and count(parameter)=0]"
			[Register ("getReserved2", "()I", "GetGetReserved2Handler")]
			get {
				const string __id = "getReserved2.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setReserved2", "(I)V", "GetSetReserved2_IHandler")]
			set {
				const string __id = "setReserved2.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for getTimeScale callbacks.
		/// </summary>
		static Delegate? cb_getTimeScale;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetGetTimeScaleHandler ()
		{
			if (cb_getTimeScale == null)
				cb_getTimeScale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetTimeScale);
			return cb_getTimeScale;
		}

		/// <summary>
		/// Returns the managed TimeScale to Java.
		/// </summary>
		static int n_GetTimeScale (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.TimeScale;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setTimeScale callbacks.
		/// </summary>
		static Delegate? cb_setTimeScale_I;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetSetTimeScale_IHandler ()
		{
			if (cb_setTimeScale_I == null)
				cb_setTimeScale_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetTimeScale_I);
			return cb_setTimeScale_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the managed setter.
		/// </summary>
		static void n_SetTimeScale_I (IntPtr jnienv, IntPtr native__this, int timeScale)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.TimeScale = timeScale;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int property with signatures "()I" and "(I)V", read and written on the Java object.
		/// </summary>
		public virtual unsafe int TimeScale {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='getTimeScale' and count(parameter)=0]"
			[Register ("getTimeScale", "()I", "GetGetTimeScaleHandler")]
			get {
				const string __id = "getTimeScale.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setTimeScale", "(I)V", "GetSetTimeScale_IHandler")]
			set {
				const string __id = "setTimeScale.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for _parseDetails callbacks.
		/// </summary>
		static Delegate? cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate around n__parseDetails_Ljava_nio_ByteBuffer_ and
		/// later calls reuse it.
		/// </summary>
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Lets Java's parsing call reach a managed override of _parseDetails; the buffer stays
		/// owned by the Java caller.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The result is nullable, so a null buffer from Java reaches the override as null.
			global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Reads the Java handle of the buffer, or IntPtr.Zero for null, without creating a
				// new reference.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the buffer wrapper alive, and with it the handle read above, until Java
				// returns.
				global::System.GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Cached delegate for the one-argument getBoxes(Class) callback.
		/// </summary>
		static Delegate? cb_getBoxes_Ljava_lang_Class_;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetGetBoxes_Ljava_lang_Class_Handler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_ == null)
				cb_getBoxes_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetBoxes_Ljava_lang_Class_);
			return cb_getBoxes_Ljava_lang_Class_;
		}

		/// <summary>
		/// Java-to-managed path for getBoxes(Class): both handles are resolved without taking
		/// ownership, and the untyped result is copied into a new Java list.
		/// </summary>
		static IntPtr n_GetBoxes_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.IList? __ret = __this.GetBoxes (clazz);
			return global::Android.Runtime.JavaList.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the child boxes matching the given Java class; the generic T bound only exists
		/// on the Java side, so here the result is an untyped IList.
		/// </summary>
		[Register ("getBoxes", "(Ljava/lang/Class;)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
		public virtual unsafe global::System.Collections.IList? GetBoxes (global::Java.Lang.Class? clazz)
		{
			const string __id = "getBoxes.(Ljava/lang/Class;)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null class is passed as a zero handle; what Java then returns is up to its
				// implementation.
				__args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Takes ownership of the returned local reference; the result is nullable, so a
				// null Java list comes back as null.
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the class wrapper alive until Java has used its handle.
				global::System.GC.KeepAlive (clazz);
			}
		}

		/// <summary>
		/// Cached delegate for the two-argument getBoxes(Class, boolean) callback.
		/// </summary>
		static Delegate? cb_getBoxes_Ljava_lang_Class_Z;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetGetBoxes_Ljava_lang_Class_ZHandler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_Z == null)
				cb_getBoxes_Ljava_lang_Class_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_GetBoxes_Ljava_lang_Class_Z);
			return cb_getBoxes_Ljava_lang_Class_Z;
		}

		/// <summary>
		/// Same as the one-argument callback, with the JNI boolean passed through as a C# bool.
		/// </summary>
		static IntPtr n_GetBoxes_Ljava_lang_Class_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz, bool recursive)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.Class? clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.IList? __ret = __this.GetBoxes (clazz, recursive);
			return global::Android.Runtime.JavaList.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overload with a recursive flag; signature "(Ljava/lang/Class;Z)Ljava/util/List;" means a
		/// Class and a boolean in, a List out.
		/// </summary>
		[Register ("getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_ZHandler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
		public virtual unsafe global::System.Collections.IList? GetBoxes (global::Java.Lang.Class? clazz, bool recursive)
		{
			const string __id = "getBoxes.(Ljava/lang/Class;Z)Ljava/util/List;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				// The bool fills the second slot, matching the Z in the signature; the order of
				// the slots must follow the signature.
				__args [1] = new JniArgumentValue (recursive);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (clazz);
			}
		}

		/// <summary>
		/// Cached delegate for getByteBuffer callbacks.
		/// </summary>
		static Delegate? cb_getByteBuffer_JJ;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetGetByteBuffer_JJHandler ()
		{
			if (cb_getByteBuffer_JJ == null)
				cb_getByteBuffer_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJ_L) n_GetByteBuffer_JJ);
			return cb_getByteBuffer_JJ;
		}

		/// <summary>
		/// Java passes two longs, start and size, and receives a local reference to whatever buffer
		/// the managed override returns.
		/// </summary>
		static IntPtr n_GetByteBuffer_JJ (IntPtr jnienv, IntPtr native__this, long start, long size)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetByteBuffer (start, size));
		}
#pragma warning restore 0169

		/// <summary>
		/// Asks Java for a ByteBuffer given two longs; for example, start 8 and size 16 are sent as
		/// two jlong slots matching "(JJ)".
		/// </summary>
		[Register ("getByteBuffer", "(JJ)Ljava/nio/ByteBuffer;", "GetGetByteBuffer_JJHandler")]
		public virtual unsafe global::Java.Nio.ByteBuffer? GetByteBuffer (long start, long size)
		{
			const string __id = "getByteBuffer.(JJ)Ljava/nio/ByteBuffer;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot 0 is start and slot 1 is size; swapping them would silently swap the
				// meaning on the Java side.
				__args [0] = new JniArgumentValue (start);
				__args [1] = new JniArgumentValue (size);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the returned buffer and takes ownership of its local reference; a null
				// result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for getContent callbacks.
		/// </summary>
		static Delegate? cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Lets Java's writing path reach a managed override of GetContent, with the buffer still
		/// owned by Java.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? bb = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_bb, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (bb);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? bb)
		{
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as a zero handle.
				__args [0] = new JniArgumentValue ((bb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the buffer wrapper alive through the call.
				global::System.GC.KeepAlive (bb);
			}
		}

		/// <summary>
		/// Cached delegate for getRest callbacks.
		/// </summary>
		static Delegate? cb_getRest;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetGetRestHandler ()
		{
			if (cb_getRest == null)
				cb_getRest = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRest);
			return cb_getRest;
		}

		/// <summary>
		/// Copies the managed override's byte array into a new Java byte[] and returns it to Java.
		/// </summary>
		static IntPtr n_GetRest (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetRest ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='getRest' and count(parameter)=0]"
		[Register ("getRest", "()[B", "GetGetRestHandler")]
		public virtual unsafe byte[] GetRest ()
		{
			const string __id = "getRest.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the Java byte[] into a managed array and releases the returned local
				// reference.
				return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for setRest callbacks.
		/// </summary>
		static Delegate? cb_setRest_arrayB;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetSetRest_arrayBHandler ()
		{
			if (cb_setRest_arrayB == null)
				cb_setRest_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetRest_arrayB);
			return cb_setRest_arrayB;
		}

		/// <summary>
		/// Java-to-managed setRest: the Java array is copied into a managed array, passed to the
		/// override, then copied back.
		/// </summary>
		static void n_SetRest_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_rest)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array without taking ownership of Java's reference.
			byte[]? rest = (byte[]?) JNIEnv.GetArray (native_rest, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetRest (rest);
			// Writes any changes the override made back into the caller's Java array; a null array
			// skips this step.
			if (rest != null)
				global::Android.Runtime.JNIEnv.CopyArray (rest, native_rest);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='setRest' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setRest", "([B)V", "GetSetRest_arrayBHandler")]
		public virtual unsafe void SetRest (byte[]? rest)
		{
			const string __id = "setRest.([B)V";
			// Creates a new Java byte array holding a copy of rest.
			IntPtr native_rest = JNIEnv.NewArray (rest);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_rest);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// For a null array there is no copy back and no local reference to release.
				if (rest != null) {
					// Copies the Java array's contents back into rest after the call.
					global::Android.Runtime.JNIEnv.CopyArray (native_rest, rest);
					// Frees the temporary Java array's local reference once its contents have been
					// copied back.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_rest);
				}
				// Keeps the managed array reachable until the finally block finishes.
				global::System.GC.KeepAlive (rest);
			}
		}

		/// <summary>
		/// Cached delegate for writeContainer callbacks.
		/// </summary>
		static Delegate? cb_writeContainer_Ljava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the delegate and later calls reuse it.
		/// </summary>
		static Delegate GetWriteContainer_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_writeContainer_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_writeContainer_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_WriteContainer_Ljava_nio_channels_WritableByteChannel_);
			return cb_writeContainer_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// Lets Java reach a managed override of WriteContainer; the channel is wrapped through the
		/// interface type without taking ownership.
		/// </summary>
		static void n_WriteContainer_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bb)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TimeCodeBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.Channels.IWritableByteChannel? bb = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_bb, JniHandleOwnership.DoNotTransfer);
			__this.WriteContainer (bb);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TimeCodeBox']/method[@name='writeContainer' and count(parameter)=1 and parameter[1][@type='java.nio.channels.WritableByteChannel']]"
		[Register ("writeContainer", "(Ljava/nio/channels/WritableByteChannel;)V", "GetWriteContainer_Ljava_nio_channels_WritableByteChannel_Handler")]
		public virtual unsafe void WriteContainer (global::Java.Nio.Channels.IWritableByteChannel? bb)
		{
			const string __id = "writeContainer.(Ljava/nio/channels/WritableByteChannel;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The interface wrapper is cast to Java.Lang.Object to read its handle for the
				// argument slot.
				__args [0] = new JniArgumentValue ((bb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the channel wrapper alive until Java has finished writing.
				global::System.GC.KeepAlive (bb);
			}
		}

	}
}
