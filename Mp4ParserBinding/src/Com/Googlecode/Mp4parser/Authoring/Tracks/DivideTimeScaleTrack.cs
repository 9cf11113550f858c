/*
 * Exposes a Java track object to .NET and lets .NET subclasses of it be called back from Java.
 * Each property or method calls the Java method of the same name through the shared _members table
 * and turns the returned JNI reference into a managed string, list, dictionary, array or wrapper.
 * In the other direction, each static n_ method is what Java calls for a registered override: it
 * finds the managed object behind the incoming pointer, reads the overridable member and returns a
 * new local reference. The constructor must attach a Java instance first, because every other
 * member works on that instance's handle.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {
	/// <summary>
	/// Binds this class to the named Java class; DoNotGenerateAcw means no Java callable wrapper is
	/// emitted for it, because the Java class already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/DivideTimeScaleTrack", DoNotGenerateAcw=true)]
	public class DivideTimeScaleTrack : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.ITrack, global::Java.IO.ICloseable {

		/// <summary>
		/// The Register attribute on the getter names the Java method, its JNI signature and the
		/// connector that supplies the callback, so a managed override can be reached from Java.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries {
			[global::Android.Runtime.Register ("getCompositionTimeEntries", "()Ljava/util/List;", "GetGetCompositionTimeEntriesHandler")]
			get {
				try {
					// The lookup key is the Java method name and JNI signature joined by a dot. It
					// must match the Java side exactly, or the lookup fails at run time. When the
					// instance is a managed subclass, InvokeVirtual calls the Java method
					// non-virtually, so a base call from an override does not loop back into
					// managed code.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCompositionTimeEntries.()Ljava/util/List;", this, null);
					// TransferLocalRef hands the returned local reference to the list wrapper,
					// which then owns it; the caller must not delete it again.
					return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Caches the callback delegate for the getter's Register attribute; it stays null until
		/// the connector below first runs.
		/// </summary>
		static Delegate cb_getCompositionTimeEntries;
		static Delegate GetGetCompositionTimeEntriesHandler ()
		{
			// The delegate is built once and then reused. CreateDelegate wraps
			// n_GetCompositionTimeEntries so that managed exceptions are handled before control
			// returns to Java.
			if (cb_getCompositionTimeEntries == null)
				cb_getCompositionTimeEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCompositionTimeEntries);
			return cb_getCompositionTimeEntries;
		}

		/// <summary>
		/// Entry point when Java calls getCompositionTimeEntries on an object whose managed class
		/// overrides the property. It reads the property virtually, so the override runs.
		/// </summary>
		static IntPtr n_GetCompositionTimeEntries (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this pointer belongs to the Java caller; the wrapper must
			// not delete it.
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new local reference for the returned list, which the Java caller receives
			// and owns.
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle (__this.CompositionTimeEntries);
		}
		/// <summary>
		/// Duration comes back as a primitive long, so there is no reference to convert or release.
		/// </summary>
		public virtual unsafe long Duration {
			[global::Android.Runtime.Register ("getDuration", "()J", "GetGetDurationHandler")]
			get {
				try {
					// The getDuration.()J key must match the Java signature, where J is the JNI
					// code for long.
					long __rm = _members.InstanceMethods.InvokeVirtualInt64Method ("getDuration.()J", this, null);
					return __rm;
				} finally {
				}
			}
		}

		static Delegate cb_getDuration;
		static Delegate GetGetDurationHandler ()
		{
			if (cb_getDuration == null)
				cb_getDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDuration);
			return cb_getDuration;
		}

		/// <summary>
		/// Java's getDuration lands here for overriding subclasses; the long is returned as it is,
		/// with no JNI conversion.
		/// </summary>
		static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Duration;
		}
		/// <summary>
		/// Edits follow the same list path as CompositionTimeEntries: a Java List is wrapped as an
		/// IList of Edit.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<Edit> Edits {
			[global::Android.Runtime.Register ("getEdits", "()Ljava/util/List;", "GetGetEditsHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getEdits.()Ljava/util/List;", this, null);
					return global::Android.Runtime.JavaList<Edit>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getEdits;
		static Delegate GetGetEditsHandler ()
		{
			if (cb_getEdits == null)
				cb_getEdits = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEdits);
			return cb_getEdits;
		}

		/// <summary>
		/// Bridges Java's getEdits to the managed Edits property; the result goes back as a new
		/// local list reference.
		/// </summary>
		static IntPtr n_GetEdits (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<Edit>.ToLocalJniHandle (__this.Edits);
		}
		/// <summary>
		/// Returns the Java String from getHandler converted into a .NET string.
		/// </summary>
		public virtual unsafe string Handler {
			[global::Android.Runtime.Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHandler.()Ljava/lang/String;", this, null);
					// GetString copies the Java characters into a managed string and, with
					// TransferLocalRef, releases the local reference afterwards.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getHandler;
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_getHandler;
		}

		/// <summary>
		/// Java's getHandler reaches a managed override here. NewString builds a Java String from
		/// the managed value and returns it as a local reference.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Handler);
		}
		/// <summary>
		/// Name uses the same string path as Handler: the Java String is copied into a .NET string.
		/// </summary>
		public virtual unsafe string Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getName.()Ljava/lang/String;", this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getName;
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Bridges Java's getName to the managed Name; the .NET string goes back to Java through
		/// NewString.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}
		/// <summary>
		/// Exposes the Java List returned by getSampleDependencies as an IList of
		/// SampleDependencyTypeBox.Entry wrappers.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies {
			[global::Android.Runtime.Register ("getSampleDependencies", "()Ljava/util/List;", "GetGetSampleDependenciesHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDependencies.()Ljava/util/List;", this, null);
					return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSampleDependencies;
		static Delegate GetGetSampleDependenciesHandler ()
		{
			if (cb_getSampleDependencies == null)
				cb_getSampleDependencies = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDependencies);
			return cb_getSampleDependencies;
		}

		/// <summary>
		/// Bridges Java's getSampleDependencies to a managed override; the list goes back as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetSampleDependencies (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.ToLocalJniHandle (__this.SampleDependencies);
		}
		/// <summary>
		/// Returns the Java SampleDescriptionBox as a managed wrapper instead of a list or string.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[global::Android.Runtime.Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", this, null);
					// GetObject reuses the managed wrapper already registered for that Java
					// object, or creates one, and takes over the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSampleDescriptionBox;
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		/// <summary>
		/// Bridges Java's getSampleDescriptionBox to a managed override of the property.
		/// </summary>
		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the wrapped object; a null box
			// gives a zero handle.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
		/// <summary>
		/// The Java Map from getSampleGroups becomes an IDictionary that maps each GroupEntry to an
		/// array of long values.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]> SampleGroups {
			[global::Android.Runtime.Register ("getSampleGroups", "()Ljava/util/Map;", "GetGetSampleGroupsHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleGroups.()Ljava/util/Map;", this, null);
					return global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSampleGroups;
		static Delegate GetGetSampleGroupsHandler ()
		{
			if (cb_getSampleGroups == null)
				cb_getSampleGroups = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleGroups);
			return cb_getSampleGroups;
		}

		/// <summary>
		/// Bridges Java's getSampleGroups to a managed override; the dictionary goes back to Java
		/// as a new local reference.
		/// </summary>
		static IntPtr n_GetSampleGroups (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.ToLocalJniHandle (__this.SampleGroups);
		}
		/// <summary>
		/// Exposes the Java List from getSamples as an IList of ISample.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<ISample> Samples {
			[global::Android.Runtime.Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSamples.()Ljava/util/List;", this, null);
					return global::Android.Runtime.JavaList<ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSamples;
		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSamples);
			return cb_getSamples;
		}

		/// <summary>
		/// Bridges Java's getSamples to a managed override; the list goes back as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<ISample>.ToLocalJniHandle (__this.Samples);
		}
		/// <summary>
		/// Wraps the SubSampleInformationBox that getSubsampleInformationBox returns, in the same
		/// way as SampleDescriptionBox.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox SubsampleInformationBox {
			[global::Android.Runtime.Register ("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "GetGetSubsampleInformationBoxHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSubsampleInformationBox.()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSubsampleInformationBox;
		static Delegate GetGetSubsampleInformationBoxHandler ()
		{
			if (cb_getSubsampleInformationBox == null)
				cb_getSubsampleInformationBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubsampleInformationBox);
			return cb_getSubsampleInformationBox;
		}

		/// <summary>
		/// Bridges Java's getSubsampleInformationBox to the managed property and returns a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetSubsampleInformationBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubsampleInformationBox);
		}
		/// <summary>
		/// Wraps the TrackMetaData object that Java's getTrackMetaData returns.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[global::Android.Runtime.Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getTrackMetaData;
		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		/// <summary>
		/// Bridges Java's getTrackMetaData to the managed property and returns a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
		/// <summary>
		/// Creates a Java instance from a source track and an integer divisor. The base call starts
		/// the managed peer with no Java object attached yet.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/googlecode/mp4parser/authoring/Track;I)V", "")]
		public unsafe DivideTimeScaleTrack (global::Com.Googlecode.Mp4parser.Authoring.ITrack source, int timeScaleDivisor) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already attached, so no second Java object is created
			// for the same managed peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Holds the two constructor arguments on the stack, in the order the JNI signature
				// lists them.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null source passes a zero handle, which Java sees as null. A non-null source
				// must be a Java.Lang.Object, or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				__args [1] = new JniArgumentValue (timeScaleDivisor);
				// Passing GetType() rather than this class lets the instance be created for the
				// runtime type, which matters when a managed subclass extends this one.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;I)V", GetType (), __args);
				// The handle is attached before the Java constructor runs, so callbacks made
				// during construction can find this managed object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor with the same signature and arguments on the instance
				// that was just allocated.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;I)V", this, __args);
			} finally {
				// Keeps source reachable until the JNI calls end, so its handle is not released
				// while Java is still reading it.
				global::System.GC.KeepAlive (source);
			}
		}

		/// <summary>
		/// Calls Java close(), which this class implements as Java.IO.ICloseable.
		/// </summary>
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
			} finally {
			}
		}

		static Delegate cb_close;
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Java's close() reaches a managed override of Close here; the call returns void, so
		/// nothing is converted.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}

		/// <summary>
		/// Calls getSampleDurations, whose ()[J signature returns a Java long array.
		/// </summary>
		[global::Android.Runtime.Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public virtual unsafe long[] GetSampleDurations ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDurations.()[J", this, null);
				// GetArray copies the Java array into a managed array of the element type given,
				// which is then cast to long[].
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		static Delegate cb_getSampleDurations;
		static Delegate GetGetSampleDurationsHandler ()
		{
			if (cb_getSampleDurations == null)
				cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDurations);
			return cb_getSampleDurations;
		}

		/// <summary>
		/// Bridges Java's getSampleDurations to a managed override. NewArray builds a Java long
		/// array from the managed values and returns it as a local reference.
		/// </summary>
		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}

		/// <summary>
		/// Calls getSyncSamples and returns its Java long array as a managed long[], in the same
		/// way as GetSampleDurations.
		/// </summary>
		[global::Android.Runtime.Register ("getSyncSamples", "()[J", "GetGetSyncSamplesHandler")]
		public virtual unsafe long[] GetSyncSamples ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSyncSamples.()[J", this, null);
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		static Delegate cb_getSyncSamples;
		static Delegate GetGetSyncSamplesHandler ()
		{
			if (cb_getSyncSamples == null)
				cb_getSyncSamples = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSyncSamples);
			return cb_getSyncSamples;
		}

		/// <summary>
		/// Bridges Java's getSyncSamples to a managed override and returns a new Java array built
		/// by NewArray.
		/// </summary>
		static IntPtr n_GetSyncSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.DivideTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSyncSamples ());
		}

		/// <summary>
		/// Returns the JNI class handle for this Java type. The new keyword hides the inherited
		/// class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The single lookup table for the Java class. All of the instance calls above use it to
		/// find method IDs by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/DivideTimeScaleTrack", typeof (DivideTimeScaleTrack));

		/// <summary>
		/// Returns this class's own member table, so calls made through the base class resolve
		/// against the class named here.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1811:AvoidUncalledPrivateCode", Justification = "Trimming eliminates the instance constructors, which makes CA1811 kick in. This is bogus")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1811:AvoidUncalledPrivateCode", Justification = "Trimming eliminates the instance constructors, which makes CA1811 kick in. This is bogus")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members; }
		}

		/// <summary>
		/// Gives the JNI class handle of this type, which the runtime compares with an instance's
		/// class when it decides how to dispatch calls.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1811:AvoidUncalledPrivateCode", Justification = "Trimming eliminates the instance constructors, which makes CA1811 kick in. This is bogus")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1811:AvoidUncalledPrivateCode", Justification = "Trimming eliminates the instance constructors, which makes CA1811 kick in. This is bogus")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the managed type that owns the member table; together with ThresholdClass it tells
		/// the runtime whether the instance is this exact type or a subclass.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1811:AvoidUncalledPrivateCode", Justification = "Trimming eliminates the instance constructors, which makes CA1811 kick in. This is bogus")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1811:AvoidUncalledPrivateCode", Justification = "Trimming eliminates the instance constructors, which makes CA1811 kick in. This is bogus")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer states whether the new wrapper takes
		/// ownership of javaReference or only borrows it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("CodeQuality", "CA1811:AvoidUncalledPrivateCode", Justification = "Trimming eliminates the instance constructors, which makes CA1811 kick in. This is bogus")]
		protected DivideTimeScaleTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
