/*
 * Gives .NET code a managed peer for a Java box class built on AbstractBox. It has four integer
 * settings (DefaultHints, PreloadDuration, PreloadFlags, PreloadStartTime), a content size, and
 * the parse and content hooks. Every managed member forwards to the matching Java method through
 * _members. A static n_ method and its lazily cached delegate carry calls from Java back to
 * managed code, so managed subclasses can override these members. Each get and set, in either
 * direction, needs the Java instance that the constructor binds first.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Apple
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackLoadSettingsAtom']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/TrackLoadSettingsAtom", DoNotGenerateAcw=true)]
	public class TrackLoadSettingsAtom : AbstractBox
	{
		/// <summary>
		/// JNI handle of the Java class; the static _members table is initialized before it is
		/// first read.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's member table, so inherited invoke helpers resolve methods on this
		/// Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle and managed type used to decide whether an invocation may dispatch
		/// virtually or must call this class's Java method directly.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer sets whether the peer owns the reference it
		/// receives, and no constructor runs on the Java side.
		/// </summary>
		protected TrackLoadSettingsAtom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackLoadSettingsAtom']/constructor[@name='TrackLoadSettingsAtom' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TrackLoadSettingsAtom ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means Java created the object and activated this peer,
			// so creating another Java instance would duplicate it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creation starts from the runtime type, so a managed subclass is created through
				// its own Java counterpart.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The peer takes over the new local reference, keeping a lasting reference and
				// releasing the local one.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Finishes creation for the bound handle; it depends on SetHandle having run
				// first.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for Java-to-managed getContentSize calls, filled the first time the
		/// runtime asks for it.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on ContentSize names this method, and the runtime calls it to
		/// obtain the native callback when a managed subclass overrides the property.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Resolves the managed peer from the Java this pointer without taking over the reference,
		/// and returns its ContentSize so that overrides apply.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackLoadSettingsAtom']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			// ()J: no parameters, returns a Java long.
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					 // Dispatches virtually only when the object is exactly this type; for
					 // subclasses it calls this class's Java method directly, which keeps base
					 // calls from recursing.
					 var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of getDefaultHints.
		/// </summary>
		static Delegate cb_getDefaultHints;
#pragma warning disable 0169
		/// <summary>
		/// Built on first request and reused; the delegate type matches n_GetDefaultHints, with two
		/// IntPtr parameters and an int result.
		/// </summary>
		static Delegate GetGetDefaultHintsHandler ()
		{
			if (cb_getDefaultHints == null)
				cb_getDefaultHints = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDefaultHints);
			return cb_getDefaultHints;
		}

		/// <summary>
		/// Answers Java getDefaultHints from the managed DefaultHints property, so a managed
		/// override is seen from Java.
		/// </summary>
		static int n_GetDefaultHints (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.DefaultHints;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate cache for the setter callback, whose signature (one int in, nothing out)
		/// differs from the getter's.
		/// </summary>
		static Delegate cb_setDefaultHints_I;
#pragma warning disable 0169
		static Delegate GetSetDefaultHints_IHandler ()
		{
			if (cb_setDefaultHints_I == null)
				cb_setDefaultHints_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDefaultHints_I);
			return cb_setDefaultHints_I;
		}

		/// <summary>
		/// Passes the int received from Java to the managed DefaultHints setter.
		/// </summary>
		static void n_SetDefaultHints_I (IntPtr jnienv, IntPtr native__this, int defaultHints)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DefaultHints = defaultHints;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackLoadSettingsAtom']/method[@name='getDefaultHints' and count(parameter)=0]"
		public unsafe virtual int DefaultHints {
			[Register ("getDefaultHints", "()I", "GetGetDefaultHintsHandler")]
			get {
				try {
					 // Java int and C# int are both 32-bit, so the value passes through unchanged.
					 var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getDefaultHints.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// (I)V takes one Java int and returns nothing.
			[Register ("setDefaultHints", "(I)V", "GetSetDefaultHints_IHandler")]
			set {
				try {
					// A single stack slot holds the argument; it is released automatically when
					// the setter returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setDefaultHints.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// PreloadDuration follows the DefaultHints pattern: a cached getter delegate, a cached
		/// setter delegate, and a virtual property.
		/// </summary>
		static Delegate cb_getPreloadDuration;
#pragma warning disable 0169
		static Delegate GetGetPreloadDurationHandler ()
		{
			if (cb_getPreloadDuration == null)
				cb_getPreloadDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPreloadDuration);
			return cb_getPreloadDuration;
		}

		/// <summary>
		/// Java getPreloadDuration calls on an overriding subclass come here and read the managed
		/// property.
		/// </summary>
		static int n_GetPreloadDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PreloadDuration;
		}
#pragma warning restore 0169

		/// <summary>
		/// Setter callback cache for setPreloadDuration, created on first request.
		/// </summary>
		static Delegate cb_setPreloadDuration_I;
#pragma warning disable 0169
		static Delegate GetSetPreloadDuration_IHandler ()
		{
			if (cb_setPreloadDuration_I == null)
				cb_setPreloadDuration_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPreloadDuration_I);
			return cb_setPreloadDuration_I;
		}

		/// <summary>
		/// Hands the int from Java to the managed PreloadDuration setter.
		/// </summary>
		static void n_SetPreloadDuration_I (IntPtr jnienv, IntPtr native__this, int preloadDuration)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PreloadDuration = preloadDuration;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackLoadSettingsAtom']/method[@name='getPreloadDuration' and count(parameter)=0]"
		public unsafe virtual int PreloadDuration {
			[Register ("getPreloadDuration", "()I", "GetGetPreloadDurationHandler")]
			get {
				try {
					 var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getPreloadDuration.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Forwards the new value to Java setPreloadDuration in a one-element stack argument
			// array.
			[Register ("setPreloadDuration", "(I)V", "GetSetPreloadDuration_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPreloadDuration.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// PreloadFlags reuses the same int getter and setter callback scheme.
		/// </summary>
		static Delegate cb_getPreloadFlags;
#pragma warning disable 0169
		static Delegate GetGetPreloadFlagsHandler ()
		{
			if (cb_getPreloadFlags == null)
				cb_getPreloadFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPreloadFlags);
			return cb_getPreloadFlags;
		}

		/// <summary>
		/// Returns the managed PreloadFlags to a Java caller, so overrides take effect.
		/// </summary>
		static int n_GetPreloadFlags (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PreloadFlags;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached setter delegate for setPreloadFlags.
		/// </summary>
		static Delegate cb_setPreloadFlags_I;
#pragma warning disable 0169
		static Delegate GetSetPreloadFlags_IHandler ()
		{
			if (cb_setPreloadFlags_I == null)
				cb_setPreloadFlags_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPreloadFlags_I);
			return cb_setPreloadFlags_I;
		}

		/// <summary>
		/// Applies the int from Java through the managed PreloadFlags setter.
		/// </summary>
		static void n_SetPreloadFlags_I (IntPtr jnienv, IntPtr native__this, int preloadFlags)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PreloadFlags = preloadFlags;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackLoadSettingsAtom']/method[@name='getPreloadFlags' and count(parameter)=0]"
		public unsafe virtual int PreloadFlags {
			// Reads the flags with an int-returning Java call that follows the same virtual or
			// non-virtual rule as the others.
			[Register ("getPreloadFlags", "()I", "GetGetPreloadFlagsHandler")]
			get {
				try {
					 var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getPreloadFlags.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Writes the flags through Java setPreloadFlags with one int argument.
			[Register ("setPreloadFlags", "(I)V", "GetSetPreloadFlags_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPreloadFlags.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// PreloadStartTime is the fourth int property and repeats the callback pattern.
		/// </summary>
		static Delegate cb_getPreloadStartTime;
#pragma warning disable 0169
		static Delegate GetGetPreloadStartTimeHandler ()
		{
			if (cb_getPreloadStartTime == null)
				cb_getPreloadStartTime = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPreloadStartTime);
			return cb_getPreloadStartTime;
		}

		/// <summary>
		/// Managed answer to Java getPreloadStartTime calls.
		/// </summary>
		static int n_GetPreloadStartTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PreloadStartTime;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached setter delegate for setPreloadStartTime.
		/// </summary>
		static Delegate cb_setPreloadStartTime_I;
#pragma warning disable 0169
		static Delegate GetSetPreloadStartTime_IHandler ()
		{
			if (cb_setPreloadStartTime_I == null)
				cb_setPreloadStartTime_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPreloadStartTime_I);
			return cb_setPreloadStartTime_I;
		}

		/// <summary>
		/// Forwards the int from Java to the managed PreloadStartTime setter.
		/// </summary>
		static void n_SetPreloadStartTime_I (IntPtr jnienv, IntPtr native__this, int preloadStartTime)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.PreloadStartTime = preloadStartTime;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackLoadSettingsAtom']/method[@name='getPreloadStartTime' and count(parameter)=0]"
		public unsafe virtual int PreloadStartTime {
			// Gets the start time from Java as a 32-bit int.
			[Register ("getPreloadStartTime", "()I", "GetGetPreloadStartTimeHandler")]
			get {
				try {
					 var __rm = _members.InstanceMethods.InvokeVirtualInt32Method ("getPreloadStartTime.()I", this, null);
					return __rm;
				} finally {
				}
			}
			// Sends the start time to Java in a single stack-allocated argument.
			[Register ("setPreloadStartTime", "(I)V", "GetSetPreloadStartTime_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPreloadStartTime.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of _parseDetails with one object parameter.
		/// </summary>
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// A zero buffer handle from Java becomes a null wrapper, which the nullable type allows,
		/// and is passed on to the managed method.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackLoadSettingsAtom']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent as a zero handle, which Java sees as null; otherwise the
				// buffer's JNI handle is passed.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Holds the buffer wrapper reachable until the Java call that reads its handle has
				// finished.
				GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of getContent, built lazily.
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Maps both Java handles to managed objects and calls the managed GetContent, so a
		/// subclass override runs.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackLoadSettingsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackLoadSettingsAtom']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				// Calls Java getContent with the buffer handle, or with a zero handle for null,
				// and keeps the buffer alive until the call ends.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// Table tying this type to its JNI class name; all handles and invocations in this class
		/// come from it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/TrackLoadSettingsAtom", typeof (TrackLoadSettingsAtom));
	}
}
