/*
 * Wraps the Java class com/coremedia/iso/boxes/RecordingYearBox with the same two-way pattern as
 * the other box bindings. Managed members call Java methods through _members. Static n_ callbacks,
 * exposed by lazily cached connector delegates, let Java call managed overrides of getContentSize,
 * the recording-year accessors, _parseDetails and getContent. The year is a plain int, so unlike
 * string properties it crosses JNI by value, with no references to create or free.
 */
using Android.Runtime;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
    [Register("com/coremedia/iso/boxes/RecordingYearBox", DoNotGenerateAcw = true)]
    public class RecordingYearBox : Com.Googlecode.Mp4parser.AbstractFullBox
    {
        /// <summary>
        /// Keys such as "getRecordingYear.()I" are looked up in this table, so they must match the
        /// Java method name and descriptor exactly.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/coremedia/iso/boxes/RecordingYearBox", typeof(RecordingYearBox));

        /// <summary>
        /// Five connector delegates, each built on first request and then reused for every later
        /// request.
        /// </summary>
        private static Delegate cb_getContentSize;
        private static Delegate cb_getRecordingYear;
        private static Delegate cb_setRecordingYear_I;
        private static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
        private static Delegate cb_getContent_Ljava_nio_ByteBuffer_;

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
        /// of it.
        /// </summary>
        protected RecordingYearBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe RecordingYearBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Set when the Java object already exists and this peer is being attached to it, in
            // which case no new Java object is created.
            if (Handle != IntPtr.Zero)
                return;

            // Allocate, adopt the local reference, then run the ()V constructor;
            // FinishCreateInstance needs the handle that SetHandle stores.
            JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        private static Delegate GetGetContentSizeHandler()
        {
            if (cb_getContentSize == null)
                cb_getContentSize = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_J(n_GetContentSize));
            return cb_getContentSize;
        }

        private static long n_GetContentSize(IntPtr jnienv, IntPtr native__this)
        {
            // Called from Java. It looks up the existing wrapper without taking ownership of
            // native__this and returns ContentSize, which reaches any managed override.
            RecordingYearBox box = Java.Lang.Object.GetObject<RecordingYearBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return box.ContentSize;
        }

        protected override unsafe long ContentSize
        {
            [Register("getContentSize", "()J", "GetGetContentSizeHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt64Method("getContentSize.()J", this, null);
            }
        }

        private static Delegate GetGetRecordingYearHandler()
        {
            if (cb_getRecordingYear == null)
                cb_getRecordingYear = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_I(n_GetRecordingYear));
            return cb_getRecordingYear;
        }

        private static int n_GetRecordingYear(IntPtr jnienv, IntPtr native__this)
        {
            RecordingYearBox box = Java.Lang.Object.GetObject<RecordingYearBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns the int straight to Java; no reference is created.
            return box.RecordingYear;
        }

        private static Delegate GetSetRecordingYear_IHandler()
        {
            if (cb_setRecordingYear_I == null)
                cb_setRecordingYear_I = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPI_V(n_SetRecordingYear_I));
            return cb_setRecordingYear_I;
        }

        private static void n_SetRecordingYear_I(IntPtr jnienv, IntPtr native__this, int recordingYear)
        {
            // The year arrives as a plain JNI int, so only the target object needs wrapping.
            RecordingYearBox box = Java.Lang.Object.GetObject<RecordingYearBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            box.RecordingYear = recordingYear;
        }

        /// <summary>
        /// No range check is made on the managed side. Any int, including zero or negative, is
        /// passed to setRecordingYear as given, and the getter returns whatever Java holds.
        /// </summary>
        public virtual unsafe int RecordingYear
        {
            [Register("getRecordingYear", "()I", "GetGetRecordingYearHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getRecordingYear.()I", this, null);
            }
            [Register("setRecordingYear", "(I)V", "GetSetRecordingYear_IHandler")]
            set
            {
                // No try/finally is needed here, because an int argument holds no JNI reference
                // that would have to be released.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setRecordingYear.(I)V", this, args);
            }
        }

        private static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
                cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPL_V(n__parseDetails_Ljava_nio_ByteBuffer_));
            return cb__parseDetails_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// Java calls this for a managed override of _parseDetails; the box and buffer references
        /// remain owned by the caller.
        /// </summary>
        private static void n__parseDetails_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_content)
        {
            RecordingYearBox box = Java.Lang.Object.GetObject<RecordingYearBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.Nio.ByteBuffer content = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_content, JniHandleOwnership.DoNotTransfer);
            box._parseDetails(content);
        }

        [Register("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void _parseDetails(Java.Nio.ByteBuffer content)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // A null buffer becomes a zero handle, seen by Java as null.
                args[0] = new JniArgumentValue(content == null ? IntPtr.Zero : content.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("_parseDetails.(Ljava/nio/ByteBuffer;)V", this, args);
            }
            finally
            {
                // Holds the buffer wrapper alive until the Java call has used its handle.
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
        /// Java-side entry for a managed override of getContent, with both references borrowed.
        /// </summary>
        private static void n_GetContent_Ljava_nio_ByteBuffer_(IntPtr jnienv, IntPtr native__this, IntPtr native_byteBuffer)
        {
            RecordingYearBox box = Java.Lang.Object.GetObject<RecordingYearBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Java.Nio.ByteBuffer byteBuffer = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_byteBuffer, JniHandleOwnership.DoNotTransfer);
            box.GetContent(byteBuffer);
        }

        [Register("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
        protected override unsafe void GetContent(Java.Nio.ByteBuffer byteBuffer)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                // The buffer is passed by handle only; nothing is copied into or out of managed
                // memory here.
                args[0] = new JniArgumentValue(byteBuffer == null ? IntPtr.Zero : byteBuffer.Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("getContent.(Ljava/nio/ByteBuffer;)V", this, args);
            }
            finally
            {
                // KeepAlive after the call keeps the wrapper from being collected while Java still
                // uses the buffer.
                GC.KeepAlive(byteBuffer);
            }
        }
    }
}
