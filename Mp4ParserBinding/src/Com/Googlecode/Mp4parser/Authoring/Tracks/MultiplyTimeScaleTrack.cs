/*
 * Exposes a Java track object to .NET. Constructing one creates a Java instance from a source
 * track and an integer time-scale factor. Every property or method then forwards to the Java
 * method with the same JNI signature through the shared _members table. Results come back as JNI
 * local references, which the wrappers take over and turn into managed lists, dictionaries,
 * strings, arrays or peer objects. In the other direction, each Get...Handler builds and caches a
 * delegate to a static n_ callback. Java reaches that callback when a managed subclass overrides a
 * member, and the callback reads the managed member and hands Java a new reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks
{
    /// <summary>
    /// Binds this type to the named Java class; DoNotGenerateAcw means no Java-side wrapper class
    /// is emitted for this type itself, because the Java class already exists.
    /// </summary>
    [Register ("com/googlecode/mp4parser/authoring/tracks/MultiplyTimeScaleTrack", DoNotGenerateAcw = true)]
    public class MultiplyTimeScaleTrack : global::Java.Lang.Object, ITrack, global::Java.IO.ICloseable
    {
        /// <summary>
        /// Per-class JNI lookup table shared by every call in this type: it resolves the Java class
        /// and caches method and constructor IDs keyed by the name.signature strings used below.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/MultiplyTimeScaleTrack", typeof (MultiplyTimeScaleTrack));

        /// <summary>
        /// Cached callback delegates, one per overridable Java member; each starts null and is
        /// filled on first request by its Get...Handler, so later registrations reuse the same
        /// delegate.
        /// </summary>
        static Delegate cb_getCompositionTimeEntries;
        static Delegate cb_getDuration;
        static Delegate cb_getEdits;
        static Delegate cb_getHandler;
        static Delegate cb_getName;
        static Delegate cb_getSampleDependencies;
        static Delegate cb_getSampleDescriptionBox;
        static Delegate cb_getSampleGroups;
        static Delegate cb_getSamples;
        static Delegate cb_getSubsampleInformationBox;
        static Delegate cb_getTrackMetaData;
        static Delegate cb_close;
        static Delegate cb_getSampleDurations;
        static Delegate cb_getSyncSamples;

        /// <summary>
        /// Raw JNI handle of the bound Java class, read from the shared lookup table rather than
        /// cached separately.
        /// </summary>
        internal static IntPtr class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Returning this class's own table matters for dispatch: the InvokeVirtual... calls
        /// compare the instance's runtime type with the table's managed type, and for a managed
        /// subclass they call the Java method non-virtually, so a base call does not loop back
        /// through the n_ callback into the override.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Taken from the same lookup table as JniPeerMembers, so the Java class used for dispatch
        /// and the table agree.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The managed type this binding stands for, also read from the shared table, so type
        /// comparisons match the table's own.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an already existing Java instance; transfer says whether the wrapper takes over
        /// the given reference or leaves it with the caller. The runtime uses this when Java hands
        /// back an object of this class.
        /// </summary>
        protected MultiplyTimeScaleTrack (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// The base call gets a zero handle so the Java instance can be built in the body below
        /// instead of being wrapped.
        /// </summary>
        [Register(".ctor", "(Lcom/googlecode/mp4parser/authoring/Track;I)V", "")]
        public unsafe MultiplyTimeScaleTrack(Com.Googlecode.Mp4parser.Authoring.ITrack source, int timeScaleFactor)
            : base(default(System.IntPtr), JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the Java instance already exists, for example when Java
            // constructs a managed subclass and activates its peer; creating another here would
            // give one wrapper two Java objects.
            if (Handle != System.IntPtr.Zero)
                return;

            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                // A null source reaches Java as a null reference; a non-null source must be a
                // Java.Lang.Object, since the cast otherwise throws InvalidCastException.
                __args [0] = new JniArgumentValue (((global::Java.Lang.Object) source) == null ? System.IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
                __args [1] = new JniArgumentValue (timeScaleFactor);
                // For this exact type, StartCreateInstance both allocates and constructs the Java
                // object. For a managed subclass it only allocates an object of the subclass's
                // Java class, and FinishCreateInstance then runs this constructor on it. That is
                // why the handle is set between the two calls.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;I)V", this.GetType (), __args);
                // TransferLocalRef lets the wrapper take its own reference and release the local
                // one returned by creation.
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;I)V", this, __args);
            } finally {
                // Keeps source reachable until the JNI calls finish, because only its raw handle
                // was copied into the argument buffer and the collector could otherwise finalize
                // it mid-call.
                global::System.GC.KeepAlive (source);
            }
        }

        /// <summary>
        /// Found by name through the Register attribute below when a managed subclass overrides the
        /// Java getter. It wraps n_GetCompositionTimeEntries for the JNI boundary once and returns
        /// the cached delegate afterwards; every handler below follows this pattern.
        /// </summary>
        static Delegate GetGetCompositionTimeEntriesHandler ()
        {
            if (cb_getCompositionTimeEntries == null)
                cb_getCompositionTimeEntries = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetCompositionTimeEntries));
            return cb_getCompositionTimeEntries;
        }

        /// <summary>
        /// Called from Java. native__this is borrowed from the caller, hence DoNotTransfer. The
        /// managed property, possibly overridden, is converted to a new local reference that Java
        /// then owns.
        /// </summary>
        static IntPtr n_GetCompositionTimeEntries (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle (__this.CompositionTimeEntries);
        }

        /// <summary>
        /// Calls the Java getter, virtually or non-virtually as the lookup table decides, and wraps
        /// the returned java.util.List for managed use; the wrapper owns the local reference.
        /// </summary>
        public virtual unsafe IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries {
            [Register ("getCompositionTimeEntries", "()Ljava/util/List;", "GetGetCompositionTimeEntriesHandler")]
            get {
                const string __id = "getCompositionTimeEntries.()Ljava/util/List;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Uses the long-returning marshal shape, because getDuration returns a Java long (J)
        /// rather than an object reference.
        /// </summary>
        static Delegate GetGetDurationHandler ()
        {
            if (cb_getDuration == null)
                cb_getDuration = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_J (n_GetDuration));
            return cb_getDuration;
        }

        /// <summary>
        /// A primitive result goes back to Java as is, with no reference to create.
        /// </summary>
        static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Duration;
        }

        /// <summary>
        /// The Java long is returned unchanged; a primitive needs no conversion or reference
        /// handling.
        /// </summary>
        public virtual unsafe long Duration {
            [Register ("getDuration", "()J", "GetGetDurationHandler")]
            get {
                const string __id = "getDuration.()J";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                    return __rm;
                } finally {
                }
            }
        }

        static Delegate GetGetEditsHandler ()
        {
            if (cb_getEdits == null)
                cb_getEdits = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetEdits));
            return cb_getEdits;
        }

        /// <summary>
        /// Converts the managed edit list into a new local Java list reference for the caller.
        /// </summary>
        static IntPtr n_GetEdits (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JavaList<Edit>.ToLocalJniHandle (__this.Edits);
        }

        /// <summary>
        /// Wraps the Java list of edits and takes over its local reference.
        /// </summary>
        public virtual unsafe IList<Edit> Edits {
            [Register ("getEdits", "()Ljava/util/List;", "GetGetEditsHandler")]
            get {
                const string __id = "getEdits.()Ljava/util/List;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JavaList<Edit>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate GetGetHandlerHandler ()
        {
            if (cb_getHandler == null)
                cb_getHandler = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetHandler));
            return cb_getHandler;
        }

        static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Builds a new Java string from the managed value and returns it as a local reference.
            return JNIEnv.NewString (__this.Handler);
        }

        /// <summary>
        /// Converts the returned Java string to a managed string and releases the local reference
        /// as part of the conversion.
        /// </summary>
        public virtual unsafe string Handler {
            [Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
            get {
                const string __id = "getHandler.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate GetGetNameHandler ()
        {
            if (cb_getName == null)
                cb_getName = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetName));
            return cb_getName;
        }

        static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same string handling as n_GetHandler, applied to Name.
            return JNIEnv.NewString (__this.Name);
        }

        /// <summary>
        /// Same string conversion as Handler, for getName.
        /// </summary>
        public virtual unsafe string Name {
            [Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
            get {
                const string __id = "getName.()Ljava/lang/String;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate GetGetSampleDependenciesHandler ()
        {
            if (cb_getSampleDependencies == null)
                cb_getSampleDependencies = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetSampleDependencies));
            return cb_getSampleDependencies;
        }

        static IntPtr n_GetSampleDependencies (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed dependency entries into a new local Java list reference.
            return JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.ToLocalJniHandle (__this.SampleDependencies);
        }

        /// <summary>
        /// Wraps the Java list of dependency entries and takes over its local reference.
        /// </summary>
        public virtual unsafe IList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies {
            [Register ("getSampleDependencies", "()Ljava/util/List;", "GetGetSampleDependenciesHandler")]
            get {
                const string __id = "getSampleDependencies.()Ljava/util/List;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate GetGetSampleDescriptionBoxHandler ()
        {
            if (cb_getSampleDescriptionBox == null)
                cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetSampleDescriptionBox));
            return cb_getSampleDescriptionBox;
        }

        static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Returns a new local reference to the peer's Java object, not the managed wrapper
            // itself.
            return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
        }

        /// <summary>
        /// GetObject returns the managed wrapper already registered for the Java object, or creates
        /// one of the bound type, and takes over the local reference.
        /// </summary>
        public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
            [Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
            get {
                const string __id = "getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate GetGetSampleGroupsHandler ()
        {
            if (cb_getSampleGroups == null)
                cb_getSampleGroups = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetSampleGroups));
            return cb_getSampleGroups;
        }

        static IntPtr n_GetSampleGroups (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Turns the managed dictionary into a Java map keyed by group entries, with long
            // arrays as values.
            return JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.ToLocalJniHandle (__this.SampleGroups);
        }

        /// <summary>
        /// Wraps the returned java.util.Map; keys map to GroupEntry peers and values to long[].
        /// </summary>
        public virtual unsafe IDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]> SampleGroups {
            [Register ("getSampleGroups", "()Ljava/util/Map;", "GetGetSampleGroupsHandler")]
            get {
                const string __id = "getSampleGroups.()Ljava/util/Map;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate GetGetSamplesHandler ()
        {
            if (cb_getSamples == null)
                cb_getSamples = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetSamples));
            return cb_getSamples;
        }

        static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed sample list into a new local Java list reference.
            return JavaList<ISample>.ToLocalJniHandle (__this.Samples);
        }

        /// <summary>
        /// Wraps the Java sample list; its elements are exposed through the ISample interface
        /// binding.
        /// </summary>
        public virtual unsafe IList<ISample> Samples {
            [Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
            get {
                const string __id = "getSamples.()Ljava/util/List;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return JavaList<ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate GetGetSubsampleInformationBoxHandler ()
        {
            if (cb_getSubsampleInformationBox == null)
                cb_getSubsampleInformationBox = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetSubsampleInformationBox));
            return cb_getSubsampleInformationBox;
        }

        static IntPtr n_GetSubsampleInformationBox (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Passes Java a new local reference to the box's Java object.
            return JNIEnv.ToLocalJniHandle (__this.SubsampleInformationBox);
        }

        /// <summary>
        /// Returns the managed peer of the returned box and takes over its local reference.
        /// </summary>
        public virtual unsafe global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox SubsampleInformationBox {
            [Register ("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "GetGetSubsampleInformationBoxHandler")]
            get {
                const string __id = "getSubsampleInformationBox.()Lcom/coremedia/iso/boxes/SubSampleInformationBox;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        static Delegate GetGetTrackMetaDataHandler ()
        {
            if (cb_getTrackMetaData == null)
                cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetTrackMetaData));
            return cb_getTrackMetaData;
        }

        static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Passes Java a new local reference to the metadata's Java object.
            return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
        }

        /// <summary>
        /// Returns the managed peer of the metadata object and takes over its local reference.
        /// </summary>
        public virtual unsafe TrackMetaData TrackMetaData {
            [Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
            get {
                const string __id = "getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;";
                try {
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                    return global::Java.Lang.Object.GetObject<TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Uses the void shape, because close returns nothing.
        /// </summary>
        static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_V (n_Close));
            return cb_close;
        }

        /// <summary>
        /// Forwards Java's close call to the managed Close, which a subclass may override.
        /// </summary>
        static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Close ();
        }

        /// <summary>
        /// Implements ICloseable by running the Java close method through the lookup table.
        /// </summary>
        [Register ("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close ()
        {
            const string __id = "close.()V";
            try {
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
            } finally {
            }
        }

        static Delegate GetGetSampleDurationsHandler ()
        {
            if (cb_getSampleDurations == null)
                cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetSampleDurations));
            return cb_getSampleDurations;
        }

        static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the managed long[] into a new Java long array and returns its local
            // reference.
            return JNIEnv.NewArray (__this.GetSampleDurations ());
        }

        /// <summary>
        /// Reads the Java long[] result; GetArray is told the element type long so it builds a
        /// managed long[], which the cast relies on.
        /// </summary>
        [Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
        public virtual unsafe long[] GetSampleDurations ()
        {
            const string __id = "getSampleDurations.()[J";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
            } finally {
            }
        }

        static Delegate GetGetSyncSamplesHandler ()
        {
            if (cb_getSyncSamples == null)
                cb_getSyncSamples = JNINativeWrapper.CreateDelegate ((Delegate) new _JniMarshal_PP_L (n_GetSyncSamples));
            return cb_getSyncSamples;
        }

        static IntPtr n_GetSyncSamples (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Same array handling as n_GetSampleDurations, applied to the sync sample numbers.
            return JNIEnv.NewArray (__this.GetSyncSamples ());
        }

        /// <summary>
        /// Same long-array conversion as GetSampleDurations, for getSyncSamples.
        /// </summary>
        [Register ("getSyncSamples", "()[J", "GetGetSyncSamplesHandler")]
        public virtual unsafe long[] GetSyncSamples ()
        {
            const string __id = "getSyncSamples.()[J";
            try {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
                return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
            } finally {
            }
        }
    }
}
