/*
 * Wraps a Java object of the registered VTTCueBox class so C# code can read and replace its five
 * child boxes, read its size, and have it write itself to a byte channel. Each managed member
 * looks up the matching Java method in the shared static _members table and invokes it through
 * JNI, turning references into wrappers on the way back. In the other direction, each Handler
 * method builds a cached delegate whose n_ function Java calls. That function finds the managed
 * peer and runs the virtual C# member, so managed overrides take effect. Instances come from the
 * public constructor, which creates the Java object, or from the protected one, which wraps an
 * existing reference.
 */
using System;
using Android.Runtime;
using Com.Mp4parser.Streaming;
using Java.Interop;
using Java.Lang;
using Java.Nio.Channels;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes
{
    /// <summary>
    /// Binds this type to the named Java class. With DoNotGenerateAcw set, no Java callable wrapper
    /// is emitted for this type itself, so the existing Java class is what gets instantiated and
    /// called.
    /// </summary>
    [global::Android.Runtime.Register("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/VTTCueBox", DoNotGenerateAcw = true)]
    public class VTTCueBox : WriteOnlyBox
    {
        /// <summary>
        /// Getter and setter forward straight to Java getCueIDBox and setCueIDBox. No value is
        /// stored on the managed side, so every read returns whatever the Java object currently
        /// holds.
        /// </summary>
        public virtual unsafe CueIDBox CueIDBox
        {
            // Names the Java method and its JNI signature, where "()L...;" means no arguments and
            // an object result. GetGetCueIDBoxHandler is the connector that supplies the native
            // callback when a managed subclass overrides this getter.
            [Register("getCueIDBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueIDBox;", "GetGetCueIDBoxHandler")]
            get
            {
                // The id is the Java method name, a dot and its signature. _members uses it as the
                // key to find and cache the method ID, so it must match the Java method exactly.
                const string __id = "getCueIDBox.()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueIDBox;";
                try
                {
                    // Passes null arguments because the Java method takes none. The call is
                    // virtual, so a Java subclass override of getCueIDBox is the one that runs.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    // TransferLocalRef hands the returned local reference to the wrapper, which
                    // releases it. A Java null comes back as a zero handle and yields null here,
                    // despite the null-forgiving operator.
                    return global::Java.Lang.Object.GetObject<CueIDBox>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
            // Setter registration: the signature takes one CueIDBox object and returns void. The
            // connector name ties it to the setter callback further down.
            [Register("setCueIDBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueIDBox;)V", "GetSetCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_Handler")]
            set
            {
                const string __id = "setCueIDBox.(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueIDBox;)V";
                try
                {
                    // One argument slot on the stack. It is valid only for the duration of this
                    // call, which is all the JNI invocation needs.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null value is sent as IntPtr.Zero, which Java sees as null. Otherwise the
                    // cast to Java.Lang.Object exposes the JNI handle of the value's peer.
                    __args[0] = new JniArgumentValue((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps value reachable until the Java call has returned. Otherwise the
                    // wrapper could be collected and its handle released while Java is still using
                    // it.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Same forwarding pattern as CueIDBox, bound to Java getCuePayloadBox and
        /// setCuePayloadBox.
        /// </summary>
        public virtual unsafe CuePayloadBox CuePayloadBox
        {
            [Register("getCuePayloadBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CuePayloadBox;", "GetGetCuePayloadBoxHandler")]
            get
            {
                const string __id = "getCuePayloadBox.()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CuePayloadBox;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return global::Java.Lang.Object.GetObject<CuePayloadBox>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
            [Register("setCuePayloadBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CuePayloadBox;)V", "GetSetCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_Handler")]
            set
            {
                const string __id = "setCuePayloadBox.(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CuePayloadBox;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Forwards to Java getCueSettingsBox and setCueSettingsBox. Null is passed through as a
        /// Java null, and a null result becomes a C# null.
        /// </summary>
        public virtual unsafe CueSettingsBox CueSettingsBox
        {
            [Register("getCueSettingsBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSettingsBox;", "GetGetCueSettingsBoxHandler")]
            get
            {
                const string __id = "getCueSettingsBox.()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSettingsBox;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return global::Java.Lang.Object.GetObject<CueSettingsBox>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
            [Register("setCueSettingsBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSettingsBox;)V", "GetSetCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_Handler")]
            set
            {
                const string __id = "setCueSettingsBox.(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSettingsBox;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Forwards to Java getCueSourceIDBox and setCueSourceIDBox, using the same id lookup and
        /// handle rules as the other child-box properties.
        /// </summary>
        public virtual unsafe CueSourceIDBox CueSourceIDBox
        {
            [Register("getCueSourceIDBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSourceIDBox;", "GetGetCueSourceIDBoxHandler")]
            get
            {
                const string __id = "getCueSourceIDBox.()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSourceIDBox;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return global::Java.Lang.Object.GetObject<CueSourceIDBox>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
            [Register("setCueSourceIDBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSourceIDBox;)V", "GetSetCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_Handler")]
            set
            {
                const string __id = "setCueSourceIDBox.(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueSourceIDBox;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Forwards to Java getCueTimeBox and setCueTimeBox. The returned wrapper takes ownership
        /// of the local reference.
        /// </summary>
        public virtual unsafe CueTimeBox CueTimeBox
        {
            [Register("getCueTimeBox", "()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueTimeBox;", "GetGetCueTimeBoxHandler")]
            get
            {
                const string __id = "getCueTimeBox.()Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueTimeBox;";
                try
                {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return global::Java.Lang.Object.GetObject<CueTimeBox>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
                }
                finally
                {
                }
            }
            [Register("setCueTimeBox", "(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueTimeBox;)V", "GetSetCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_Handler")]
            set
            {
                const string __id = "setCueTimeBox.(Lcom/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/CueTimeBox;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Overrides the base class Size with a read-only property. The value is whatever Java
        /// getSize returns, so it reflects the child boxes currently set on the Java object.
        /// </summary>
        public override unsafe long Size
        {
            [Register("getSize", "()J", "GetGetSizeHandler")]
            get
            {
                const string __id = "getSize.()J";
                try
                {
                    // JNI signature "J" is a Java long, which maps directly to a C# long, so no
                    // handle conversion is needed.
                    long __rm = _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                    return __rm;
                }
                finally
                {
                }
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt.sampleboxes']/class[@name='VTTCueBox']/method[@name='getBox' and count(parameter)=1 and parameter[1][@type='java.nio.channels.WritableByteChannel']]"
        [Register("getBox", "(Ljava/nio/channels/WritableByteChannel;)V", "GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler")]
        public override unsafe void GetBox(Java.Nio.Channels.IWritableByteChannel? writableByteChannel)
        {
            // GetBox forwards the channel to Java getBox, and any writing to the channel happens
            // on the Java side. Exceptions thrown there surface through the JNI invoke.
            const string __id = "getBox.(Ljava/nio/channels/WritableByteChannel;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // The channel must be a Java.Lang.Object-derived wrapper for this cast to succeed.
                // A null channel is passed as a Java null.
                __args[0] = new JniArgumentValue((writableByteChannel == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)writableByteChannel).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the channel wrapper alive until Java getBox returns, so its handle stays
                // valid during the write.
                global::System.GC.KeepAlive(writableByteChannel);
            }
        }

        /// <summary>
        /// Caches the delegate so each connector builds its native callback at most once per
        /// process in the normal case.
        /// </summary>
        static Delegate? cb_getCueIDBox;
        /// <summary>
        /// Connector named in the getter's Register attribute. It wraps n_GetCueIDBox with
        /// JNINativeWrapper.CreateDelegate and returns the cached delegate for native method
        /// registration.
        /// </summary>
        static Delegate GetGetCueIDBoxHandler()
        {
            if (cb_getCueIDBox == null)
                cb_getCueIDBox = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetCueIDBox);
            return cb_getCueIDBox;
        }

        /// <summary>
        /// Runs when Java calls getCueIDBox on an object backed by a managed subclass. The peer is
        /// resolved with DoNotTransfer because JNI owns the incoming reference. Reading the virtual
        /// property lets a C# override answer. ToLocalJniHandle returns a new local reference for
        /// Java, or zero for null.
        /// </summary>
        static IntPtr n_GetCueIDBox(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.CueIDBox);
        }

        /// <summary>
        /// Cached delegate for the setter callback, filled on first request by the connector below.
        /// </summary>
        static Delegate? cb_setCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_;
        static Delegate GetSetCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_Handler()
        {
            if (cb_setCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_ == null)
                cb_setCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_);
            return cb_setCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_;
        }

        /// <summary>
        /// Java-to-managed entry for setCueIDBox. It wraps both incoming references without taking
        /// ownership and assigns through the virtual setter, so a C# override receives the value.
        /// </summary>
        static void n_SetCueIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueIDBox_(IntPtr jnienv, IntPtr native__this, IntPtr native_cueIDBox)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // A null Java argument arrives as a zero handle and becomes a null cueIDBox.
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueIDBox? cueIDBox = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueIDBox> (native_cueIDBox, JniHandleOwnership.DoNotTransfer);
            __this.CueIDBox = cueIDBox;
        }

        /// <summary>
        /// Cached delegate for the CuePayloadBox getter callback.
        /// </summary>
        static Delegate? cb_getCuePayloadBox;
        static Delegate GetGetCuePayloadBoxHandler()
        {
            if (cb_getCuePayloadBox == null)
                cb_getCuePayloadBox = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetCuePayloadBox);
            return cb_getCuePayloadBox;
        }

        /// <summary>
        /// Resolves the managed peer, reads CuePayloadBox through the virtual property, and returns
        /// a fresh local reference, or zero for null.
        /// </summary>
        static IntPtr n_GetCuePayloadBox(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.CuePayloadBox);
        }

        static Delegate? cb_setCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_;
        /// <summary>
        /// Connector for the setCuePayloadBox callback. It creates the wrapped delegate on first
        /// use.
        /// </summary>
        static Delegate GetSetCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_Handler()
        {
            if (cb_setCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_ == null)
                cb_setCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_);
            return cb_setCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_;
        }

        /// <summary>
        /// Wraps the Java argument without taking ownership and passes it, possibly null, to the
        /// managed CuePayloadBox setter.
        /// </summary>
        static void n_SetCuePayloadBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CuePayloadBox_(IntPtr jnienv, IntPtr native__this, IntPtr native_cuePayloadBox)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CuePayloadBox? cuePayloadBox = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CuePayloadBox> (native_cuePayloadBox, JniHandleOwnership.DoNotTransfer);
            __this.CuePayloadBox = cuePayloadBox;
        }

        static Delegate? cb_getCueSettingsBox;
        /// <summary>
        /// Connector for the getCueSettingsBox callback.
        /// </summary>
        static Delegate GetGetCueSettingsBoxHandler()
        {
            if (cb_getCueSettingsBox == null)
                cb_getCueSettingsBox = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetCueSettingsBox);
            return cb_getCueSettingsBox;
        }

        /// <summary>
        /// Returns the managed CueSettingsBox value to Java as a new local reference.
        /// </summary>
        static IntPtr n_GetCueSettingsBox(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.CueSettingsBox);
        }

        static Delegate? cb_setCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_;
        /// <summary>
        /// Connector for the setCueSettingsBox callback.
        /// </summary>
        static Delegate GetSetCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_Handler()
        {
            if (cb_setCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_ == null)
                cb_setCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_);
            return cb_setCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_;
        }

        /// <summary>
        /// Applies a Java-side setCueSettingsBox call to the managed property so overrides run.
        /// </summary>
        static void n_SetCueSettingsBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSettingsBox_(IntPtr jnienv, IntPtr native__this, IntPtr native_cueSettingsBox)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueSettingsBox? cueSettingsBox = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueSettingsBox> (native_cueSettingsBox, JniHandleOwnership.DoNotTransfer);
            __this.CueSettingsBox = cueSettingsBox;
        }

        static Delegate? cb_getCueSourceIDBox;
        /// <summary>
        /// Connector for the getCueSourceIDBox callback.
        /// </summary>
        static Delegate GetGetCueSourceIDBoxHandler()
        {
            if (cb_getCueSourceIDBox == null)
                cb_getCueSourceIDBox = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetCueSourceIDBox);
            return cb_getCueSourceIDBox;
        }

        /// <summary>
        /// Returns CueSourceIDBox from the managed peer as a new local reference, or zero for null.
        /// </summary>
        static IntPtr n_GetCueSourceIDBox(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.CueSourceIDBox);
        }

        static Delegate? cb_setCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_;
        /// <summary>
        /// Connector for the setCueSourceIDBox callback.
        /// </summary>
        static Delegate GetSetCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_Handler()
        {
            if (cb_setCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_ == null)
                cb_setCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_);
            return cb_setCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_;
        }

        /// <summary>
        /// Routes a Java setCueSourceIDBox call into the managed virtual setter.
        /// </summary>
        static void n_SetCueSourceIDBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueSourceIDBox_(IntPtr jnienv, IntPtr native__this, IntPtr native_cueSourceIDBox)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueSourceIDBox? cueSourceIDBox = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueSourceIDBox> (native_cueSourceIDBox, JniHandleOwnership.DoNotTransfer);
            __this.CueSourceIDBox = cueSourceIDBox;
        }

        static Delegate? cb_getCueTimeBox;
        /// <summary>
        /// Connector for the getCueTimeBox callback.
        /// </summary>
        static Delegate GetGetCueTimeBoxHandler()
        {
            if (cb_getCueTimeBox == null)
                cb_getCueTimeBox = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetCueTimeBox);
            return cb_getCueTimeBox;
        }

        /// <summary>
        /// Returns the managed CueTimeBox to Java, using the same peer lookup as the other getters.
        /// </summary>
        static IntPtr n_GetCueTimeBox(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle( __this.CueTimeBox);
        }

        static Delegate? cb_setCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_;
        /// <summary>
        /// Connector for the setCueTimeBox callback.
        /// </summary>
        static Delegate GetSetCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_Handler()
        {
            if (cb_setCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_ == null)
                cb_setCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_);
            return cb_setCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_;
        }

        /// <summary>
        /// Routes a Java setCueTimeBox call into the managed setter. The argument is wrapped with
        /// DoNotTransfer.
        /// </summary>
        static void n_SetCueTimeBox_Lcom_googlecode_mp4parser_authoring_tracks_webvtt_sampleboxes_CueTimeBox_(IntPtr jnienv, IntPtr native__this, IntPtr native_cueTimeBox)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueTimeBox? cueTimeBox = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.CueTimeBox> (native_cueTimeBox, JniHandleOwnership.DoNotTransfer);
            __this.CueTimeBox = cueTimeBox;
        }

        static Delegate? cb_getSize;
        /// <summary>
        /// Connector for getSize. The _JniMarshal_PP_J delegate type matches the JNI env pointer,
        /// the this reference and the long result.
        /// </summary>
        static Delegate GetGetSizeHandler()
        {
            if (cb_getSize == null)
                cb_getSize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_J)n_GetSize);
            return cb_getSize;
        }

        /// <summary>
        /// Returns the managed Size to Java as a primitive, so no reference handling is needed.
        /// </summary>
        static long n_GetSize(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Size;
        }

        static Delegate? cb_getBox_Ljava_nio_channels_WritableByteChannel_;
        /// <summary>
        /// Connector for getBox, using the void-returning one-reference-argument delegate shape.
        /// </summary>
        static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler()
        {
            if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
                cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_GetBox_Ljava_nio_channels_WritableByteChannel_);
            return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
        }

        /// <summary>
        /// Routes a Java getBox call to the managed GetBox. The channel is wrapped without taking
        /// ownership, since the Java caller keeps it.
        /// </summary>
        static void n_GetBox_Ljava_nio_channels_WritableByteChannel_(IntPtr jnienv, IntPtr native__this, IntPtr native_writableByteChannel)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.VTTCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Java.Nio.Channels.IWritableByteChannel? writableByteChannel = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_writableByteChannel, JniHandleOwnership.DoNotTransfer);
            __this.GetBox (writableByteChannel);
        }

        /// <summary>
        /// Hides the base class_ref so that code in this assembly gets the JNI class handle of
        /// VTTCueBox rather than the one for WriteOnlyBox.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Holds the method-ID cache and class reference for the Java class name. Every property,
        /// method and constructor above goes through it, so the name must match the Register
        /// attribute on the class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/VTTCueBox", typeof (VTTCueBox));

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Lets the runtime and base class find this type's member table instead of the base
            // class's.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Reports the Java class this wrapper binds, which the binding runtime uses for calls
            // and type checks on this level of the hierarchy.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // Reports VTTCueBox as the managed type for this level, which lets the runtime tell an
            // exact instance apart from a subclass.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap an existing Java reference. The transfer value says whether
        /// the wrapper takes ownership of that reference.
        /// </summary>
        protected VTTCueBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Maps to the Java no-argument constructor. The empty connector means Java cannot call
        /// back into this constructor.
        /// </summary>
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe VTTCueBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If the handle is already set, the instance is being activated around an existing
            // Java object, so creating a second one must be skipped.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Passing GetType() means a managed subclass gets its own Java class instantiated
                // rather than the bound base class.
                var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
                // Takes ownership of the new local reference, turning it into the handle that this
                // wrapper keeps.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                // Runs the Java "()V" constructor on the object created above. The order matters,
                // because the handle must be set first.
                _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
            } finally {
            }
        }


    }
}
