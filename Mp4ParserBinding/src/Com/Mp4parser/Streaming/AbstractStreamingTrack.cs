/*
 * Exposes a Java streaming-track class to C# over JNI. Calls from C# go through one shared
 * JniPeerMembers table, which finds Java methods and fields by a "name.signature" key. Calls from
 * Java into a managed subclass come back through static n_ callbacks. Each callback's delegate is
 * built lazily by the Get...Handler method that the matching Register attribute names. The virtual
 * getters forward to the Java implementation. Handler, Language and Timescale are abstract, so a
 * subclass or the invoker type must supply them. Protected properties read and write the Java
 * fields stsd, tkhd and trackExtensions directly.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Com.Mp4parser.Streaming;
using Java.Interop;

namespace Com.Mp4parser.Streaming
{
    /// <summary>
    /// Managed side of the Java abstract class, which also implements IStreamingTrack.
    /// DoNotGenerateAcw means this type binds to the existing Java class instead of producing its
    /// own Java wrapper class.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/mp4parser/streaming/AbstractStreamingTrack", DoNotGenerateAcw = true)]

    public abstract class AbstractStreamingTrack : global::Java.Lang.Object, global::Com.Mp4parser.Streaming.IStreamingTrack

    {
        /// <summary>
        /// Per-class table bound to the Java class name. Every method and field lookup below goes
        /// through it, and lookups are cached after first use.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/mp4parser/streaming/AbstractStreamingTrack", typeof (AbstractStreamingTrack));

        /// <summary>
        /// Raw handle of the bound Java class, read from the same table.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returning this class's table makes member lookups resolve against this Java class, not
        /// the base Object.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Together with ThresholdType, tells the runtime which class this binding stands for, so
        /// it can tell an instance of exactly this type from a managed subclass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an already existing Java object without creating one. The transfer value says
        /// whether this wrapper takes over the reference it is given.
        /// </summary>
        protected AbstractStreamingTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/constructor[@name='AbstractStreamingTrack' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe AbstractStreamingTrack () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // "()V" selects the Java constructor that takes no arguments and returns void.
            const string __id = "()V";

            // A nonzero Handle means a Java peer already exists for this object, so returning here
            // avoids creating a second Java object.
            if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
                return;

            // StartCreateInstance passes the runtime type, so a managed subclass gets a Java
            // object of its own wrapper class. SetHandle takes over the returned local reference.
            // Setting it before FinishCreateInstance binds the managed object to its Java peer
            // before the Java constructor completes.
            try {
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached callback delegate. It stays null until the runtime first asks for it, then it is
        /// reused.
        /// </summary>
        static Delegate? cb_hasMoreSamples;
#pragma warning disable 0169
        /// <summary>
        /// Named in the Register attribute of HasMoreSamples. The runtime calls it when binding the
        /// Java method to a managed override.
        /// </summary>
        static Delegate GetHasMoreSamplesHandler ()
        {
            if (cb_hasMoreSamples is null)
                cb_hasMoreSamples = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_HasMoreSamples);
            return cb_hasMoreSamples;
        }

        /// <summary>
        /// Entry point from Java. It finds the managed wrapper for the Java receiver without taking
        /// over its reference, then reads the virtual property so a C# override answers.
        /// </summary>
        static bool n_HasMoreSamples (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.HasMoreSamples;
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls the Java hasMoreSamples method. Virtual dispatch means a Java subclass's override
        /// runs when there is one.
        /// </summary>
        public virtual unsafe bool HasMoreSamples {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='hasMoreSamples' and count(parameter)=0]"
            [Register ("hasMoreSamples", "()Z", "GetHasMoreSamplesHandler")]
            get {
                // "()Z" is the JNI signature for no parameters and a boolean result.
                const string __id = "hasMoreSamples.()Z";
                try {
                    bool __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        static Delegate? cb_getSampleDescriptionBox;
#pragma warning disable 0169
        static Delegate GetGetSampleDescriptionBoxHandler ()
        {
            if (cb_getSampleDescriptionBox is null)
                cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDescriptionBox);
            return cb_getSampleDescriptionBox;
        }

        /// <summary>
        /// Returns the managed override's result to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
        }
#pragma warning restore 0169

        /// <summary>
        /// Wraps the Java sample description box. With no null-forgiving operator here, the result
        /// can be null.
        /// </summary>
        public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
            [Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
            get {
                const string __id = "getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    // TransferLocalRef hands the returned local reference to the wrapper, so it is
                    // not leaked.
                    return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate? cb_getSamples;
#pragma warning disable 0169
        static Delegate GetGetSamplesHandler ()
        {
            if (cb_getSamples is null)
                cb_getSamples = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSamples);
            return cb_getSamples;
        }

        /// <summary>
        /// Converts the managed queue into a local JNI reference for the Java caller.
        /// </summary>
        static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.Samples);
        }
#pragma warning restore 0169

        /// <summary>
        /// Returns the Java BlockingQueue of samples as an IBlockingQueue wrapper. The trailing !
        /// asserts non-null, unlike the box getters.
        /// </summary>
        public virtual unsafe global::Java.Util.Concurrent.IBlockingQueue Samples {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getSamples' and count(parameter)=0]"
            [Register ("getSamples", "()Ljava/util/concurrent/BlockingQueue;", "GetGetSamplesHandler")]
            get {
                const string __id = "getSamples.()Ljava/util/concurrent/BlockingQueue;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IBlockingQueue> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                } finally {
                }
            }
        }

        static Delegate? cb_getTrackHeaderBox;
#pragma warning disable 0169
        static Delegate GetGetTrackHeaderBoxHandler ()
        {
            if (cb_getTrackHeaderBox is null)
                cb_getTrackHeaderBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackHeaderBox);
            return cb_getTrackHeaderBox;
        }

        /// <summary>
        /// Same callback pattern as the other getters, here for the track header box.
        /// </summary>
        static IntPtr n_GetTrackHeaderBox (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle (__this.TrackHeaderBox);
        }
#pragma warning restore 0169

        /// <summary>
        /// Wraps the Java track header box, and the result may be null.
        /// </summary>
        public virtual unsafe global::Com.Coremedia.Iso.Boxes.TrackHeaderBox TrackHeaderBox {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getTrackHeaderBox' and count(parameter)=0]"
            [Register ("getTrackHeaderBox", "()Lcom/coremedia/iso/boxes/TrackHeaderBox;", "GetGetTrackHeaderBoxHandler")]
            get {
                const string __id = "getTrackHeaderBox.()Lcom/coremedia/iso/boxes/TrackHeaderBox;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TrackHeaderBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate? cb_addTrackExtension_Lcom_mp4parser_streaming_TrackExtension_;
#pragma warning disable 0169
        static Delegate GetAddTrackExtension_Lcom_mp4parser_streaming_TrackExtension_Handler ()
        {
            if (cb_addTrackExtension_Lcom_mp4parser_streaming_TrackExtension_ is null)
                cb_addTrackExtension_Lcom_mp4parser_streaming_TrackExtension_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddTrackExtension_Lcom_mp4parser_streaming_TrackExtension_);
            return cb_addTrackExtension_Lcom_mp4parser_streaming_TrackExtension_;
        }

        /// <summary>
        /// Converts both the receiver and the argument handle to managed wrappers. A null Java
        /// argument reaches AddTrackExtension as null.
        /// </summary>
        static void n_AddTrackExtension_Lcom_mp4parser_streaming_TrackExtension_ (IntPtr jnienv, IntPtr native__this, IntPtr native_trackExtension)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Mp4parser.Streaming.ITrackExtension? trackExtension = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.ITrackExtension> (native_trackExtension, JniHandleOwnership.DoNotTransfer);
            __this.AddTrackExtension (trackExtension);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='addTrackExtension' and count(parameter)=1 and parameter[1][@type='com.mp4parser.streaming.TrackExtension']]"
        [Register ("addTrackExtension", "(Lcom/mp4parser/streaming/TrackExtension;)V", "GetAddTrackExtension_Lcom_mp4parser_streaming_TrackExtension_Handler")]
        public virtual unsafe void AddTrackExtension (global::Com.Mp4parser.Streaming.ITrackExtension? trackExtension)
        {
            // The signature takes one TrackExtension object and returns void.
            const string __id = "addTrackExtension.(Lcom/mp4parser/streaming/TrackExtension;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null extension is passed to Java as a null reference (IntPtr.Zero). Otherwise
                // the wrapper's own handle is passed.
                __args [0] = new JniArgumentValue ((trackExtension == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackExtension).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the managed wrapper reachable until the Java call returns, so its handle
                // is not released while Java is still using it.
                GC.KeepAlive (trackExtension);
            }
        }

        static Delegate? cb_getTrackExtension_Ljava_lang_Class_;
#pragma warning disable 0169
        static Delegate GetGetTrackExtension_Ljava_lang_Class_Handler ()
        {
            if (cb_getTrackExtension_Ljava_lang_Class_ is null)
                cb_getTrackExtension_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTrackExtension_Ljava_lang_Class_);
            return cb_getTrackExtension_Ljava_lang_Class_;
        }

        /// <summary>
        /// Java-side entry for getTrackExtension. The Class argument may be null.
        /// </summary>
        static IntPtr n_GetTrackExtension_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Class? clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetTrackExtension (clazz));
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getTrackExtension' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
        [Register ("getTrackExtension", "(Ljava/lang/Class;)Lcom/mp4parser/streaming/TrackExtension;", "GetGetTrackExtension_Ljava_lang_Class_Handler")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"T extends com.mp4parser.streaming.TrackExtension"})]
        public virtual unsafe global::Java.Lang.Object? GetTrackExtension (global::Java.Lang.Class? clazz)
        {
            const string __id = "getTrackExtension.(Ljava/lang/Class;)Lcom/mp4parser/streaming/TrackExtension;";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // Same null-to-IntPtr.Zero rule as AddTrackExtension. KeepAlive below protects
                // clazz for the length of the call.
                __args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
                return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
                GC.KeepAlive (clazz);
            }
        }

        static Delegate? cb_removeTrackExtension_Ljava_lang_Class_;
#pragma warning disable 0169
        static Delegate GetRemoveTrackExtension_Ljava_lang_Class_Handler ()
        {
            if (cb_removeTrackExtension_Ljava_lang_Class_ is null)
                cb_removeTrackExtension_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveTrackExtension_Ljava_lang_Class_);
            return cb_removeTrackExtension_Ljava_lang_Class_;
        }

        /// <summary>
        /// Java-side entry for removeTrackExtension. It forwards to the virtual method so a managed
        /// override runs.
        /// </summary>
        static void n_RemoveTrackExtension_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_clazz)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Lang.Class? clazz = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_clazz, JniHandleOwnership.DoNotTransfer);
            __this.RemoveTrackExtension (clazz);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='removeTrackExtension' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
        [Register ("removeTrackExtension", "(Ljava/lang/Class;)V", "GetRemoveTrackExtension_Ljava_lang_Class_Handler")]
        public virtual unsafe void RemoveTrackExtension (global::Java.Lang.Class? clazz)
        {
            // Takes a Class and returns void. The extension to remove is chosen by the class
            // passed.
            const string __id = "removeTrackExtension.(Ljava/lang/Class;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (clazz);
            }
        }

        static Delegate? cb_getHandler;
#pragma warning disable 0169
        static Delegate GetGetHandlerHandler ()
        {
            if (cb_getHandler is null)
                cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
            return cb_getHandler;
        }

        static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Builds a Java string from the managed result for the Java caller.
            return JNIEnv.NewString (__this.Handler);
        }
#pragma warning restore 0169

        /// <summary>
        /// Abstract, so every concrete subclass must supply it. Java reaches the override through
        /// n_GetHandler.
        /// </summary>
        public abstract string? Handler {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getHandler' and count(parameter)=0]"
            [Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
            get;
        }

        static Delegate? cb_getLanguage;
#pragma warning disable 0169
        static Delegate GetGetLanguageHandler ()
        {
            if (cb_getLanguage is null)
                cb_getLanguage = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLanguage);
            return cb_getLanguage;
        }

        static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Converts the managed Language value to a Java string for the caller.
            return JNIEnv.NewString (__this.Language);
        }
#pragma warning restore 0169

        public abstract string? Language {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getLanguage' and count(parameter)=0]"
            [Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
            get;
        }

        /// <summary>
        /// Direct access to the protected Java field stsd, not to a method.
        /// </summary>
        [global::Android.Runtime.Register ("stsd")]
        protected global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox? Stsd {
            get {
                // Field keys use "fieldName.typeSignature".
                const string __id = "stsd.Lcom/coremedia/iso/boxes/SampleDescriptionBox;";

                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                // Wraps the field's object, taking over the local reference. An unset field gives
                // null.
                return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }

            set {
                const string __id = "stsd.Lcom/coremedia/iso/boxes/SampleDescriptionBox;";

                // The setter makes a local reference for the value and stores it in the field. The
                // local reference is deleted in finally, because the field keeps its own
                // reference.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Direct access to the protected Java field tkhd, with the same get and set pattern as
        /// Stsd.
        /// </summary>
        [global::Android.Runtime.Register ("tkhd")]
        protected global::Com.Coremedia.Iso.Boxes.TrackHeaderBox? Tkhd {
            get {
                const string __id = "tkhd.Lcom/coremedia/iso/boxes/TrackHeaderBox;";

                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TrackHeaderBox> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }

            set {
                const string __id = "tkhd.Lcom/coremedia/iso/boxes/TrackHeaderBox;";

                // The local reference exists only for the SetValue call and is freed afterwards,
                // even if SetValue throws.
                IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        static Delegate? cb_getTimescale;
#pragma warning disable 0169
        static Delegate GetGetTimescaleHandler ()
        {
            if (cb_getTimescale is null)
                cb_getTimescale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetTimescale);
            return cb_getTimescale;
        }

        /// <summary>
        /// Returns the managed Timescale to Java as a JNI long.
        /// </summary>
        static long n_GetTimescale (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Mp4parser.Streaming.AbstractStreamingTrack __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.AbstractStreamingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Timescale;
        }
#pragma warning restore 0169

        /// <summary>
        /// "J" is the JNI code for a Java long.
        /// </summary>
        public abstract long Timescale {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='AbstractStreamingTrack']/method[@name='getTimescale' and count(parameter)=0]"
            [Register ("getTimescale", "()J", "GetGetTimescaleHandler")]
            get;
        }

        /// <summary>
        /// Exposes the Java HashMap field trackExtensions as a non-generic IDictionary.
        /// </summary>
        [global::Android.Runtime.Register ("trackExtensions")]
        protected global::System.Collections.IDictionary? TrackExtensions {
            get {
                const string __id = "trackExtensions.Ljava/util/HashMap;";

                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                // JavaDictionary wraps the HashMap handle and takes over the local reference.
                return global::Android.Runtime.JavaDictionary.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }

            set {
                const string __id = "trackExtensions.Ljava/util/HashMap;";

                // Converts the managed dictionary to a local Java handle, stores it in the field,
                // then frees the local reference in finally.
                IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
                } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }
    }
}
