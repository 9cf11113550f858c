/*
 * Exposes a Java MP4 track class to .NET as a managed peer, forwarding each property and method
 * through JNI to the matching Java method. Calls from .NET go through the shared _members table,
 * which invokes the Java method virtually and turns the returned local reference into a managed
 * string, list, array or peer object. Calls in the other direction, where Java invokes a method a
 * managed subclass overrides, enter through the static n_ callbacks. Each callback finds the
 * managed instance for the Java handle and calls the corresponding managed member. Each
 * Get...Handler method builds its callback delegate on first use and caches it in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks;

[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/CroppedTrack", DoNotGenerateAcw=true)]
public class CroppedTrack : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {
	/// <summary>
	/// Binds the Java class name to this managed type, and every member below resolves its JNI
	/// method through it, so the class path must match the Java class exactly.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/CroppedTrack", typeof (CroppedTrack));

	/// <summary>
	/// The new modifier hides the base class's value, so code in this assembly that reads class_ref
	/// through this type gets this Java class rather than the parent's.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Used when the runtime wraps an already existing Java object: the handle is adopted according
	/// to transfer, and no Java constructor runs.
	/// </summary>
	protected CroppedTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/constructor[@name='CroppedTrack' and count(parameter)=3 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='long'] and parameter[3][@type='long']]"
	[Register (".ctor", "(Lcom/googlecode/mp4parser/authoring/Track;JJ)V", "")]
	public unsafe CroppedTrack (global::Com.Googlecode.Mp4parser.Authoring.ITrack? origTrack, long fromSample, long toSample) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle already set during base construction means a Java object is attached, and
		// running the Java constructor again would create a second object, so the method returns
		// early.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// The three slots follow the (Track, long, long) signature: the source track's handle
			// and the two sample bounds, passed through to Java unchanged.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null origTrack is passed as a null reference; a non-null one must be a
			// Java.Lang.Object peer, because the cast throws InvalidCastException otherwise.
			__args [0] = new JniArgumentValue (origTrack == null ? IntPtr.Zero : ((global::Java.Lang.Object) origTrack).Handle);
			__args [1] = new JniArgumentValue (fromSample);
			__args [2] = new JniArgumentValue (toSample);
			// GetType() is passed so that a managed subclass creates an instance of its own Java
			// class. StartCreateInstance returns the new object's reference, SetHandle adopts it,
			// and FinishCreateInstance completes construction with the same signature and
			// arguments. The handle has to be set between the two calls so the second call acts on
			// this peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;JJ)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;JJ)V", this, __args);
		} finally {
			// Once its handle has been copied into the argument buffer, nothing else references
			// origTrack, so it is kept alive until the JNI calls have finished.
			global::System.GC.KeepAlive (origTrack);
		}
	}

	/// <summary>
	/// The null check is not locked, so concurrent first calls may each build a delegate; whichever
	/// is assigned last stays cached.
	/// </summary>
	static Delegate? cb_getHandler;
#pragma warning disable 0169
	static Delegate GetGetHandlerHandler ()
	{
		if (cb_getHandler == null)
			cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
		return cb_getHandler;
	}

	/// <summary>
	/// Java reaches this callback when it calls getHandler on an object whose managed class
	/// overrides Handler. The instance is looked up with DoNotTransfer because Java still owns
	/// native__this, and the managed string is returned as a new Java string reference.
	/// </summary>
	static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.Handler);
	}
#pragma warning restore 0169

	public override unsafe string? Handler {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='getHandler' and count(parameter)=0]"
		[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
		get {
			try {
				 // A virtual call runs the most derived Java implementation. The returned local
				 // reference is converted to a .NET string and released by TransferLocalRef, and a
				 // null Java string yields null.
				 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHandler.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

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
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Returns a fresh local reference to the Java object behind the managed box, which Java
		// receives as the method's return value.
		return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
	}
#pragma warning restore 0169

	public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox? SampleDescriptionBox {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
		[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
		get {
			try {
				 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", this, null);
				// Looks up or creates the managed peer for the returned reference and takes
				// ownership of that local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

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
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Converts the managed sample list into a java.util.List reference that Java receives as
		// the return value.
		return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
	}
#pragma warning restore 0169

	public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='getSamples' and count(parameter)=0]"
		[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
		get {
			try {
				 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSamples.()Ljava/util/List;", this, null);
				// Wraps the returned java.util.List reference as an IList of ISample and takes
				// ownership of the local reference.
				return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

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
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Same pattern as the sample description callback: the managed metadata peer is returned
		// to Java as a new local reference.
		return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
	}
#pragma warning restore 0169

	public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData? TrackMetaData {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='getTrackMetaData' and count(parameter)=0]"
		[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
		get {
			try {
				 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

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
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// A Java call to close() on an object whose managed class overrides Close lands here and
		// forwards to that override.
		__this.Close ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='close' and count(parameter)=0]"
	[Register ("close", "()V", "GetCloseHandler")]
	public override unsafe void Close ()
	{
		try {
			 // Close has a void signature, so it returns no reference and nothing needs converting
			 // or releasing.
			 _members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
		} finally {
		}
	}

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
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.CroppedTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Builds a new Java long array from the managed durations, because Java expects a [J
		// reference and not a managed array.
		return JNIEnv.NewArray (__this.GetSampleDurations ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CroppedTrack']/method[@name='getSampleDurations' and count(parameter)=0]"
	[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
	public override unsafe long[] GetSampleDurations ()
	{
		try {
			 var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDurations.()[J", this, null);
			// Converts the returned Java long array into a managed array and releases the local
			// reference. The cast to long[] holds because long is the element type requested.
			return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		} finally {
		}
	}
}
