/*
 * Exposes a Java track object to .NET as ITrack and ICloseable; its constructor takes a source
 * track, a target time scale and an array of sync sample numbers. Each managed getter calls the
 * matching Java method through the shared _members table, using the method's JNI name and
 * signature, and wraps the returned local reference so the wrapper takes it over. Calls also run
 * the other way: each static n_ method is a callback that Java reaches when it calls that method
 * on a managed subclass. The callback finds the managed object for the native this and calls the
 * virtual property or method, so a managed override is what Java sees. Callback delegates are
 * built on first lookup and cached in static fields.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks
{
    /// <java-name>com/googlecode/mp4parser/authoring/tracks/ChangeTimeScaleTrack</java-name>
    [global::Android.Runtime.Register("com/googlecode/mp4parser/authoring/tracks/ChangeTimeScaleTrack", DoNotGenerateAcw = true)]
    public class ChangeTimeScaleTrack : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.ITrack, global::Java.IO.ICloseable
    {
        internal static IntPtr class_ref
        {
            // JNI handle of the Java class, read from the same _members table that every call in
            // this class goes through.
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            // Returns the shared member table, so base-class code resolves method IDs against this
            // Java class.
            get => _members;
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
            // managed type this wrapper stands for. Both are read from _members, so they always
            // agree with the class the calls below are made against.
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get => _members.ManagedPeerType;
        }

        /// <summary>
        /// Member table keyed by the Java class name and this managed type. The method IDs come
        /// from the name-plus-signature strings used below, so each string must match the Java
        /// method exactly or the lookup fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/ChangeTimeScaleTrack", typeof (global::Com.Googlecode.Mp4parser.Authoring.Tracks.ChangeTimeScaleTrack));
        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer says whether
        /// this wrapper takes over the given reference or leaves it with the caller.
        /// </summary>
        protected ChangeTimeScaleTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }


        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ChangeTimeScaleTrack']/constructor[@name='ChangeTimeScaleTrack' and count(parameter)=3 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='long'] and parameter[3][@type='long[]']]"
        [Register (".ctor", "(Lcom/googlecode/mp4parser/authoring/Track;J[J)V", "")]
        public unsafe ChangeTimeScaleTrack (global::Com.Googlecode.Mp4parser.Authoring.ITrack? source, long targetTimeScale, long[]? syncSamples)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle that is already set means a Java object is already bound to this wrapper,
            // so the body returns without creating a second instance.
            if (Handle != IntPtr.Zero)
                return;

            // Java long[] built from syncSamples and passed as the third constructor argument; the
            // finally block below handles its cleanup.
            IntPtr native_syncSamples = JNIEnv.NewArray (syncSamples);
            try {
                // The stack-allocated argument slots follow the signature (Track, long, long[]) in
                // order; a different order would pass values to the wrong Java parameters.
                JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                // source must derive from Java.Lang.Object, or the cast throws
                // InvalidCastException; a null source becomes a null Java reference.
                __args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
                __args [1] = new JniArgumentValue (targetTimeScale);
                __args [2] = new JniArgumentValue (native_syncSamples);
                // StartCreateInstance creates the Java object for the runtime type from GetType(),
                // which may be a managed subclass rather than this class. SetHandle then binds
                // that object to this wrapper and takes over the local reference.
                // FinishCreateInstance completes construction with the same signature and
                // arguments, and it needs the handle already set, so this order must be kept.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;J[J)V", GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;J[J)V", this, __args);
            } finally {
                // A null array skips this step. Otherwise CopyArray writes the Java array's
                // contents back into syncSamples, so any change the Java constructor made shows up
                // in the caller's array. The local reference is then deleted so it does not hold a
                // slot in the JNI local reference table.
                if (syncSamples != null) {
                    JNIEnv.CopyArray (native_syncSamples, syncSamples);
                    JNIEnv.DeleteLocalRef (native_syncSamples);
                }

                // Keeps source and syncSamples reachable until the JNI calls that use their
                // handles have returned, so the collector cannot reclaim them mid-call.
                GC.KeepAlive (source);
                GC.KeepAlive (syncSamples);
            }
        }

        /// <summary>
        /// Cached callback delegate for getCompositionTimeEntries; it stays null until Java first
        /// asks for the handler.
        /// </summary>
        static Delegate? cb_getCompositionTimeEntries;
#pragma warning disable 0169
        /// <summary>
        /// Reached by name from the Register attribute on CompositionTimeEntries rather than called
        /// directly. It creates the delegate once and returns the same instance on later lookups.
        /// </summary>
        static Delegate GetGetCompositionTimeEntriesHandler ()
        {
            if (cb_getCompositionTimeEntries == null)
                cb_getCompositionTimeEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCompositionTimeEntries);
            return cb_getCompositionTimeEntries;
        }

        /// <summary>
        /// Java calls this with the JNI environment and its own this reference; DoNotTransfer
        /// leaves that reference owned by Java. The managed list, which may be an override's
        /// result, is turned into a new local java.util.List reference that Java receives as the
        /// return value.
        /// </summary>
        static IntPtr n_GetCompositionTimeEntries (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ChangeTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle (__this.CompositionTimeEntries);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the composition time entries from the Java object as a java.util.List and wraps
        /// them in a JavaList typed to the entry class.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry?>? CompositionTimeEntries {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ChangeTimeScaleTrack']/method[@name='getCompositionTimeEntries' and count(parameter)=0]"
            [Register ("getCompositionTimeEntries", "()Ljava/util/List;", "GetGetCompositionTimeEntriesHandler")]
            get {
                try {
                    // The lookup key is the Java method name, a dot, and its JNI signature.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCompositionTimeEntries.()Ljava/util/List;", this, null);
                    // TransferLocalRef hands the returned local reference to the JavaList wrapper,
                    // so the caller does not delete it.
                    return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getDuration; null until first requested.
        /// </summary>
        static Delegate? cb_getDuration;
#pragma warning disable 0169
        static Delegate GetGetDurationHandler ()
        {
            if (cb_getDuration == null)
                cb_getDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDuration);
            return cb_getDuration;
        }

        /// <summary>
        /// Returns the managed Duration as a plain jlong, so there is no reference to create or
        /// free on the way back to Java.
        /// </summary>
        static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ChangeTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return __this.Duration;
        }
#pragma warning restore 0169

        public virtual unsafe long Duration {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ChangeTimeScaleTrack']/method[@name='getDuration' and count(parameter)=0]"
            [Register ("getDuration", "()J", "GetGetDurationHandler")]
            get {
                try {
                    // A primitive result: InvokeVirtualInt64Method returns the long itself, with
                    // no handle to wrap or release.
                    long __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getDuration.()J", this, null);
                    return __rm;
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getEdits; null until first requested.
        /// </summary>
        static Delegate? cb_getEdits;
#pragma warning disable 0169
        static Delegate GetGetEditsHandler ()
        {
            if (cb_getEdits == null)
                cb_getEdits = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEdits);
            return cb_getEdits;
        }

        static IntPtr n_GetEdits (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ChangeTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Converts the managed Edits list into a new local java.util.List handle for Java, in
            // the same way as the composition entries above.
            return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.Edit>.ToLocalJniHandle (__this.Edits);
        }
#pragma warning restore 0169

        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.Edit?>? Edits {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ChangeTimeScaleTrack']/method[@name='getEdits' and count(parameter)=0]"
            [Register ("getEdits", "()Ljava/util/List;", "GetGetEditsHandler")]
            get {
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEdits.()Ljava/util/List;", this, null);
                    // Wraps the returned java.util.List as a list of Edit and takes over its local
                    // reference.
                    return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.Edit>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getHandler; null until first requested.
        /// </summary>
        static Delegate? cb_getHandler;
#pragma warning disable 0169
        static Delegate GetGetHandlerHandler ()
        {
            if (cb_getHandler == null)
                cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
            return cb_getHandler;
        }

        static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ChangeTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // JNIEnv.NewString makes a new local Java string from the managed value, and that
            // string is the callback's return value.
            return JNIEnv.NewString (__this.Handler);
        }
#pragma warning restore 0169

        public virtual unsafe string? Handler {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ChangeTimeScaleTrack']/method[@name='getHandler' and count(parameter)=0]"
            [Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
            get {
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHandler.()Ljava/lang/String;", this, null);
                    // GetString reads the Java string into a .NET string; with TransferLocalRef it
                    // also deletes the local reference once it has read it.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getName; null until first requested.
        /// </summary>
        static Delegate? cb_getName;
#pragma warning disable 0169
        static Delegate GetGetNameHandler ()
        {
            if (cb_getName == null)
                cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
            return cb_getName;
        }

        static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ChangeTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Turns the managed Name into a new local Java string for the return value, as the
            // handler string above does.
            return JNIEnv.NewString (__this.Name);
        }
#pragma warning restore 0169

        public virtual unsafe string? Name {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ChangeTimeScaleTrack']/method[@name='getName' and count(parameter)=0]"
            [Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get {
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getName.()Ljava/lang/String;", this, null);
                    // Reads the Java name string and releases its local reference in the same
                    // call.
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getSampleDependencies; null until first requested.
        /// </summary>
        static Delegate? cb_getSampleDependencies;
#pragma warning disable 0169
        static Delegate GetGetSampleDependenciesHandler ()
        {
            if (cb_getSampleDependencies == null)
                cb_getSampleDependencies = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDependencies);
            return cb_getSampleDependencies;
        }

        static IntPtr n_GetSampleDependencies (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ChangeTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Converts the managed dependency entries into a new local java.util.List handle for
            // Java.
            return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.ToLocalJniHandle (__this.SampleDependencies);
        }
#pragma warning restore 0169

        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry?>? SampleDependencies {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ChangeTimeScaleTrack']/method[@name='getSampleDependencies' and count(parameter)=0]"
            [Register ("getSampleDependencies", "()Ljava/util/List;", "GetGetSampleDependenciesHandler")]
            get {
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDependencies.()Ljava/util/List;", this, null);
                    // Wraps the returned list as SampleDependencyTypeBox entries and takes over
                    // the local reference.
                    return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getSampleDescriptionBox; null until first requested.
        /// </summary>
        static Delegate? cb_getSampleDescriptionBox;
#pragma warning disable 0169
        static Delegate GetGetSampleDescriptionBoxHandler ()
        {
            if (cb_getSampleDescriptionBox == null)
                cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDescriptionBox);
            return cb_getSampleDescriptionBox;
        }

        static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ChangeTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // JNIEnv.ToLocalJniHandle gives Java a new local reference to the box object's Java
            // peer.
            return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
        }
#pragma warning restore 0169

        public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox? SampleDescriptionBox {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ChangeTimeScaleTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
            [Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
            get {
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", this, null);
                    // GetObject returns a managed wrapper of the box type for the returned
                    // reference and takes over the local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getSampleGroups; null until first requested.
        /// </summary>
        static Delegate? cb_getSampleGroups;
#pragma warning disable 0169
        static Delegate GetGetSampleGroupsHandler ()
        {
            if (cb_getSampleGroups == null)
                cb_getSampleGroups = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleGroups);
            return cb_getSampleGroups;
        }

        static IntPtr n_GetSampleGroups (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ChangeTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Map keys are GroupEntry objects and values are long arrays; JavaDictionary turns the
            // managed dictionary into a local java.util.Map handle.
            return global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.ToLocalJniHandle (__this.SampleGroups);
        }
#pragma warning restore 0169

        public virtual unsafe global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>? SampleGroups {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ChangeTimeScaleTrack']/method[@name='getSampleGroups' and count(parameter)=0]"
            [Register ("getSampleGroups", "()Ljava/util/Map;", "GetGetSampleGroupsHandler")]
            get {
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleGroups.()Ljava/util/Map;", this, null);
                    // Wraps the returned java.util.Map as a dictionary from GroupEntry to long[]
                    // and takes over its local reference.
                    return global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getSamples; null until first requested.
        /// </summary>
        static Delegate? cb_getSamples;
#pragma warning disable 0169
        static Delegate GetGetSamplesHandler ()
        {
            if (cb_getSamples == null)
                cb_getSamples = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSamples);
            return cb_getSamples;
        }

        static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ChangeTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Converts the managed sample list into a new local java.util.List handle whose items
            // are ISample peers.
            return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
        }
#pragma warning restore 0169

        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample?>? Samples {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ChangeTimeScaleTrack']/method[@name='getSamples' and count(parameter)=0]"
            [Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
            get {
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSamples.()Ljava/util/List;", this, null);
                    // Wraps the returned list as ISample items and takes over the local reference.
                    return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getSubsampleInformationBox; null until first requested.
        /// </summary>
        static Delegate? cb_getSubsampleInformationBox;
#pragma warning disable 0169
        static Delegate GetGetSubsampleInformationBoxHandler ()
        {
            if (cb_getSubsampleInformationBox == null)
                cb_getSubsampleInformationBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubsampleInformationBox);
            return cb_getSubsampleInformationBox;
        }

        static IntPtr n_GetSubsampleInformationBox (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ChangeTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Gives Java a new local reference to the managed box's peer.
            return JNIEnv.ToLocalJniHandle (__this.SubsampleInformationBox);
        }
#pragma warning restore 0169

        public virtual unsafe global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox? SubsampleInformationBox {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ChangeTimeScaleTrack']/method[@name='getSubsampleInformationBox' and count(parameter)=0]"
            [Register ("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "GetGetSubsampleInformationBoxHandler")]
            get {
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSubsampleInformationBox.()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", this, null);
                    // Returns a managed wrapper of the subsample information box type for the
                    // returned reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for getTrackMetaData; null until first requested.
        /// </summary>
        static Delegate? cb_getTrackMetaData;
#pragma warning disable 0169
        static Delegate GetGetTrackMetaDataHandler ()
        {
            if (cb_getTrackMetaData == null)
                cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackMetaData);
            return cb_getTrackMetaData;
        }

        static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ChangeTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Gives Java a new local reference to the managed metadata object's peer.
            return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
        }
#pragma warning restore 0169

        public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData? TrackMetaData {
            // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ChangeTimeScaleTrack']/method[@name='getTrackMetaData' and count(parameter)=0]"
            [Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
            get {
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", this, null);
                    // Returns a TrackMetaData wrapper for the returned reference and takes over
                    // the local reference.
                    return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Cached callback delegate for close; null until first requested.
        /// </summary>
        static Delegate? cb_close;
#pragma warning disable 0169
        static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
            return cb_close;
        }

        static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ChangeTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Lets a Java call to close() reach a managed override of Close.
            __this.Close ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ChangeTimeScaleTrack']/method[@name='close' and count(parameter)=0]"
        [Register ("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close ()
        {
            try {
                // Runs the Java close() of the wrapped object; this call does not release the
                // wrapper's own handle.
                _members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
            } finally {
            }
        }

        /// <summary>
        /// Cached callback delegate for getSampleDurations; null until first requested.
        /// </summary>
        static Delegate? cb_getSampleDurations;
#pragma warning disable 0169
        static Delegate GetGetSampleDurationsHandler ()
        {
            if (cb_getSampleDurations == null)
                cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDurations);
            return cb_getSampleDurations;
        }

        static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ChangeTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // NewArray makes a new Java long[] from the managed result, and Java receives it as
            // the return value.
            return JNIEnv.NewArray (__this.GetSampleDurations ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ChangeTimeScaleTrack']/method[@name='getSampleDurations' and count(parameter)=0]"
        [Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
        public virtual unsafe long[]? GetSampleDurations ()
        {
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDurations.()[J", this, null);
                // GetArray reads the returned Java long[] into a managed long[] and deletes the
                // local reference; the cast is needed because GetArray returns an untyped Array.
                return (long[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
            } finally {
            }
        }

        /// <summary>
        /// Cached callback delegate for getSyncSamples; null until first requested.
        /// </summary>
        static Delegate? cb_getSyncSamples;
#pragma warning disable 0169
        static Delegate GetGetSyncSamplesHandler ()
        {
            if (cb_getSyncSamples == null)
                cb_getSyncSamples = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSyncSamples);
            return cb_getSyncSamples;
        }

        static IntPtr n_GetSyncSamples (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ChangeTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Builds a new Java long[] from the managed sync sample numbers for Java to receive.
            return JNIEnv.NewArray (__this.GetSyncSamples ());
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ChangeTimeScaleTrack']/method[@name='getSyncSamples' and count(parameter)=0]"
        [Register ("getSyncSamples", "()[J", "GetGetSyncSamplesHandler")]
        public virtual unsafe long[]? GetSyncSamples ()
        {
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSyncSamples.()[J", this, null);
                // Reads the Java sync sample array into a managed long[] and releases the local
                // reference, in the same way as GetSampleDurations.
                return (long[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
            } finally {
            }
        }
    }
}
