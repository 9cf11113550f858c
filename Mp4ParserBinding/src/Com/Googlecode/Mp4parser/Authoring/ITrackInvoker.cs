/*
 * Lets managed code use a Java object that implements com.googlecode.mp4parser.authoring.Track,
 * and lets Java call a managed ITrack implementation, both through JNI. On construction the class
 * checks the handle's Java type and keeps a global reference to the instance's runtime class. Each
 * property or method looks up its Java method ID against that class on first use, calls it on
 * Handle, and converts the result into a managed list, dictionary, string, array or peer object.
 * The static n_ methods do the reverse: they find the managed ITrack behind a native this pointer
 * and turn its value into a local JNI handle for Java. Dispose releases the cached class reference
 * before the base object is torn down.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring {
	/// <summary>
	/// Ties this class to the Java type name com/googlecode/mp4parser/authoring/Track.
	/// DoNotGenerateAcw stops a Java callable wrapper from being created for this class, since it
	/// only wraps existing Java instances.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/Track", DoNotGenerateAcw=true)]
	internal class ITrackInvoker : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.ITrack, global::Java.IO.ICloseable {

		/// <summary>
		/// Global reference to the runtime class of the wrapped instance, which may be a concrete
		/// class that implements Track rather than the interface itself. Every GetMethodID lookup
		/// and ThresholdClass use it. It is IntPtr.Zero before the constructor body runs and again
		/// after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the managed ITrack for a JNI handle, reusing an existing peer or creating one.
		/// The transfer value says whether the handle's reference is taken over or left with the
		/// caller.
		/// </summary>
		public static new ITrack GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITrack> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor, so a handle that is not a Track instance
		/// is rejected before any peer state is built. The check uses java_class_ref, the interface
		/// class, not class_ref. The exception message reports the instance's actual Java class
		/// name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.googlecode.mp4parser.authoring.Track"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference only if it is set. Zeroing it afterwards makes a
		/// second Dispose skip the delete instead of releasing the same global reference twice. The
		/// base Dispose then releases the instance handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate has already checked Handle by the time this body runs.
		/// </summary>
		public ITrackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (
				Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, which lasts only for the current JNI
			// frame. It is promoted to a global reference so that later property calls on other
			// frames can still use it. The local reference is then deleted so it does not hold a
			// slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// The Java class of the Track interface as held by _members. Validate uses it for the
		/// instance-of check, while member lookups use the per-instance class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// All instances share the one static _members, which describes the Track Java type.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the instance's runtime class, not the interface class, so the base runtime
			// resolves members against the concrete Java type.
			get { return class_ref; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type recorded in _members, which is ITrackInvoker.
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// Delegate shared by all instances and built once by GetGetCompositionTimeEntriesHandler.
		/// Every cb_ field below follows the same pattern for its own Java method.
		/// </summary>
		static Delegate cb_getCompositionTimeEntries;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first call by wrapping n_GetCompositionTimeEntries in a
		/// JNINativeWrapper delegate with the PP_L signature, which takes the env and this pointers
		/// and returns an object reference. Later calls return the cached delegate.
		/// </summary>
		static Delegate GetGetCompositionTimeEntriesHandler ()
		{
			if (cb_getCompositionTimeEntries == null)
				cb_getCompositionTimeEntries = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCompositionTimeEntries);
			return cb_getCompositionTimeEntries;
		}

		/// <summary>
		/// Entry point for Java calling getCompositionTimeEntries on a managed implementation.
		/// DoNotTransfer leaves native__this owned by the Java caller. The managed list is
		/// converted to a new local reference that Java receives as the return value. The other n_
		/// methods follow the same steps.
		/// </summary>
		static IntPtr n_GetCompositionTimeEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle (__this.CompositionTimeEntries);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cache of the method ID, zero until the first access. Each id_ field below
		/// works the same way for its own method.
		/// </summary>
		IntPtr id_getCompositionTimeEntries;
		/// <summary>
		/// CallObjectMethod returns a local reference. With TransferLocalRef, the JavaList wrapper
		/// takes ownership of that reference rather than leaving it for the caller to delete.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries {
			get {
				if (id_getCompositionTimeEntries == IntPtr.Zero)
					id_getCompositionTimeEntries = JNIEnv.GetMethodID (class_ref, "getCompositionTimeEntries", "()Ljava/util/List;");
				return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getCompositionTimeEntries), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDuration;
#pragma warning disable 0169
		static Delegate GetGetDurationHandler ()
		{
			if (cb_getDuration == null)
				cb_getDuration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetDuration);
			return cb_getDuration;
		}

		/// <summary>
		/// A Java long maps straight onto a C# long, so no handle conversion is needed in either
		/// direction.
		/// </summary>
		static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Duration;
		}
#pragma warning restore 0169

		IntPtr id_getDuration;
		public unsafe long Duration {
			get {
				if (id_getDuration == IntPtr.Zero)
					id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()J");
				// The signature ()J names a method with no arguments that returns a long, which
				// matches CallLongMethod.
				return JNIEnv.CallLongMethod  (Handle, id_getDuration);
			}
		}

		static Delegate cb_getEdits;
#pragma warning disable 0169
		static Delegate GetGetEditsHandler ()
		{
			if (cb_getEdits == null)
				cb_getEdits = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEdits);
			return cb_getEdits;
		}

		static IntPtr n_GetEdits (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.Edit>.ToLocalJniHandle (__this.Edits);
		}
#pragma warning restore 0169

		IntPtr id_getEdits;
		public unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.Edit> Edits {
			get {
				if (id_getEdits == IntPtr.Zero)
					id_getEdits = JNIEnv.GetMethodID (class_ref, "getEdits", "()Ljava/util/List;");
				// Returns a managed IList view of the Java list of Edit objects that getEdits
				// returns.
				return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.Edit>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getEdits), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getHandler;
#pragma warning disable 0169
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_getHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Creates a new Java string from the managed value and returns it as a local reference
			// for Java.
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		IntPtr id_getHandler;
		public unsafe string Handler {
			get {
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				// GetString copies the Java string into a managed string. TransferLocalRef makes
				// it release the local reference that CallObjectMethod returned.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getName;
#pragma warning disable 0169
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		IntPtr id_getName;
		public unsafe string Name {
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				// Same conversion as Handler, for the Java method getName.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSampleDependencies;
#pragma warning disable 0169
		static Delegate GetGetSampleDependenciesHandler ()
		{
			if (cb_getSampleDependencies == null)
				cb_getSampleDependencies = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDependencies);
			return cb_getSampleDependencies;
		}

		static IntPtr n_GetSampleDependencies (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.ToLocalJniHandle (__this.SampleDependencies);
		}
#pragma warning restore 0169

		IntPtr id_getSampleDependencies;
		public unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies {
			get {
				if (id_getSampleDependencies == IntPtr.Zero)
					id_getSampleDependencies = JNIEnv.GetMethodID (class_ref, "getSampleDependencies", "()Ljava/util/List;");
				// The Java method is looked up by its exact name and the signature
				// ()Ljava/util/List;. The returned list is wrapped in the same way as
				// CompositionTimeEntries.
				return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSampleDependencies), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSampleDescriptionBox;
#pragma warning disable 0169
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A single peer object is turned into a local JNI reference, not wrapped in a
			// collection.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		IntPtr id_getSampleDescriptionBox;
		public unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				// GetObject returns the managed SampleDescriptionBox peer for the returned
				// reference, reusing one if it already exists. TransferLocalRef hands over the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod  (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSampleGroups;
#pragma warning disable 0169
		static Delegate GetGetSampleGroupsHandler ()
		{
			if (cb_getSampleGroups == null)
				cb_getSampleGroups = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleGroups);
			return cb_getSampleGroups;
		}

		static IntPtr n_GetSampleGroups (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The map's values are long arrays. JavaDictionary handles converting both the
			// GroupEntry keys and the array values.
			return global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.ToLocalJniHandle (__this.SampleGroups);
		}
#pragma warning restore 0169

		IntPtr id_getSampleGroups;
		public unsafe global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]> SampleGroups {
			get {
				if (id_getSampleGroups == IntPtr.Zero)
					id_getSampleGroups = JNIEnv.GetMethodID (class_ref, "getSampleGroups", "()Ljava/util/Map;");
				// The Java method returns a java.util.Map. JavaDictionary wraps it as an
				// IDictionary that is keyed by GroupEntry.
				return global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSampleGroups), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSamples;
#pragma warning disable 0169
		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSamples);
			return cb_getSamples;
		}

		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		IntPtr id_getSamples;
		public unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				// The element type is the ISample interface, so the list yields managed ISample
				// peers for the Java elements.
				return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSubsampleInformationBox;
#pragma warning disable 0169
		static Delegate GetGetSubsampleInformationBoxHandler ()
		{
			if (cb_getSubsampleInformationBox == null)
				cb_getSubsampleInformationBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSubsampleInformationBox);
			return cb_getSubsampleInformationBox;
		}

		static IntPtr n_GetSubsampleInformationBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same as n_GetSampleDescriptionBox, but for the SubSampleInformationBox value.
			return JNIEnv.ToLocalJniHandle (__this.SubsampleInformationBox);
		}
#pragma warning restore 0169

		IntPtr id_getSubsampleInformationBox;
		public unsafe global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox SubsampleInformationBox {
			get {
				if (id_getSubsampleInformationBox == IntPtr.Zero)
					id_getSubsampleInformationBox = JNIEnv.GetMethodID (class_ref, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;");
				// Wraps the returned reference as a SubSampleInformationBox peer, taking over the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (JNIEnv.CallObjectMethod  (Handle, id_getSubsampleInformationBox), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getTrackMetaData;
#pragma warning disable 0169
		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		IntPtr id_getTrackMetaData;
		public unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			get {
				if (id_getTrackMetaData == IntPtr.Zero)
					id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
				// Wraps the returned reference as a TrackMetaData peer, taking over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallObjectMethod  (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getSampleDurations;
#pragma warning disable 0169
		static Delegate GetGetSampleDurationsHandler ()
		{
			if (cb_getSampleDurations == null)
				cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDurations);
			return cb_getSampleDurations;
		}

		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed long[] into a new Java long[] and returns it as a local
			// reference. This is exposed as a method rather than a property, unlike the getters
			// above.
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}
#pragma warning restore 0169

		IntPtr id_getSampleDurations;
		public unsafe long[] GetSampleDurations ()
		{
			if (id_getSampleDurations == IntPtr.Zero)
				id_getSampleDurations = JNIEnv.GetMethodID (class_ref, "getSampleDurations", "()[J");
			// The signature ()[J means the method returns a Java long array. GetArray copies its
			// elements into a new managed array, and the cast is needed because GetArray returns a
			// general Array typed by the element type argument.
			return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
		}

		static Delegate cb_getSyncSamples;
#pragma warning disable 0169
		static Delegate GetGetSyncSamplesHandler ()
		{
			if (cb_getSyncSamples == null)
				cb_getSyncSamples = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSyncSamples);
			return cb_getSyncSamples;
		}

		static IntPtr n_GetSyncSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same copy as n_GetSampleDurations, for the array of sync sample values.
			return JNIEnv.NewArray (__this.GetSyncSamples ());
		}
#pragma warning restore 0169

		IntPtr id_getSyncSamples;
		public unsafe long[] GetSyncSamples ()
		{
			if (id_getSyncSamples == IntPtr.Zero)
				id_getSyncSamples = JNIEnv.GetMethodID (class_ref, "getSyncSamples", "()[J");
			// Converts the Java long array in the same way as GetSampleDurations.
			return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSyncSamples), JniHandleOwnership.TransferLocalRef, typeof (long));
		}

		/// <summary>
		/// Close belongs to java.io.Closeable, which the class implements as Java.IO.ICloseable
		/// next to ITrack.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Calls Close through the ICloseable interface, since the signature PP_V returns nothing
		/// to Java.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.ITrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Java.IO.ICloseable) __this).Close ();
		}
#pragma warning restore 0169

		IntPtr id_close;
		/// <summary>
		/// Invokes the Java close method, with signature ()V, on the wrapped instance. This is
		/// separate from Dispose, which only releases JNI references held on the managed side.
		/// </summary>
		public unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_close);
		}

		/// <summary>
		/// JNI metadata for the Track Java type, initialized with the class. java_class_ref,
		/// JniPeerMembers and ThresholdType all read from it, so it must exist before Validate runs
		/// during the first construction.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/Track", typeof (ITrackInvoker));
	}
}
