/*
 * Exposes a Java track class to .NET by forwarding each member to its Java counterpart over JNI.
 * Every property getter and method looks up the Java method through the shared static `_members`
 * by a name-plus-signature key, invokes it virtually on this object, and turns the returned local
 * reference into a managed value. Each member also has a static `n_` callback and a lazily cached
 * delegate, so Java code calling that method reaches a managed override instead. The public
 * constructor builds the Java object from a source track, a `long` sample number and a
 * `ByteBuffer`, in two phases around `SetHandle`.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks;

/// <summary>
/// `DoNotGenerateAcw=true` binds this type to the existing Java class, so no separate Java wrapper
/// class is produced for it.
/// </summary>
[Register ("com/googlecode/mp4parser/authoring/tracks/ReplaceSampleTrack", DoNotGenerateAcw=true)]
public class ReplaceSampleTrack : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack
{
	/// <summary>
	/// Stays null until `GetGetHandlerHandler` first runs, then holds the same delegate for reuse;
	/// the handler is found by the name given as the third argument of the `Register` attribute on
	/// `Handler`.
	/// </summary>
	static Delegate? cb_getHandler;
#pragma warning disable 0169
	static Delegate GetGetHandlerHandler ()
	{
		if (cb_getHandler is null)
			cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
		return cb_getHandler;
	}

	/// <summary>
	/// Entry point for Java calls to `getHandler`. It finds the managed peer for the Java `this`
	/// without taking ownership of that reference (`DoNotTransfer`), reads `Handler`, which may be
	/// a managed override, and returns a new Java string reference.
	/// </summary>
	static nint n_GetHandler (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.NewString (__this.Handler);
	}
#pragma warning restore 0169

	public override unsafe string? Handler {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ReplaceSampleTrack']/method[@name='getHandler' and count(parameter)=0]"
		[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
		get {
			// The key joins the Java method name and its JNI signature, here no arguments
			// returning `java.lang.String`; `_members` uses it to find and cache the method ID.
			const string __id = "getHandler.()Ljava/lang/String;";
			try {
				// Virtual dispatch means a Java subclass override of `getHandler` runs; passing
				// null means the call has no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// `TransferLocalRef` lets the conversion copy the Java string into a .NET string
				// and then release the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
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

	static nint n_GetSampleDescriptionBox (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// Hands Java a local reference to the Java object behind the managed property value.
		return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
	}
#pragma warning restore 0169

	public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox? SampleDescriptionBox {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ReplaceSampleTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
		[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
		get {
			const string __id = "getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Reuses or creates the managed wrapper for the returned object and takes over its
				// local reference, so nothing is leaked.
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

	static nint n_GetSamples (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// Converts the managed sample list into a handle for a `java.util.List` that Java code can
		// consume.
		return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
	}
#pragma warning restore 0169

	public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ReplaceSampleTrack']/method[@name='getSamples' and count(parameter)=0]"
		[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
		get {
			const string __id = "getSamples.()Ljava/util/List;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned `java.util.List` reference as an `IList` of `ISample`, taking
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
		if (cb_getTrackMetaData is null)
			cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTrackMetaData);
		return cb_getTrackMetaData;
	}

	static nint n_GetTrackMetaData (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// Same pattern as the other object getters: the managed metadata value is returned to Java
		// as a local reference.
		return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
	}
#pragma warning restore 0169

	public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData? TrackMetaData {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ReplaceSampleTrack']/method[@name='getTrackMetaData' and count(parameter)=0]"
		[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
		get {
			const string __id = "getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;";
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

	static Delegate? cb_close;
#pragma warning disable 0169
	static Delegate GetCloseHandler ()
	{
		if (cb_close is null)
			cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
		return cb_close;
	}

	static void n_Close (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// Routes a Java call to `close` through the managed `Close`, so an override in a .NET
		// subclass runs.
		__this.Close ();
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ReplaceSampleTrack']/method[@name='close' and count(parameter)=0]"
	[Register ("close", "()V", "GetCloseHandler")]
	public override unsafe void Close ()
	{
		const string __id = "close.()V";
		try {
			// Invokes the Java `close()` with no arguments and no return value.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		} finally {
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// Reports this binding's own Java class handle, so the base type can compare against
		// `ReplaceSampleTrack` itself rather than its Java parent.
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// The managed counterpart of the class handle above: exactly `ReplaceSampleTrack`.
		get { return _members.ManagedPeerType; }
	}

	static Delegate? cb_getSampleDurations;
#pragma warning disable 0169
	static Delegate GetGetSampleDurationsHandler ()
	{
		if (cb_getSampleDurations is null)
			cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDurations);
		return cb_getSampleDurations;
	}

	static nint n_GetSampleDurations (nint jnienv, nint native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.ReplaceSampleTrack> (jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// Copies the managed `long[]` into a new Java `long` array before returning it to Java.
		return JNIEnv.NewArray (__this.GetSampleDurations ());
	}
#pragma warning restore 0169

	// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ReplaceSampleTrack']/method[@name='getSampleDurations' and count(parameter)=0]"
	[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
	public override unsafe long[] GetSampleDurations ()
	{
		const string __id = "getSampleDurations.()[J";
		try {
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// `GetArray` copies the Java `long[]` into a new managed array and frees the local
			// reference; the cast is needed because it returns an untyped `Array`.
			return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
		} finally {
		}
	}

	/// <summary>
	/// `new` hides the base member, so code in this assembly asking this type gets the
	/// `ReplaceSampleTrack` class rather than `AbstractTrack`.
	/// </summary>
	internal static new IntPtr class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	/// <summary>
	/// Shared by every instance and every member above; it ties the JNI class name to this managed
	/// type and caches the method IDs looked up by the `__id` keys.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/ReplaceSampleTrack", typeof (ReplaceSampleTrack));
	
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Wraps a Java object that already exists; `transfer` says whether this wrapper now owns
	/// `javaReference` or only borrows it.
	/// </summary>
	protected ReplaceSampleTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='ReplaceSampleTrack']/constructor[@name='ReplaceSampleTrack' and count(parameter)=3 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[2][@type='long'] and parameter[3][@type='java.nio.ByteBuffer']]"
	[Register (".ctor", "(Lcom/googlecode/mp4parser/authoring/Track;JLjava/nio/ByteBuffer;)V", "")]
	public unsafe ReplaceSampleTrack (global::Com.Googlecode.Mp4parser.Authoring.ITrack? origTrack, long sampleNumber, global::Java.Nio.ByteBuffer? content) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A nonzero handle means the Java peer was already attached, so creating a second Java
		// object here is skipped.
		if (Handle != IntPtr.Zero)
			return;

		try {
			// Three slots on the stack, in the order of the JNI signature: `Track`, `J` (`long`),
			// `ByteBuffer`.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null `origTrack` is passed to Java as a null reference (`IntPtr.Zero`).
			__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) origTrack)?.Handle ?? IntPtr.Zero);
			__args [1] = new JniArgumentValue (sampleNumber);
			__args [2] = new JniArgumentValue (((global::Java.Lang.Object?) content)?.Handle ?? IntPtr.Zero);
			// `GetType()` rather than a fixed type lets a managed subclass get a Java instance of
			// its own registered class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;JLjava/nio/ByteBuffer;)V", GetType (), __args);
			// The handle is attached before `FinishCreateInstance` runs the Java constructor, so
			// any virtual call it makes back into .NET can find this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/authoring/Track;JLjava/nio/ByteBuffer;)V", this, __args);
		} finally {
			// Keeps both argument wrappers reachable until after the JNI calls, so their handles
			// are not released while Java is still using them.
			GC.KeepAlive (origTrack);
			GC.KeepAlive (content);
		}
	}

}
