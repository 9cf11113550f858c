/*
 * Gives .NET code a managed peer for a Java full-box class, with readable and writable Width and
 * Height doubles, a content size, and the parse and content hooks. Each member works in two
 * directions. The managed property or method forwards to the Java method through the _members
 * table. A static n_ method, reached through a delegate that is created once and cached and is
 * named in the Register attribute, lets Java call back into a managed override. The constructor
 * must bind a Java instance before any of these calls can work.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Apple
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackEncodedPixelsDimensionsAtom']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/apple/TrackEncodedPixelsDimensionsAtom", DoNotGenerateAcw=true)]
	public class TrackEncodedPixelsDimensionsAtom : AbstractFullBox
	{
		/// <summary>
		/// Raw JNI handle of the Java class, taken from _members; the same value backs
		/// ThresholdClass below.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base binding this class's member table, so inherited helpers look up methods
		/// on this Java class and not on a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java class and managed type that the invoke
		/// helpers compare with the runtime type of the object to choose between virtual and
		/// non-virtual Java dispatch.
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
		/// Wraps an existing Java object without creating one; transfer says whether this peer
		/// takes over the given JNI reference.
		/// </summary>
		protected TrackEncodedPixelsDimensionsAtom (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackEncodedPixelsDimensionsAtom']/constructor[@name='TrackEncodedPixelsDimensionsAtom' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TrackEncodedPixelsDimensionsAtom ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when activation from Java has already bound a handle, so no second
			// Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// GetType() makes a managed subclass get its own Java counterpart instead of a
				// plain instance of this class.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the new local reference to the peer, which keeps its own
				// reference and releases the local one.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Must run after SetHandle, because it finishes creation on the handle that is now
				// bound.
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getContentSize; it stays null until the
		/// handler below first runs.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ContentSize. The runtime calls it when a managed
		/// subclass overrides the property and the native callback has to be registered. The
		/// delegate is built on the first call and reused after that.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java enters here for an overridden getContentSize. The method finds the managed peer for
		/// the Java this pointer without taking over its reference and returns the managed
		/// ContentSize, so a subclass override gives the answer.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackEncodedPixelsDimensionsAtom']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			// ()J means no arguments and a Java long result, which maps to the C# long returned
			// here.
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				try {
					 // The helper calls virtually when the object is exactly this type and
					 // non-virtually otherwise, so an override that calls base does not loop back
					 // into itself.
					 var __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getContentSize.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of getHeight, built on first request by the handler
		/// below.
		/// </summary>
		static Delegate cb_getHeight;
#pragma warning disable 0169
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		/// Returns the managed Height of the peer, so a subclass override answers Java calls to
		/// getHeight.
		/// </summary>
		static double n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Height;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls of setHeight, kept apart from the getter's delegate
		/// because the signature differs.
		/// </summary>
		static Delegate cb_setHeight_D;
#pragma warning disable 0169
		static Delegate GetSetHeight_DHandler ()
		{
			if (cb_setHeight_D == null)
				cb_setHeight_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetHeight_D);
			return cb_setHeight_D;
		}

		/// <summary>
		/// Takes the double passed from Java and assigns it through the managed Height setter, so
		/// an overriding setter runs.
		/// </summary>
		static void n_SetHeight_D (IntPtr jnienv, IntPtr native__this, double height)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Height = height;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackEncodedPixelsDimensionsAtom']/method[@name='getHeight' and count(parameter)=0]"
		public unsafe virtual double Height {
			// ()D takes nothing and returns a Java double; the setter's (D)V takes one double and
			// returns nothing.
			[Register ("getHeight", "()D", "GetGetHeightHandler")]
			get {
				try {
					 var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod ("getHeight.()D", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setHeight", "(D)V", "GetSetHeight_DHandler")]
			set {
				try {
					// One-slot argument array on the stack holding the new value; it lives only
					// for this call, which is as long as the JNI invocation needs it.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setHeight.(D)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Width uses the same getter and setter callback pairing as Height, with its own cached
		/// delegates.
		/// </summary>
		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetWidth);
			return cb_getWidth;
		}

		/// <summary>
		/// Java calls of getWidth come here and are answered from the managed Width property.
		/// </summary>
		static double n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Width;
		}
#pragma warning restore 0169

		static Delegate cb_setWidth_D;
#pragma warning disable 0169
		static Delegate GetSetWidth_DHandler ()
		{
			if (cb_setWidth_D == null)
				cb_setWidth_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetWidth_D);
			return cb_setWidth_D;
		}

		/// <summary>
		/// Forwards the double from Java to the managed Width setter.
		/// </summary>
		static void n_SetWidth_D (IntPtr jnienv, IntPtr native__this, double width)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Width = width;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackEncodedPixelsDimensionsAtom']/method[@name='getWidth' and count(parameter)=0]"
		public unsafe virtual double Width {
			[Register ("getWidth", "()D", "GetGetWidthHandler")]
			get {
				try {
					 // Reads the width from the Java object with a double-returning call that
					 // follows the same virtual or non-virtual rule as ContentSize.
					 var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod ("getWidth.()D", this, null);
					return __rm;
				} finally {
				}
			}
			[Register ("setWidth", "(D)V", "GetSetWidth_DHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					// Sends the single double to Java setWidth; the argument array is freed when
					// the setter returns.
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setWidth.(D)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of _parseDetails, which passes one object argument.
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
		/// The buffer handle from Java may be zero; the wrapper is then null, as the nullable type
		/// allows, and is passed on to the managed method as it is.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackEncodedPixelsDimensionsAtom']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer? content)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer becomes a zero handle, which Java receives as null; otherwise the
				// buffer's own JNI handle is passed.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the managed buffer wrapper alive, and with it its handle, until the Java
				// call that uses that handle has returned.
				GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of getContent, built lazily like the others.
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
		/// Maps the Java this pointer and buffer to managed objects and calls the managed
		/// GetContent, so a subclass override runs.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.TrackEncodedPixelsDimensionsAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='TrackEncodedPixelsDimensionsAtom']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer? byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null-to-zero-handle mapping as _parseDetails before calling Java
				// getContent.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the buffer wrapper reachable until the Java getContent call is finished.
				GC.KeepAlive (byteBuffer);
			}
		}

		/// <summary>
		/// Binds this managed type to its JNI class name; every lookup and call in this class goes
		/// through this one table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/googlecode/mp4parser/boxes/apple/TrackEncodedPixelsDimensionsAtom", typeof (TrackEncodedPixelsDimensionsAtom));
	}
}
