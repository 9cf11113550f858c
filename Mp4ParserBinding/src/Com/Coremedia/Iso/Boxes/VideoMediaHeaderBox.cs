/*
 * Exposes a Java video media header box to .NET. Each managed member forwards to the matching Java
 * method through JNI, and Java calls are routed back into managed overrides. Outgoing calls go
 * through the shared _members table, keyed by method name and JNI signature. Incoming calls arrive
 * at the static n_ methods, which find the managed peer and call its virtual member, so a managed
 * subclass override runs. The Get...Handler methods build those incoming delegates lazily and
 * cache them in the static cb_ fields. Arrays and buffers are converted between managed and Java
 * forms at each crossing, and opcolor array contents are copied in both directions.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Nio;
namespace Com.Coremedia.Iso.Boxes
{
    /// <summary>
    /// Binds to the existing Java class by its JNI name; DoNotGenerateAcw means no Java callable
    /// wrapper is generated for this type itself.
    /// </summary>
    [Register("com/coremedia/iso/boxes/VideoMediaHeaderBox", DoNotGenerateAcw = true)]
    public class VideoMediaHeaderBox : AbstractMediaHeaderBox
    {
        /// <summary>
        /// One table per type holding the Java class and its method lookups. The constructor and
        /// every outgoing call use it, keyed by strings such as "getGraphicsmode.()I" (name, then
        /// JNI signature).
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/VideoMediaHeaderBox", typeof(VideoMediaHeaderBox));

        /// <summary>
        /// Cached marshalling delegates, one per overridable Java method; each stays null until its
        /// Get...Handler is first asked for it, then is reused.
        /// </summary>
        private static Delegate cb_getContentSize;
        private static Delegate cb_getGraphicsmode;
        private static Delegate cb_setGraphicsmode_I;
        private static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
        private static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
        private static Delegate cb_getOpcolor;
        private static Delegate cb_setOpcolor_arrayI;

        /// <summary>
        /// Raw JNI handle of the bound Java class, taken from the peer table.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Hands the binding runtime this type's member table in place of the base box's.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        /// <summary>
        /// Report this type's Java class and managed type to the binding runtime in place of the
        /// base box's values.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an already existing Java object; transfer states whether this wrapper takes over
        /// the given JNI reference.
        /// </summary>
        protected VideoMediaHeaderBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe VideoMediaHeaderBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already attached to this wrapper, so no
            // second Java instance is created.
            if (Handle != IntPtr.Zero)
                return;
            // Creation runs in three steps: allocate the Java object, bind its local reference to
            // this wrapper (TransferLocalRef hands that reference over), then run the Java
            // no-argument constructor. The handle has to be set before FinishCreateInstance so the
            // object is bound while construction runs.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Lazily builds the delegate the runtime uses as the native body of Java getContentSize,
        /// then returns the cached instance.
        /// </summary>
        private static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetContentSize));
            return cb_getContentSize;
        }

        private static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the reference belongs to the Java caller and must not be
            // released by the lookup; reading the virtual property lets a managed override supply
            // the size.
            VideoMediaHeaderBox self = Java.Lang.Object.GetObject<VideoMediaHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.ContentSize;
        }

        /// <summary>
        ///  <para>Returns number of bytes this box needs to be stored. </para>
        /// </summary>
        /// <returns>number of bytes this box needs to be stored.</returns>
        protected override unsafe long ContentSize
        {
            [Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                // Virtual Java dispatch; the "J" in the signature means the result is a 64-bit
                // long.
                return _members.InstanceMethods.InvokeVirtualInt64Method("getContentSize.()J", this, null);
            }
        }

        private static Delegate GetGetGraphicsmodeHandler()
        {
            if (cb_getGraphicsmode == null)
                cb_getGraphicsmode = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetGraphicsmode));
            return cb_getGraphicsmode;
        }

        /// <summary>
        /// Java-to-managed path for getGraphicsmode; the "I" return is a 32-bit int.
        /// </summary>
        private static int n_GetGraphicsmode(IntPtr jnienv, IntPtr native__this)
        {
            VideoMediaHeaderBox self = Java.Lang.Object.GetObject<VideoMediaHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.Graphicsmode;
        }

        private static Delegate GetSetGraphicsmode_IHandler()
        {
            if (cb_setGraphicsmode_I == null)
                cb_setGraphicsmode_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetGraphicsmode_I));
            return cb_setGraphicsmode_I;
        }

        /// <summary>
        /// Java-to-managed path for setGraphicsmode; assigning through the virtual property lets a
        /// managed override intercept the value.
        /// </summary>
        private static void n_SetGraphicsmode_I(IntPtr jnienv, IntPtr native__this, int graphicsmode)
        {
            VideoMediaHeaderBox self = Java.Lang.Object.GetObject<VideoMediaHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Graphicsmode = graphicsmode;
        }

        /// <summary>
        /// Gets or sets the 'graphicsmode'.
        /// </summary>
        public virtual unsafe int Graphicsmode
        {
            [Register("getGraphicsmode", "()I", "GetGetGraphicsmodeHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getGraphicsmode.()I", this, null);
            }
            [Register("setGraphicsmode", "(I)V", "GetSetGraphicsmode_IHandler")]
            set
            {
                // A single stack-allocated argument slot holding the int, valid only for this
                // call.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setGraphicsmode.(I)V", this, args);
            }
        }

        private static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n__parseDetails_Ljava_nio_ByteBuffer_));
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Both handles are borrowed from the Java caller, hence DoNotTransfer on each lookup.
        /// </summary>
        private static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            VideoMediaHeaderBox self = Java.Lang.Object.GetObject<VideoMediaHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ByteBuffer content = Java.Lang.Object.GetObject<ByteBuffer>(native_content, JniHandleOwnership.DoNotTransfer);
            self._parseDetails(content);
        }

        [Register("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected unsafe override void _parseDetails(ByteBuffer content)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null buffer is passed as a zero handle, which JNI receives as Java null.
                args[0] = new JniArgumentValue(content == null ? IntPtr.Zero : content.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, args);
            }
            finally
            {
                // Keeps the buffer wrapper reachable until the Java call returns, so its handle is
                // not released while Java is still reading it.
                GC.KeepAlive(content);
            }
        }

        private static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
                cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_GetContent_Ljava_nio_ByteBuffer_));
            return cb_getContent_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java-to-managed path for getContent, which receives the buffer the box content is
        /// written into.
        /// </summary>
        private static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            VideoMediaHeaderBox self = Java.Lang.Object.GetObject<VideoMediaHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            ByteBuffer byteBuffer = Java.Lang.Object.GetObject<ByteBuffer>(native_byteBuffer, JniHandleOwnership.DoNotTransfer);
            self.GetContent(byteBuffer);
        }

        [Register("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected unsafe override void GetContent(ByteBuffer byteBuffer)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // Same null-to-zero-handle rule and keep-alive as _parseDetails.
                args[0] = new JniArgumentValue(byteBuffer == null ? IntPtr.Zero : byteBuffer.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("getContent.(Ljava/nio/ByteBuffer;)V", this, args);
            }
            finally
            {
                GC.KeepAlive(byteBuffer);
            }
        }

        private static Delegate GetGetOpcolorHandler()
        {
            if (cb_getOpcolor == null)
                cb_getOpcolor = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GetOpcolor));
            return cb_getOpcolor;
        }

        private static IntPtr n_GetOpcolor(IntPtr jnienv, IntPtr native__this)
        {
            VideoMediaHeaderBox self = Java.Lang.Object.GetObject<VideoMediaHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the managed result into a new Java int array, whose reference is handed back
            // to the Java caller.
            return JNIEnv.NewArray(self.GetOpcolor());
        }

        /// <summary>
        ///  <para>Gets the 'opcolor'</para>
        /// </summary>
        [Register("getOpcolor", "()[I", "GetGetOpcolorHandler")]
        public virtual unsafe int[] GetOpcolor()
        {
            // The call yields a local reference to a Java int[]; GetArray builds a managed int
            // array from it and, with TransferLocalRef, releases that reference.
            JniObjectReference reference = _members.InstanceMethods.InvokeVirtualObjectMethod("getOpcolor.()[I", this, null);
            return (int[])JNIEnv.GetArray(reference.Handle, JniHandleOwnership.TransferLocalRef, typeof(int));
        }

        private static Delegate GetSetOpcolor_arrayIHandler()
        {
            if (cb_setOpcolor_arrayI == null)
                cb_setOpcolor_arrayI = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n_SetOpcolor_arrayI));
            return cb_setOpcolor_arrayI;
        }

        private static void n_SetOpcolor_arrayI(IntPtr jnienv, IntPtr native__this, IntPtr native_opcolor)
        {
            VideoMediaHeaderBox self = Java.Lang.Object.GetObject<VideoMediaHeaderBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Java array's elements are read into a managed array; after the managed setter
            // runs they are copied back, so in-place edits made on the managed side reach the Java
            // caller's array. A null array skips the copy back.
            int[] opcolor = (int[])JNIEnv.GetArray(native_opcolor, JniHandleOwnership.DoNotTransfer, typeof(int));
            self.SetOpcolor(opcolor);
            if (opcolor != null)
                JNIEnv.CopyArray(opcolor, native_opcolor);
        }

        /// <summary>
        ///  <para>Sets the 'opcolor'</para>
        /// </summary>
        /// <param name="opcolor">the 'opcolor'</param>
        [Register("setOpcolor", "([I)V", "GetSetOpcolor_arrayIHandler")]
        public virtual unsafe void SetOpcolor(int[] opcolor)
        {
            // Builds a Java int array from opcolor for the call.
            IntPtr nativeOpcolor = JNIEnv.NewArray(opcolor);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeOpcolor);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setOpcolor.([I)V", this, args);
            }
            finally
            {
                // After the call, the Java array's elements are copied back into opcolor, so any
                // edits Java made during the call show in the caller's array: passing {1,2,3}
                // leaves {1,2,3} unless Java wrote to it. The local reference is then freed. For a
                // null opcolor neither step runs.
                if (opcolor != null)
                {
                    JNIEnv.CopyArray(nativeOpcolor, opcolor);
                    JNIEnv.DeleteLocalRef(nativeOpcolor);
                }
                // Keeps the managed array reachable until the Java call and the copy back are
                // finished.
                GC.KeepAlive(opcolor);
            }
        }
    }
}
