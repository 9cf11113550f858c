/*
 * Binds a Java full box that holds a width and a height as doubles, and lets managed code read and
 * set them and drive content size, parsing and content writing. Managed calls go to Java through
 * _members, keyed by "name.signature". The static n_ callbacks route Java's calls of
 * getContentSize, getHeight, setHeight, getWidth, setWidth, _parseDetails and getContent back to
 * the virtual managed members, so a subclass can override them. Each callback delegate is created
 * on first request by its Get...Handler and cached in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Nio;

namespace Com.Googlecode.Mp4parser.Boxes.Apple {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackProductionApertureDimensionsAtom']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/TrackProductionApertureDimensionsAtom", DoNotGenerateAcw=true)]
	public class TrackProductionApertureDimensionsAtom : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// JNI handle of the bound Java class, read from the peer type in _members.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base runtime this class's lookup table, so method IDs resolve against this
		/// Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, marks this binding level. The runtime checks an instance's
		/// type against it when picking between a virtual and a non-virtual JNI call.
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
		/// Builds a wrapper around a Java object that already exists; transfer states who owns the
		/// reference.
		/// </summary>
		protected TrackProductionApertureDimensionsAtom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// One cached delegate per overridable Java method. Each stays null until its handler is
		/// first requested.
		/// </summary>
		static Delegate cb_getContentSize;
		static Delegate cb_getHeight;
		static Delegate cb_setHeight_D;
		static Delegate cb_getWidth;
		static Delegate cb_setWidth_D;
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackProductionApertureDimensionsAtom']/constructor"
		[Register (".ctor", "()V", "")]
		public unsafe TrackProductionApertureDimensionsAtom () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set, such as when Java made the object first
			// and the runtime is attaching this managed peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object for the runtime type and takes over its local reference.
				// It then runs the no-argument Java constructor.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Referenced by name from the Register attribute on ContentSize's getter. It builds the
		/// Java-to-managed delegate once.
		/// </summary>
		private static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Called from Java. It finds the managed peer without taking ownership and returns its
		/// ContentSize, which may come from a subclass override.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackProductionApertureDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackProductionApertureDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackProductionApertureDimensionsAtom']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				// Key for the cached getContentSize method ID; "()J" means no arguments and a long
				// result.
				const string __id = "getContentSize.()J";
				try {
					// The jlong comes back as a C# long, so no conversion is needed before
					// returning it.
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Builds and caches the callback used when Java calls getHeight.
		/// </summary>
		private static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		/// Java-to-managed getter that returns the Height of the existing managed peer.
		/// </summary>
		static double n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackProductionApertureDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackProductionApertureDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Height;
		}

		private static Delegate GetSetHeight_DHandler ()
		{
			if (cb_setHeight_D == null)
				cb_setHeight_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetHeight_D);
			return cb_setHeight_D;
		}

		/// <summary>
		/// Java-to-managed setter. The double arrives unconverted and is stored through the virtual
		/// Height setter.
		/// </summary>
		static void n_SetHeight_D (IntPtr jnienv, IntPtr native__this, double height)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackProductionApertureDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackProductionApertureDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Height = height;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackProductionApertureDimensionsAtom']/method[@name='getHeight' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackProductionApertureDimensionsAtom']/method[@name='setHeight' and count(parameter)=1 and parameter[1][@type='double']]"
		public virtual unsafe double Height {
			[Register ("getHeight", "()D", "GetGetHeightHandler")]
			get {
				// Signature "()D": no arguments, double result.
				const string __id = "getHeight.()D";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setHeight", "(D)V", "GetSetHeight_DHandler")]
			set {
				// setHeight takes one double, so a single argument slot carries the new value.
				const string __id = "setHeight.(D)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same pattern as the height handlers, applied to getWidth.
		/// </summary>
		private static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetWidth);
			return cb_getWidth;
		}

		/// <summary>
		/// Returns Width from the managed peer when Java calls getWidth.
		/// </summary>
		static double n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackProductionApertureDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackProductionApertureDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Width;
		}

		private static Delegate GetSetWidth_DHandler ()
		{
			if (cb_setWidth_D == null)
				cb_setWidth_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetWidth_D);
			return cb_setWidth_D;
		}

		/// <summary>
		/// Routes a Java setWidth call into the virtual Width setter.
		/// </summary>
		static void n_SetWidth_D (IntPtr jnienv, IntPtr native__this, double width)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackProductionApertureDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackProductionApertureDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Width = width;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackProductionApertureDimensionsAtom']/method[@name='getWidth' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackProductionApertureDimensionsAtom']/method[@name='setWidth' and count(parameter)=1 and parameter[1][@type='double']]"
		public virtual unsafe double Width {
			[Register ("getWidth", "()D", "GetGetWidthHandler")]
			get {
				// Width mirrors Height: one double read with no arguments.
				const string __id = "getWidth.()D";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setWidth", "(D)V", "GetSetWidth_DHandler")]
			set {
				// One argument slot carries the new width as a double.
				const string __id = "setWidth.(D)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the callback for Java calls of _parseDetails.
		/// </summary>
		private static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Resolves the peer and the content buffer as existing wrappers, without taking ownership,
		/// and then calls the managed _parseDetails.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackProductionApertureDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackProductionApertureDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (content);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackProductionApertureDimensionsAtom']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			// Forwards the content buffer to this object's Java _parseDetails method.
			const string __id = "_parseDetails.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer is sent to Java as a null reference.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Holds the buffer wrapper alive until the JNI call completes.
				global::System.GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Caches the callback for Java calls of getContent.
		/// </summary>
		private static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Lets Java's getContent reach a managed override by resolving the peer and the buffer and
		/// calling GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackProductionApertureDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackProductionApertureDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer)!;
			__this.GetContent (byteBuffer);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackProductionApertureDimensionsAtom']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			// getContent takes a ByteBuffer and returns nothing to managed code.
			const string __id = "getContent.(Ljava/nio/ByteBuffer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the buffer wrapper reachable until the call returns.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// Lookup table for this class, shared by every member. Its method ID cache is keyed by the
		/// __id strings above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/TrackProductionApertureDimensionsAtom", typeof (TrackProductionApertureDimensionsAtom));
	}
}
