/*
 * Exposes the Java classes TextTrackImpl and its nested Line to C# by sending each member across
 * JNI. Calls run in two directions. A managed getter looks up a Java method by name and signature
 * in the class's static _members table, invokes it, and converts the returned reference into a
 * .NET value. Going the other way, a Get…Handler method and its n_… partner let Java call a
 * managed override: n_… finds the managed instance, reads the property and converts the result
 * back to a JNI reference. Each cb_ field caches one such delegate. A constructor must attach a
 * Java object before any member can be used.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks
{
    /// <java-name>
    /// com/googlecode/mp4parser/authoring/tracks/TextTrackImpl
    /// </java-name>
    [global::Android.Runtime.Register("com/googlecode/mp4parser/authoring/tracks/TextTrackImpl", DoNotGenerateAcw = true)]
    public partial class TextTrackImpl : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack
    {
        /// <summary>
        /// JNI class reference for the Java class, read from the shared member table. The `new`
        /// modifier hides the base class's class_ref, so code here refers to this Java class and
        /// not the parent's.
        /// </summary>
        internal static new nint class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }



        /// <summary>
        /// Hands the base class machinery this class's member table, so methods are resolved
        /// against TextTrackImpl's Java class rather than AbstractTrack's.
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
        /// Java class handle that Java.Lang.Object compares against when it decides how to dispatch
        /// calls on instances of managed subclasses.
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
        /// Managed type paired with ThresholdClass. An instance whose runtime type differs from
        /// this type is a managed subclass.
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
        /// Wraps a Java object that already exists, such as one that GetObject builds a wrapper
        /// for. transfer says whether this wrapper takes over the given reference or leaves it with
        /// the caller.
        /// </summary>
        protected TextTrackImpl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java TextTrackImpl through its no-argument constructor. The base call
        /// starts with no handle, so this body decides how the Java side comes into being.
        /// </summary>
        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe TextTrackImpl() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A Java object is already attached, for example when Java created the object and the
            // runtime built this peer for it. Creating a second one would leave one of them
            // orphaned, so the constructor stops here.
            if (Handle != IntPtr.Zero)
                return;

            // For constructors the lookup key is only the JNI signature: no arguments, returning
            // void.
            const string __id = "()V";

            // Creation is split so that the handle can be attached between the two steps. For a
            // managed subclass, the Java constructor runs in the finishing step, after this object
            // is registered, so calls back into overrides during construction reach it.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), null);
            // TransferLocalRef makes this wrapper own the Java object and frees the temporary
            // local reference, so the handle stays valid after this JNI frame ends.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        /// <summary>
        /// Cached callback delegate. It stays null until the runtime first asks for it and is then
        /// reused.
        /// </summary>
        static Delegate cb_getHandler;
#pragma warning disable 0169
        /// <summary>
        /// Named as the third argument of Handler's Register attribute. The runtime calls it when a
        /// managed subclass overrides Handler, to bind Java's getHandler to n_GetHandler as a
        /// native method.
        /// </summary>
        static Delegate GetGetHandlerHandler()
        {
            if (cb_getHandler == null)
                cb_getHandler = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetHandler);
            return cb_getHandler;
        }

        /// <summary>
        /// Entered when Java calls getHandler on an object whose managed type overrides Handler.
        /// DoNotTransfer is used because native__this belongs to the Java caller. The result goes
        /// back as a new local Java string.
        /// </summary>
        static IntPtr n_GetHandler(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewString(__this.Handler);
        }
#pragma warning restore 0169

        /// <summary>
        /// Calls Java getHandler. The call is virtual, so a Java override is the one that answers.
        /// </summary>
        public override unsafe string? Handler
        {
            [global::Android.Runtime.Register("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
            get
            {
                // The key joins the Java method name and its JNI signature with a dot, to match
                // the entry in the member table.
                const string __id = "getHandler.()Ljava/lang/String;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // GetString copies the returned Java string into a .NET string, and
                // TransferLocalRef deletes the local reference afterwards. A null Java result
                // gives null.
                return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the getSampleDescriptionBox callback, created on first request.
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
        /// ToLocalJniHandle hands Java a new local reference to the box's underlying Java object,
        /// or zero when the property is null.
        /// </summary>
        static IntPtr n_GetSampleDescriptionBox(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.SampleDescriptionBox);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the sample description box from Java and returns it as a managed wrapper.
        /// </summary>
        public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox? SampleDescriptionBox
        {
            [global::Android.Runtime.Register("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
            get
            {
                const string __id = "getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                // GetObject reuses the wrapper already registered for that Java object or creates
                // one. It takes over the local reference.
                return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the getSamples callback, created on first request.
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
        /// Turns the managed list returned by the override into a Java java.util.List reference for
        /// the caller.
        /// </summary>
        static IntPtr n_GetSamples(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle(__this.Samples);
        }
#pragma warning restore 0169

        /// <summary>
        /// The result is a JavaList that wraps the Java list. Reads and writes on it go across JNI
        /// to that list instead of to a managed copy. A null Java result gives null.
        /// </summary>
        public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample>? Samples
        {
            [global::Android.Runtime.Register("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
            get
            {
                // Lookup key for getSamples: no arguments, returning java.util.List.
                const string __id = "getSamples.()Ljava/util/List;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the getSubs callback, created on first request.
        /// </summary>
        static Delegate cb_getSubs;
#pragma warning disable 0169
        static Delegate GetGetSubsHandler()
        {
            if (cb_getSubs == null)
                cb_getSubs = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetSubs);
            return cb_getSubs;
        }

        /// <summary>
        /// Converts the managed Line list from the override into a Java list reference.
        /// </summary>
        static IntPtr n_GetSubs(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JavaList<global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl.Line>.ToLocalJniHandle(__this.Subs);
        }
#pragma warning restore 0169

        /// <summary>
        /// Declared virtual rather than override, because getSubs belongs to TextTrackImpl and is
        /// not inherited from AbstractTrack. Each element is a Line wrapper over a Java Line
        /// object.
        /// </summary>
        public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl.Line>? Subs
        {
            [global::Android.Runtime.Register("getSubs", "()Ljava/util/List;", "GetGetSubsHandler")]
            get
            {
                const string __id = "getSubs.()Ljava/util/List;";
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return JavaList<global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl.Line>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Cached delegate for the getTrackMetaData callback, created on first request.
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
        /// Returns a local reference to the metadata's Java object, or zero when the property is
        /// null.
        /// </summary>
        static IntPtr n_GetTrackMetaData(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.TrackMetaData);
        }
#pragma warning restore 0169

        /// <summary>
        /// Reads the track metadata from Java and wraps it as a managed TrackMetaData.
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
        /// Cached delegate for the close callback, created on first request.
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
        /// Java's close on a managed subclass instance lands here and runs the managed Close. It
        /// has no result, so it creates no reference.
        /// </summary>
        static void n_Close(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.Close();
        }
#pragma warning restore 0169

        /// <summary>
        /// Forwards to Java close. No value comes back, so there is no reference to convert or
        /// release.
        /// </summary>
        [global::Android.Runtime.Register("close", "()V", "GetCloseHandler")]
        public override unsafe void Close()
        {
            const string __id = "close.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Cached delegate for the getSampleDurations callback, created on first request.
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
        /// NewArray copies the managed long values into a new Java long array that the caller
        /// receives.
        /// </summary>
        static IntPtr n_GetSampleDurations(IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.NewArray(__this.GetSampleDurations());
        }
#pragma warning restore 0169

        /// <summary>
        /// Signature "()[J" means no arguments and a Java long[] result. GetArray copies the
        /// elements into a new .NET long[] and frees the local reference. A Java array of three
        /// durations becomes a separate long[3], and later changes to one array do not reach the
        /// other.
        /// </summary>
        [global::Android.Runtime.Register("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
        public override unsafe long[]? GetSampleDurations()
        {
            const string __id = "getSampleDurations.()[J";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            return (long[]?)JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(long));
        }

        /// <summary>
        /// Member table for the Java class at this JNI path. Every constructor and member above
        /// resolves through it, and it is built once when the type is initialized.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/googlecode/mp4parser/authoring/tracks/TextTrackImpl", typeof(TextTrackImpl));
        /// <java-name>
        /// com/googlecode/mp4parser/authoring/tracks/TextTrackImpl$Line
        /// </java-name>
        [global::Android.Runtime.Register("com/googlecode/mp4parser/authoring/tracks/TextTrackImpl$Line", DoNotGenerateAcw = true)]
        public partial class Line : global::Java.Lang.Object
        {
            /// <summary>
            /// Line maps to Java's nested class TextTrackImpl$Line. Its own member table holds that
            /// name, so this class reference is separate from the outer class's.
            /// </summary>
            internal static new nint class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }



            /// <summary>
            /// Points base class lookups at the Line Java class.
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
            /// Class handle that dispatch compares against for managed subclasses of Line.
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
            /// Managed type that marks where Line ends and managed subclasses begin.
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
            /// Wraps an existing Java Line, for example an element read through Subs.
            /// </summary>
            protected Line(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            // Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='TextTrackImpl.Line']/constructor[@name='TextTrackImpl.Line' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String']]"
            [global::Android.Runtime.Register(".ctor", "(JJLjava/lang/String;)V", "")]
            public unsafe Line(long from, long to, string? text) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // This early exit works the same way as in TextTrackImpl's constructor: a Java
                // object that is already attached is kept.
                if (Handle != IntPtr.Zero)
                    return;

                // The text is copied into a new Java string. This constructor owns its local
                // reference and must delete it. A null text produces a null argument.
                var native_text = JNIEnv.NewString(text);
                // The finally block deletes the string reference even when Java construction
                // throws.
                try
                {
                    // Signature "(JJLjava/lang/String;)V" means two Java longs, then a String,
                    // returning void. The arguments must be placed in that order.
                    const string __id = "(JJLjava/lang/String;)V";

                    // Three argument slots in signature order. Line(1000, 2500, "Hi") puts 1000 in
                    // slot 0, 2500 in slot 1 and the string reference in slot 2.
                    var __args = stackalloc JniArgumentValue[3];
                    __args[0] = new JniArgumentValue(from);
                    __args[1] = new JniArgumentValue(to);
                    __args[2] = new JniArgumentValue(native_text);
                    // Same two-step creation as the outer constructor, with the arguments passed
                    // to both steps.
                    var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                    SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
                }
                finally
                {
                    // This frees only the local reference. By JNI rules the Java object keeps its
                    // own reference if it stored the string.
                    JNIEnv.DeleteLocalRef(native_text);
                }
            }

            /// <summary>
            /// Cached delegate for the getFrom callback, created on first request.
            /// </summary>
            static Delegate cb_getFrom;
#pragma warning disable 0169
            static Delegate GetGetFromHandler()
            {
                if (cb_getFrom == null)
                    cb_getFrom = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetFrom);
                return cb_getFrom;
            }

            /// <summary>
            /// Returns the override's long value unchanged. A primitive needs no reference
            /// handling.
            /// </summary>
            static long n_GetFrom(IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl.Line __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl.Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.From;
            }
#pragma warning restore 0169

            /// <summary>
            /// InvokeVirtualInt64Method returns the Java long directly, so no reference is created
            /// or freed.
            /// </summary>
            public virtual unsafe long From
            {
                [global::Android.Runtime.Register("getFrom", "()J", "GetGetFromHandler")]
                get
                {
                    const string __id = "getFrom.()J";
                    return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                }
            }

            /// <summary>
            /// Cached delegate for the getText callback, created on first request.
            /// </summary>
            static Delegate cb_getText;
#pragma warning disable 0169
            static Delegate GetGetTextHandler()
            {
                if (cb_getText == null)
                    cb_getText = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, IntPtr>)n_GetText);
                return cb_getText;
            }

            /// <summary>
            /// Passes the managed text back to Java as a new local string.
            /// </summary>
            static IntPtr n_GetText(IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl.Line __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl.Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return JNIEnv.NewString(__this.Text);
            }
#pragma warning restore 0169

            /// <summary>
            /// Copies the Java string into a .NET string and releases the local reference. A null
            /// Java result gives null.
            /// </summary>
            public virtual unsafe string? Text
            {
                [global::Android.Runtime.Register("getText", "()Ljava/lang/String;", "GetGetTextHandler")]
                get
                {
                    const string __id = "getText.()Ljava/lang/String;";
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return JNIEnv.GetString(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
            }

            /// <summary>
            /// Cached delegate for the getTo callback, created on first request.
            /// </summary>
            static Delegate cb_getTo;
#pragma warning disable 0169
            static Delegate GetGetToHandler()
            {
                if (cb_getTo == null)
                    cb_getTo = JNINativeWrapper.CreateDelegate((Func<IntPtr, IntPtr, long>)n_GetTo);
                return cb_getTo;
            }

            /// <summary>
            /// Returns the override's long value unchanged.
            /// </summary>
            static long n_GetTo(IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl.Line __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.TextTrackImpl.Line>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                return __this.To;
            }
#pragma warning restore 0169

            /// <summary>
            /// Reads Java getTo as a primitive long. Nothing needs releasing.
            /// </summary>
            public virtual unsafe long To
            {
                [global::Android.Runtime.Register("getTo", "()J", "GetGetToHandler")]
                get
                {
                    const string __id = "getTo.()J";
                    return _members.InstanceMethods.InvokeVirtualInt64Method(__id, this, null);
                }
            }
            /// <summary>
            /// Member table for TextTrackImpl$Line. It is separate from the outer class's table,
            /// and every Line member and constructor resolves through it.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/googlecode/mp4parser/authoring/tracks/TextTrackImpl$Line", typeof(Line));
        }
    }
}
