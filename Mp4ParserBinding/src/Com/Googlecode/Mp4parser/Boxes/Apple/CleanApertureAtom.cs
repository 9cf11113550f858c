/*
 * Exposes another Java box class from the mp4parser library to C# as a managed peer, with
 * double-valued Width and Height, a read-only ContentSize, and protected _parseDetails and
 * GetContent. Calls from C# go through the shared _members table to the Java method of the same
 * name, and calls from Java reach C# overrides through the static n_ callbacks. Each Get...Handler
 * creates its callback delegate once and caches it for the Register attribute that names it. The
 * values themselves are held only by the Java object.
 */
using Android.Runtime;
using Java.Interop;
using Java.Nio;
using System;

namespace Com.Googlecode.Mp4parser.Boxes.Apple
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='CleanApertureAtom']"
    [global::Android.Runtime.RegisterAttribute("com/googlecode/mp4parser/boxes/apple/CleanApertureAtom", DoNotGenerateAcw = true)]
    public class CleanApertureAtom : global::Com.Googlecode.Mp4parser.AbstractFullBox
    {
        /// <summary>
        /// Member table keyed by the exact Java class path; the "name.signature" strings below are
        /// resolved against it when the call is made.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/googlecode/mp4parser/boxes/apple/CleanApertureAtom", typeof(CleanApertureAtom));

        /// <summary>
        /// JNI handle of the Java class, not of any instance.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the base object this class's member table, so inherited calls resolve against this
        /// Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Java class handle that marks this level of the hierarchy for dispatch decisions.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// When the instance's runtime type is a C# subclass rather than this type, calls through
        /// _members go non-virtually to the Java code, so an override calling the base getter does
        /// not recurse.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer controls whether the JNI reference now belongs
        /// to this wrapper.
        /// </summary>
        protected CleanApertureAtom(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='CleanApertureAtom']/constructor[@name='CleanApertureAtom' and count(parameter)=0]"
        [Register(".ctor", "()V", "")]
        public unsafe CleanApertureAtom() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when the Java side already made the object and only a C# wrapper is
            // being attached to it.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            try
            {
                // Runs the Java no-argument constructor for the runtime type, so a C# subclass
                // gets a matching Java class.
                var __r = _members.InstanceMethods.StartCreateInstance("()V", ((object)this).GetType(), null);
                // Takes over the local reference from the constructor call, so the handle survives
                // beyond this frame.
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Completes construction only after SetHandle, so the peer is findable if Java
                // calls back during it.
                _members.InstanceMethods.FinishCreateInstance("()V", this, null);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Cached delegate for n_GetContentSize, built on first request.
        /// </summary>
        static Delegate cb_getContentSize;
#pragma warning disable 0169
        static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_GetContentSize);
            return cb_getContentSize;
        }
        /// <summary>
        /// Java-to-C# path for getContentSize; it finds the peer without taking the reference and
        /// returns the C# value as a Java long.
        /// </summary>
        static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.CleanApertureAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.CleanApertureAtom>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.ContentSize;
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected and read-only on the C# side; the Java getContentSize computes the size.
        /// </summary>
        protected override unsafe long ContentSize
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='CleanApertureAtom']/method[@name='getContentSize' and count(parameter)=0]"
            [Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                try
                {

                    // Invokes the Java getter, whose "J" signature returns a 64-bit long.
                    long __ret = _members.InstanceMethods.InvokeVirtualInt64Method("getContentSize.()J", this, null);
                    return __ret;
                }
                finally
                {
                }
            }
        }


        /// <summary>
        /// Cached delegate for n_GetHeight.
        /// </summary>
        static Delegate cb_getHeight;
#pragma warning disable 0169
        static Delegate GetGetHeightHandler()
        {
            if (cb_getHeight == null)
                cb_getHeight = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_D)n_GetHeight);
            return cb_getHeight;
        }

        /// <summary>
        /// Java-to-C# path for getHeight, returning the double from the C# getter, which an
        /// override may replace.
        /// </summary>
        static double n_GetHeight(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.CleanApertureAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.CleanApertureAtom>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Height;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for n_SetHeight_D; the _D suffix matches the double parameter.
        /// </summary>
        static Delegate cb_setHeight_D;
#pragma warning disable 0169
        static Delegate GetSetHeight_DHandler()
        {
            if (cb_setHeight_D == null)
                cb_setHeight_D = JNINativeWrapper.CreateDelegate((_JniMarshal_PPD_V)n_SetHeight_D);
            return cb_setHeight_D;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='CleanApertureAtom']/method[@name='getHeight' and count(parameter)=0]"

        public virtual unsafe double Height
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='CleanApertureAtom']/method[@name='getHeight' and count(parameter)=0]"
            [Register("getHeight", "()D", "GetGetHeightHandler")]
            get
            {
                try
                {

                    // Returns the Java double unchanged; the "D" in the signature denotes a Java
                    // double, so no precision is lost.
                    double __ret = _members.InstanceMethods.InvokeVirtualDoubleMethod("getHeight.()D", this, null);
                    return __ret;
                }
                finally
                {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='CleanApertureAtom']/method[@name='setHeight' and count(parameter)=1 and parameter[1][@type='double']]"
            [Register("setHeight", "(D)V", "GetSetHeight_DHandler")]
            set
            {
                try
                {
                    // One stack slot holds the double for the duration of the JNI call.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(value);

                    // The value is stored only in the Java object; a later Height read fetches it
                    // back from Java.
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setHeight.(D)V", this, __args);
                }
                finally
                {
                }
            }
        }
#pragma warning restore 0169


        /// <summary>
        /// Java-to-C# path for setHeight, forwarding the double to the C# setter.
        /// </summary>
        static void n_SetHeight_D(IntPtr jnienv, IntPtr native__this, double height)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.CleanApertureAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.CleanApertureAtom>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Height = height;
        }

        /// <summary>
        /// Cached delegate for n_GetWidth.
        /// </summary>
        static Delegate cb_getWidth;
#pragma warning disable 0169
        static Delegate GetGetWidthHandler()
        {
            if (cb_getWidth == null)
                cb_getWidth = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_D)n_GetWidth);
            return cb_getWidth;
        }

        /// <summary>
        /// Java-to-C# path for getWidth.
        /// </summary>
        static double n_GetWidth(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.CleanApertureAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.CleanApertureAtom>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Width;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached delegate for n_SetWidth_D.
        /// </summary>
        static Delegate cb_setWidth_D;
#pragma warning disable 0169
        static Delegate GetSetWidth_DHandler()
        {
            if (cb_setWidth_D == null)
                cb_setWidth_D = JNINativeWrapper.CreateDelegate((_JniMarshal_PPD_V)n_SetWidth_D);
            return cb_setWidth_D;
        }

        /// <summary>
        /// Double-valued property backed by Java getWidth and setWidth, with the same mapping and
        /// dispatch as Height.
        /// </summary>
        public virtual unsafe double Width
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='CleanApertureAtom']/method[@name='getWidth' and count(parameter)=0]"
            [Register("getWidth", "()D", "GetGetWidthHandler")]
            get
            {
                try
                {

                    double __ret = _members.InstanceMethods.InvokeVirtualDoubleMethod("getWidth.()D", this, null);
                    return __ret;
                }
                finally
                {
                }
            }
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='CleanApertureAtom']/method[@name='setWidth' and count(parameter)=1 and parameter[1][@type='double']]"
            [Register("setWidth", "(D)V", "GetSetWidth_DHandler")]
            set
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(value);

                    _members.InstanceMethods.InvokeVirtualVoidMethod("setWidth.(D)V", this, __args);
                }
                finally
                {
                }
            }
        }
#pragma warning restore 0169


        /// <summary>
        /// Java-to-C# path for setWidth.
        /// </summary>
        static void n_SetWidth_D(IntPtr jnienv, IntPtr native__this, double width)
        {
            global::Com.Googlecode.Mp4parser.Boxes.Apple.CleanApertureAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.CleanApertureAtom>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Width = width;
        }

    /// <summary>
    /// Cached delegate that lets Java reach a C# override of _parseDetails.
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
		/// Wraps the incoming buffer without taking ownership, so Java keeps its reference and
		/// position.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_content)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.CleanApertureAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.CleanApertureAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer content = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_content, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (content);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='CleanApertureAtom']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer content)
		{
			// Sends the buffer to the Java _parseDetails, which reads this box's fields from it.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null buffer becomes a zero handle, so Java sees null.
				__args [0] = new JniArgumentValue ((content == null) ? IntPtr.Zero : ((global::Java.Lang.Object) content).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Keeps the buffer wrapper alive until Java has finished with it.
				global::System.GC.KeepAlive (content);
			}
		}

		/// <summary>
		/// Cached delegate that lets Java reach a C# override of GetContent.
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
		/// Java-to-C# path for getContent, with the buffer wrapped as in the _parseDetails
		/// callback.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.CleanApertureAtom __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.CleanApertureAtom> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer byteBuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_byteBuffer, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (byteBuffer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='CleanApertureAtom']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer byteBuffer)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the buffer handle is passed, zero for null; the Java method writes the box
				// content into that buffer.
				__args [0] = new JniArgumentValue ((byteBuffer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) byteBuffer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("getContent.(Ljava/nio/ByteBuffer;)V", this, __args);
			} finally {
				// Lifetime guard so the buffer's Java reference stays valid for the whole call.
				global::System.GC.KeepAlive (byteBuffer);
			}
		}

	}
}
