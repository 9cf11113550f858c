/*
 * Exposes the Java class com.googlecode.mp4parser.BasicContainer to C# as a managed peer that
 * wraps a JNI handle. Managed calls go out through the shared _members table by JNI name and
 * signature strings. Java calls come back in through static n_ callbacks, which look up the
 * managed peer and call its virtual member, so a C# subclass can override the Java behavior.
 * InitContainer hands in a data source, a size and a box parser. Boxes, GetBoxes and the
 * HasNext/Next/Remove iterator expose the contained boxes, and WriteContainer streams them to a
 * channel.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser {
    /// <summary>
    /// DoNotGenerateAcw tells the build not to emit a Java wrapper class for this type, because the
    /// Java class it names already exists in the bound library.
    /// </summary>
    [Android.Runtime.Register ("com/googlecode/mp4parser/BasicContainer", DoNotGenerateAcw=true)]
    public class BasicContainer : global::Java.Lang.Object, global::Com.Coremedia.Iso.Boxes.IContainer, global::Java.IO.ICloseable, global::Java.Util.IIterator {
        /// <summary>
        /// Holds the per-class JNI lookup of the Java type, its methods and its fields. Each member
        /// in this class resolves its Java target through it by the "name.signature" strings below,
        /// so a typo in one of those strings fails at call time, not at build time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/BasicContainer", typeof (BasicContainer));

        /// <summary>
        /// The 'new' modifier hides the base class's class_ref so that code in this assembly gets
        /// the JNI class handle of BasicContainer rather than of java.lang.Object.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returning this class's own table makes the inherited Java.Lang.Object plumbing look
        /// methods up on BasicContainer.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // The runtime compares the instance against this class and ThresholdType to decide
            // whether an invoke may dispatch virtually or must target this exact Java class.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when the runtime wraps an existing Java object; transfer says whether the wrapper
        /// takes over the passed reference and must release it.
        /// </summary>
        protected BasicContainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        /// <summary>
        /// Cached delegate for the Java-to-managed getBoxes() callback, made lazily on first
        /// request so it is built once per process; the same pattern repeats for every cb_ field
        /// below.
        /// </summary>
        static Delegate? cb_getBoxes;
#pragma warning disable 0169
        static Delegate GetGetBoxesHandler ()
        {
            // JNINativeWrapper.CreateDelegate wraps n_GetBoxes so that a managed exception thrown
            // in the callback is passed on to Java instead of crossing the native boundary
            // unhandled.
            if (cb_getBoxes is null)
                cb_getBoxes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBoxes);
            return cb_getBoxes;
        }

        static IntPtr n_GetBoxes (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the this reference belongs to the JNI call frame; the wrapper
            // must not delete it.
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The managed list goes back as a local reference; Java receives it as the method's
            // return value and the JNI frame frees it when the call returns.
            return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (__this.Boxes);
        }
#pragma warning restore 0169

        static Delegate? cb_getContainerSize;
#pragma warning disable 0169
        static Delegate GetGetContainerSizeHandler ()
        {
            if (cb_getContainerSize is null)
                cb_getContainerSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetContainerSize);
            return cb_getContainerSize;
        }

        /// <summary>
        /// A primitive long needs no conversion, so the overridden ContainerSize value is returned
        /// to Java as is.
        /// </summary>
        static long n_GetContainerSize (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.ContainerSize;
        }
#pragma warning restore 0169

        static Delegate? cb_hasNext;
#pragma warning disable 0169
        static Delegate GetHasNextHandler ()
        {
            if (cb_hasNext is null)
                cb_hasNext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasNext);
            return cb_hasNext;
        }

        /// <summary>
        /// Lets Java iteration over this container reach a C# override of HasNext.
        /// </summary>
        static bool n_HasNext (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.HasNext;
        }
#pragma warning restore 0169

        static Delegate? cb_addBox_Lcom_coremedia_iso_boxes_Box_;
#pragma warning disable 0169
        static Delegate GetAddBox_Lcom_coremedia_iso_boxes_Box_Handler ()
        {
            if (cb_addBox_Lcom_coremedia_iso_boxes_Box_ is null)
                cb_addBox_Lcom_coremedia_iso_boxes_Box_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddBox_Lcom_coremedia_iso_boxes_Box_);
            return cb_addBox_Lcom_coremedia_iso_boxes_Box_;
        }

        static void n_AddBox_Lcom_coremedia_iso_boxes_Box_ (IntPtr jnienv, IntPtr native__this, IntPtr native_box)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A null native_box yields a null box here, and AddBox then forwards it as a zero
            // handle, so a Java null passes through unchanged.
            var box = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (native_box, JniHandleOwnership.DoNotTransfer);
            __this.AddBox (box);
        }
#pragma warning restore 0169

        static Delegate? cb_close;
#pragma warning disable 0169
        static Delegate GetCloseHandler ()
        {
            if (cb_close is null)
                cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
            return cb_close;
        }

        /// <summary>
        /// Runs when Java code calls close(), including use through java.io.Closeable, and routes
        /// to a possible C# override of Close.
        /// </summary>
        static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Close ();
        }
#pragma warning restore 0169

        static Delegate? cb_getBoxes_Ljava_lang_Class_;
#pragma warning disable 0169
        static Delegate GetGetBoxes_Ljava_lang_Class_Handler ()
        {
            if (cb_getBoxes_Ljava_lang_Class_ is null)
                cb_getBoxes_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetBoxes_Ljava_lang_Class_);
            return cb_getBoxes_Ljava_lang_Class_;
        }

        static IntPtr n_GetBoxes_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
            // Uses the non-generic JavaList because the element type is chosen at run time by the
            // Class argument, not known when the callback is written.
            return global::Android.Runtime.JavaList.ToLocalJniHandle (__this.GetBoxes (clazz));
        }
#pragma warning restore 0169

        static Delegate? cb_getBoxes_Ljava_lang_Class_Z;
#pragma warning disable 0169
        static Delegate GetGetBoxes_Ljava_lang_Class_ZHandler ()
        {
            if (cb_getBoxes_Ljava_lang_Class_Z is null)
                cb_getBoxes_Ljava_lang_Class_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_L) n_GetBoxes_Ljava_lang_Class_Z);
            return cb_getBoxes_Ljava_lang_Class_Z;
        }

        /// <summary>
        /// Same as the one-argument callback, plus the recursive flag, which is passed through
        /// unchanged as a JNI boolean.
        /// </summary>
        static IntPtr n_GetBoxes_Ljava_lang_Class_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz, bool recursive)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            var clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
            return global::Android.Runtime.JavaList.ToLocalJniHandle (__this.GetBoxes (clazz, recursive));
        }
#pragma warning restore 0169

        static Delegate? cb_getByteBuffer_JJ;
#pragma warning disable 0169
        static Delegate GetGetByteBuffer_JJHandler ()
        {
            if (cb_getByteBuffer_JJ is null)
                cb_getByteBuffer_JJ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPJJ_L) n_GetByteBuffer_JJ);
            return cb_getByteBuffer_JJ;
        }

        static IntPtr n_GetByteBuffer_JJ (IntPtr jnienv, IntPtr native__this, long rangeStart, long size)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // JNIEnv.ToLocalJniHandle turns the managed ByteBuffer wrapper back into a JNI
            // reference; a null buffer becomes a zero handle, which Java sees as null.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetByteBuffer (rangeStart, size));
        }
#pragma warning restore 0169

        static Delegate? cb_initContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_;
#pragma warning disable 0169
        static Delegate GetInitContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_Handler ()
        {
            if (cb_initContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_ is null)
                cb_initContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLJL_V) n_InitContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_);
            return cb_initContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_;
        }

        /// <summary>
        /// The containerSize long is passed through unchanged between the two object arguments,
        /// matching the Java signature order DataSource, long, BoxParser.
        /// </summary>
        static void n_InitContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataSource, long containerSize, IntPtr native_boxParser)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Both object arguments may arrive as zero handles and then become null, which
            // InitContainer accepts because its parameters are nullable.
            var dataSource = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.IDataSource> (native_dataSource, JniHandleOwnership.DoNotTransfer);
            var boxParser = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (native_boxParser, JniHandleOwnership.DoNotTransfer);
            __this.InitContainer (dataSource, containerSize, boxParser);
        }
#pragma warning restore 0169

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='BasicContainer']/constructor[@name='BasicContainer' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe BasicContainer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle here means the Java side already created this object and bound it
            // before the managed constructor ran, so creating a second Java instance would orphan
            // one of them.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            try {
                // Passing the runtime type means a C# subclass gets an instance of its own Java
                // wrapper class rather than a plain BasicContainer.
                JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
                // TransferLocalRef makes the wrapper own the new local reference and replace it
                // with a longer-lived one, so the object outlives this call.
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                // The Java constructor runs only after SetHandle, so any Java callback made during
                // construction can already find this managed peer.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }

        static Delegate? cb_setBoxes_Ljava_util_List_;

#pragma warning disable 0169

        static Delegate GetSetBoxes_Ljava_util_List_Handler ()
        {
            if (cb_setBoxes_Ljava_util_List_ is null)
                cb_setBoxes_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetBoxes_Ljava_util_List_);
            return cb_setBoxes_Ljava_util_List_;
        }

        /// <summary>
        /// Handles Java setBoxes(List) calls aimed at a C# override of the Boxes setter.
        /// </summary>
        static void n_SetBoxes_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_boxes)
        {
            global::Com.Googlecode.Mp4parser.BasicContainer __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The list is wrapped over the Java object without taking ownership; the incoming
            // reference stays owned by the JNI frame.
            global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> boxes = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (native_boxes, JniHandleOwnership.DoNotTransfer)!;
            __this.Boxes = boxes;
        }

#pragma warning restore 0169

        /// <summary>
        /// Maps the Java getBoxes()/setBoxes(List) pair onto one property; each get calls into Java
        /// again, so two reads can see different lists if the container changed in between.
        /// </summary>
        public unsafe virtual global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> Boxes {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='BasicContainer']/method[@name='getBoxes' and count(parameter)=0]"
            [Register ("getBoxes", "()Ljava/util/List;", "GetGetBoxesHandler")]
            get {

                try {
                    // When this is a C# subclass, the invoke goes non-virtually to the Java
                    // implementation, so an override that calls base.Boxes does not loop back into
                    // itself.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("getBoxes.()Ljava/util/List;", this, null);
                    // The wrapper list takes over the returned local reference, and reads and
                    // writes through it reach the Java list rather than a copy.
                    return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
            [Register ("setBoxes", "(Ljava/util/List;)V", "GetSetBoxes_Ljava_util_List_Handler")]
            set {
                // Converts the managed list to a Java List reference before the call; it has to be
                // released in the finally block below.
                var native_value = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (value);
                try {
                    JniArgumentValue* __jniArgs = stackalloc JniArgumentValue [1];
                    __jniArgs [0] = new JniArgumentValue (native_value);
                    _members.InstanceMethods.InvokeVirtualVoidMethod ("setBoxes.(Ljava/util/List;)V", this, __jniArgs);
                } finally {
                    // Deleting the local reference keeps repeated sets from filling the JNI local
                    // reference table, which is limited in size.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
                    // Keeps the managed list alive until Java has finished with it, because the
                    // native handle alone does not stop the collector from reclaiming the wrapper.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Protected, like the Java getter it maps, so only subclasses can read or override the
        /// size.
        /// </summary>
        protected unsafe virtual long ContainerSize {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='BasicContainer']/method[@name='getContainerSize' and count(parameter)=0]"
            [Register ("getContainerSize", "()J", "GetGetContainerSizeHandler")]
            get {

                try {
                    // The Java long comes back as a 64-bit value with no conversion; for example,
                    // a Java result of 1024 reads here as 1024L.
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method("getContainerSize.()J", this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Part of the java.util.Iterator contract this class implements; Java code using the
        /// iterator may call it through the callback above.
        /// </summary>
        public unsafe virtual bool HasNext {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='BasicContainer']/method[@name='hasNext' and count(parameter)=0]"
            [Register ("hasNext", "()Z", "GetHasNextHandler")]
            get {

                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod("hasNext.()Z", this, null);
                    return __rm;
                } finally {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='BasicContainer']/method[@name='addBox' and count(parameter)=1 and parameter[1][@type='com.coremedia.iso.boxes.Box']]"
        [Register ("addBox", "(Lcom/coremedia/iso/boxes/Box;)V", "GetAddBox_Lcom_coremedia_iso_boxes_Box_Handler")]
        public unsafe virtual void AddBox (global::Com.Coremedia.Iso.Boxes.IBox? box)
        {

            try {
                JniArgumentValue* __jniArgs = stackalloc JniArgumentValue [1];
                // A null box is sent as a zero handle, which Java receives as null; whether that
                // is accepted is up to the Java addBox.
                __jniArgs [0] = new JniArgumentValue ((box == null) ? IntPtr.Zero : ((global::Java.Lang.Object) box).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("addBox.(Lcom/coremedia/iso/boxes/Box;)V", this, __jniArgs);
            } finally {
                // Stops the box's wrapper from being collected while its raw handle is in use by
                // the JNI call.
                global::System.GC.KeepAlive (box);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='BasicContainer']/method[@name='close' and count(parameter)=0]"
        [Register ("close", "()V", "GetCloseHandler")]
        public unsafe virtual void Close ()
        {

            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod("close.()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='BasicContainer']/method[@name='getBoxes' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
        [Register ("getBoxes", "(Ljava/lang/Class;)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_Handler")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
        public unsafe virtual global::System.Collections.IList GetBoxes (global::Java.Lang.Class? clazz)
        {

            // Both GetBoxes overloads return a non-generic IList; read its elements as Java
            // objects and convert them with JavaCast to the box type you need.
            try {
                JniArgumentValue* __jniArgs = stackalloc JniArgumentValue [1];
                __jniArgs [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBoxes.(Ljava/lang/Class;)Ljava/util/List;", this, __jniArgs);
                // TransferLocalRef lets the list wrapper own the returned reference, so there is
                // no DeleteLocalRef here, unlike in the Boxes setter.
                return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                global::System.GC.KeepAlive (clazz);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='BasicContainer']/method[@name='getBoxes' and count(parameter)=2 and parameter[1][@type='java.lang.Class&lt;T&gt;'] and parameter[2][@type='boolean']]"
        [Register ("getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;", "GetGetBoxes_Ljava_lang_Class_ZHandler")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.coremedia.iso.boxes.Box"})]
        public unsafe virtual global::System.Collections.IList GetBoxes (global::Java.Lang.Class? clazz, bool recursive)
        {

            // Passes the Class filter and the recursive flag as two JNI arguments, matching the
            // "(Ljava/lang/Class;Z)" signature; for example, GetBoxes(cls, true) sends the handle
            // of cls and true.
            try {
                JniArgumentValue* __jniArgs = stackalloc JniArgumentValue [2];
                __jniArgs [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
                // The C# bool becomes a JNI boolean; false and true map to the Java values
                // directly.
                __jniArgs [1] = new JniArgumentValue (recursive);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBoxes.(Ljava/lang/Class;Z)Ljava/util/List;", this, __jniArgs);
                return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
                global::System.GC.KeepAlive (clazz);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='BasicContainer']/method[@name='getByteBuffer' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
        [Register ("getByteBuffer", "(JJ)Ljava/nio/ByteBuffer;", "GetGetByteBuffer_JJHandler")]
        public unsafe virtual global::Java.Nio.ByteBuffer GetByteBuffer (long rangeStart, long size)
        {

            // Both longs are passed unchanged into the Java call; GetByteBuffer(8, 16) sends 8 and
            // then 16 in that order.
            try {
                JniArgumentValue* __jniArgs = stackalloc JniArgumentValue [2];
                __jniArgs [0] = new JniArgumentValue (rangeStart);
                __jniArgs [1] = new JniArgumentValue (size);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getByteBuffer.(JJ)Ljava/nio/ByteBuffer;", this, __jniArgs);
                // The null-forgiving operator does not guard anything: if Java returns null,
                // callers receive null despite the non-nullable return type.
                return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='BasicContainer']/method[@name='initContainer' and count(parameter)=3 and parameter[1][@type='com.googlecode.mp4parser.DataSource'] and parameter[2][@type='long'] and parameter[3][@type='com.coremedia.iso.BoxParser']]"
        [Register ("initContainer", "(Lcom/googlecode/mp4parser/DataSource;JLcom/coremedia/iso/BoxParser;)V", "GetInitContainer_Lcom_googlecode_mp4parser_DataSource_JLcom_coremedia_iso_BoxParser_Handler")]
        public unsafe virtual void InitContainer (global::Com.Googlecode.Mp4parser.IDataSource? dataSource, long containerSize, global::Com.Coremedia.Iso.IBoxParser? boxParser)
        {

            // Forwards to Java initContainer; a C# subclass that overrides this and calls base
            // still reaches the Java implementation through the non-virtual path.
            try {
                JniArgumentValue* __jniArgs = stackalloc JniArgumentValue [3];
                // Null dataSource or boxParser become zero handles, so Java sees null for either.
                __jniArgs [0] = new JniArgumentValue ((dataSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
                __jniArgs [1] = new JniArgumentValue (containerSize);
                __jniArgs [2] = new JniArgumentValue ((boxParser == null) ? IntPtr.Zero : ((global::Java.Lang.Object) boxParser).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod ("initContainer.(Lcom/googlecode/mp4parser/DataSource;JLcom/coremedia/iso/BoxParser;)V", this, __jniArgs);
            } finally {
                // Both wrappers stay alive until the Java call returns, because only their raw
                // handles were put into the argument array.
                global::System.GC.KeepAlive (dataSource);
                global::System.GC.KeepAlive (boxParser);
            }
        }

        /// <summary>
        /// Reads and writes the Java protected field boxParser directly by field ID, with no Java
        /// getter or setter involved.
        /// </summary>
        [global::Android.Runtime.Register ("boxParser")]
        protected global::Com.Coremedia.Iso.IBoxParser? BoxParser {
            get {
                const string __id = "boxParser.Lcom/coremedia/iso/BoxParser;";

            // Each read goes to the Java field again; the wrapper takes over the local reference,
            // and a null field gives null.
            return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.IBoxParser> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "boxParser.Lcom/coremedia/iso/BoxParser;";

            // ToLocalJniHandle makes a fresh local reference for the field store; a null value
            // becomes a zero handle and stores null.
            var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
            try {
                _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
            } finally {
                // The field now holds its own reference inside Java, so this temporary local one
                // is released to keep the local table from growing.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
            }
            }
        }

        /// <summary>
        /// Same direct field access as BoxParser, here for the Java protected field dataSource.
        /// </summary>
        [global::Android.Runtime.Register ("dataSource")]
        protected global::Com.Googlecode.Mp4parser.IDataSource? DataSource {
            get {
                const string __id = "dataSource.Lcom/googlecode/mp4parser/DataSource;";

            return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
            }
            set {
                const string __id = "dataSource.Lcom/googlecode/mp4parser/DataSource;";

            var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
            try {
                _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
            } finally {
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
            }
            }
        }
        /// <summary>
        /// Cached delegate for the Java-to-managed next() callback, created on first use like the
        /// others.
        /// </summary>
        static Delegate? cb_next;
#pragma warning disable 0169
        static Delegate GetNextHandler ()
        {
            if (cb_next is null)
                cb_next = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Next);
            return cb_next;
        }

        static IntPtr n_Next (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The result goes back to Java as a local reference, or a zero handle when Next
            // returns null.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Next ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='BasicContainer']/method[@name='next' and count(parameter)=0]"
        [Register ("next", "()Lcom/coremedia/iso/boxes/Box;", "GetNextHandler")]
        public unsafe virtual global::Java.Lang.Object? Next ()
        {

            // The Java method is declared to return a Box, but the result is handed out as the
            // base Java.Lang.Object type, which the IIterator interface expects.
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod("next.()Lcom/coremedia/iso/boxes/Box;", this, null);
                // Returns null when Java returns null; otherwise the wrapper takes over the local
                // reference.
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
            }
        }

        static Delegate? cb_remove;
#pragma warning disable 0169
        static Delegate GetRemoveHandler ()
        {
            if (cb_remove is null)
                cb_remove = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Remove);
            return cb_remove;
        }

        /// <summary>
        /// Routes Java remove() calls to a C# override of Remove.
        /// </summary>
        static void n_Remove (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.BasicContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Remove ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='BasicContainer']/method[@name='remove' and count(parameter)=0]"
        [Register ("remove", "()V", "GetRemoveHandler")]
        public unsafe virtual void Remove ()
        {

            // Whatever Java remove() throws, for example when removal is not supported, comes back
            // to the caller as a managed Java exception.
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod("remove.()V", this, null);
            } finally {
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='BasicContainer']/method[@name='writeContainer' and count(parameter)=1 and parameter[1][@type='java.nio.channels.WritableByteChannel']]"
        [Register ("writeContainer", "(Ljava/nio/channels/WritableByteChannel;)V", "")]
        public unsafe void WriteContainer (global::Java.Nio.Channels.IWritableByteChannel? bb)
        {

            // WriteContainer is not virtual and its registration names no callback handler, so C#
            // subclasses cannot override it and Java calls to it never enter managed code.
            try {
                JniArgumentValue* __jniArgs = stackalloc JniArgumentValue [1];
                __jniArgs [0] = new JniArgumentValue ((bb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bb).Handle);
                // InvokeNonvirtualVoidMethod always runs BasicContainer's own Java writeContainer,
                // even when a Java subclass overrides it.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod ("writeContainer.(Ljava/nio/channels/WritableByteChannel;)V", this, __jniArgs);
            } finally {
                global::System.GC.KeepAlive (bb);
            }
        }
    }
}
