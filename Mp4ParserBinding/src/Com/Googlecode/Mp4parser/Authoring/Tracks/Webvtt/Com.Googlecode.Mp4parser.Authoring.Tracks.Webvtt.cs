/*
 * Exposes the Java class WebVttTrack to C# by forwarding each member across JNI. The constructor
 * builds the Java track from a .NET stream, a name and a Locale. Each managed getter looks up its
 * Java method by name and signature in the static _members table and converts the returned
 * reference to a .NET value. Each Get…Handler and n_… pair lets Java reach a managed subclass's
 * override. The constructor must attach a Java object before any member is used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt
{
    /// <java-name>
    /// com/googlecode/mp4parser/authoring/tracks/webvtt/WebVttTrack
    /// </java-name>
    [global::Android.Runtime.Register("com/googlecode/mp4parser/authoring/tracks/webvtt/WebVttTrack", DoNotGenerateAcw = true)]
    public partial class WebVttTrack : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack
    {
        /// <summary>
        /// JNI class reference for WebVttTrack, taken from its member table. It hides the base
        /// class's class_ref.
        /// </summary>
        internal static new nint class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }



        /// <summary>
        /// Makes the base class machinery resolve methods against WebVttTrack's Java class.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }


        /// <summary>
        /// Java class handle used to recognise instances of managed subclasses when dispatching.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Managed type paired with ThresholdClass for that same check.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an already existing Java WebVttTrack. transfer decides who owns the reference.
        /// </summary>
        protected WebVttTrack(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt']/class[@name='WebVttTrack']/constructor[@name='WebVttTrack' and count(parameter)=3 and parameter[1][@type='java.io.InputStream'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.util.Locale']]"
        [global::Android.Runtime.Register(".ctor", "(Ljava/io/InputStream;Ljava/lang/String;Ljava/util/Locale;)V", "")]
        public unsafe WebVttTrack(global::System.IO.Stream? @is, string? trackName, global::Java.Util.Locale? locale) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If the runtime has already attached a Java object, nothing more is created.
            if (Handle != IntPtr.Zero)
                return;

            // Wraps the .NET stream as a Java InputStream and takes a local reference, which the
            // finally block must delete.
            var native_is = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle(@is);
            // Copies the name into a new Java string whose local reference this constructor owns.
            var native_trackName = JNIEnv.NewString(trackName);
            // The finally block deletes both local references and keeps the arguments alive even
            // if construction throws.
            try
            {
                // The signature orders the parameters as InputStream, String and Locale, returning
                // void.
                const string __id = "(Ljava/io/InputStream;Ljava/lang/String;Ljava/util/Locale;)V";

                var __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue(native_is);
                __args[1] = new JniArgumentValue(native_trackName);
                // The Locale is already a Java object, so its existing handle is passed without
                // making a new reference. That is why the finally block deletes only two
                // references. A null locale passes a null argument.
                __args[2] = new JniArgumentValue(locale == null ? IntPtr.Zero : ((global::Java.Lang.Object)locale).Handle);
                // Two-step creation attaches the handle before a subclass's Java constructor runs,
                // so callbacks made during construction find this object.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_is);
                JNIEnv.DeleteLocalRef(native_trackName);
                // Keeps the stream and locale wrappers reachable until the Java constructor has
                // returned, so neither can be collected while Java may still be using its handle.
                GC.KeepAlive(@is);
                GC.KeepAlive(locale);
            }
        }

        /// <summary>
        /// Cached delegate for the getHandler callback, built on first request.
        /// </summary>
        static Delegate cb_getHandler;
#pragma warning disable 0169
        static Delegate GetGetHandlerHandler()
        {
            if (cb_getHandler == null)
                cb_getHandler = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetHandler);
            return cb_getHandler;
        }

        /// <summary>
        /// Java's getHandler on a managed subclass lands here. The result goes back as a new local
        /// Java string.
        /// </summary>
        static IntPtr n_GetHandler(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.Handler);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java getHandler and copies the string. A null result gives null.
        /// </summary>
        public override unsafe string? Handler
        {
            [global::Android.Runtime.Register("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
            get
            {
                const string __id = "getHandler.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the getSampleDescriptionBox callback.
        /// </summary>
        static Delegate cb_getSampleDescriptionBox;
#pragma warning disable 0169
        static Delegate GetGetSampleDescriptionBoxHandler()
        {
            if (cb_getSampleDescriptionBox == null)
                cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSampleDescriptionBox);
            return cb_getSampleDescriptionBox;
        }

        /// <summary>
        /// Returns a local reference to the box's Java object, or zero for null.
        /// </summary>
        static IntPtr n_GetSampleDescriptionBox(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.SampleDescriptionBox);
        }
#pragma warning restore 0169

        /// <summary>
        /// Wraps the Java box, reusing an already registered wrapper when one exists.
        /// </summary>
        public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox? SampleDescriptionBox
        {
            [global::Android.Runtime.Register("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
            get
            {
                const string __id = "getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the getSamples callback.
        /// </summary>
        static Delegate cb_getSamples;
#pragma warning disable 0169
        static Delegate GetGetSamplesHandler()
        {
            if (cb_getSamples == null)
                cb_getSamples = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSamples);
            return cb_getSamples;
        }

        /// <summary>
        /// Converts the override's managed list into a Java list reference.
        /// </summary>
        static IntPtr n_GetSamples(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle(__this.Samples);
        }
#pragma warning restore 0169

        /// <summary>
        /// Returns a JavaList over the Java list, so element access goes across JNI.
        /// </summary>
        public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample>? Samples
        {
            [global::Android.Runtime.Register("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
            get
            {
                const string __id = "getSamples.()Ljava/util/List;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the getTrackMetaData callback.
        /// </summary>
        static Delegate cb_getTrackMetaData;
#pragma warning disable 0169
        static Delegate GetGetTrackMetaDataHandler()
        {
            if (cb_getTrackMetaData == null)
                cb_getTrackMetaData = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetTrackMetaData);
            return cb_getTrackMetaData;
        }

        /// <summary>
        /// Returns a local reference to the metadata's Java object, or zero for null.
        /// </summary>
        static IntPtr n_GetTrackMetaData(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.TrackMetaData);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads Java getTrackMetaData and wraps the result.
        /// </summary>
        public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData? TrackMetaData
        {
            [global::Android.Runtime.Register("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
            get
            {
                const string __id = "getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the close callback.
        /// </summary>
        static Delegate cb_close;
#pragma warning disable 0169
        static Delegate GetCloseHandler()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr>)n_Close);
            return cb_close;
        }

        /// <summary>
        /// Runs the managed Close when Java calls close on a subclass instance.
        /// </summary>
        static void n_Close(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Close();
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to Java close. There is no result to convert.
        /// </summary>
        [global::Android.Runtime.Register("close", "()V", "GetCloseHandler")]
        public override unsafe void Close()
        {
            const string __id = "close.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Cached delegate for the getSampleDurations callback.
        /// </summary>
        static Delegate cb_getSampleDurations;
#pragma warning disable 0169
        static Delegate GetGetSampleDurationsHandler()
        {
            if (cb_getSampleDurations == null)
                cb_getSampleDurations = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSampleDurations);
            return cb_getSampleDurations;
        }

        /// <summary>
        /// Copies the managed durations into a new Java long array.
        /// </summary>
        static IntPtr n_GetSampleDurations(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.WebVttTrack>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewArray(__this.GetSampleDurations());
        }
#pragma warning restore 0169

        /// <summary>
        /// Copies the Java long[] into a new .NET array and frees the local reference, so the two
        /// arrays are independent.
        /// </summary>
        [global::Android.Runtime.Register("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
        public override unsafe long[]? GetSampleDurations()
        {
            const string __id = "getSampleDurations.()[J";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            return (long[]?)JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(long));
        }

        /// <summary>
        /// Member table for WebVttTrack, built once at type initialization and shared by every
        /// member above.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/googlecode/mp4parser/authoring/tracks/webvtt/WebVttTrack", typeof(WebVttTrack));
    }
}
