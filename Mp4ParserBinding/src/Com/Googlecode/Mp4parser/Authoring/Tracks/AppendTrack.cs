/*
 * Exposes a Java track class to managed code: each property and method forwards to the Java method
 * named in its Register attribute through the shared _members table. Each getter then converts the
 * returned JNI local reference into a managed string, wrapper object, list or long array. The
 * public constructor builds the Java object from an array of ITrack, and the static
 * AppendTracknames passes a track array to a static Java method in the same way. Each overridable
 * member is paired with a cached delegate and an n_ callback, so Java calls on an instance of a
 * managed subclass are routed back into the managed override.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']"
	[Register ("com/googlecode/mp4parser/authoring/tracks/AppendTrack", DoNotGenerateAcw=true)]
	public partial class AppendTrack : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {
		/// <summary>
		/// JNI class handle of the bound Java type, read from the peer table so it is resolved once
		/// and shared with the other members; new hides the base class's own class_ref.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns this class's own peer table, so JNI calls made through JniPeerMembers look up
		/// methods on this Java class rather than on AbstractTrack.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Java class the runtime uses when the instance's runtime type differs from ThresholdType,
		/// i.e. for a managed subclass, so base calls can be made non-virtually against this class
		/// and do not loop back into the override.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass for that comparison against GetType().
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether
		/// this wrapper takes over the reference or leaves it with the caller.
		/// </summary>
		protected AppendTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Peer table that caches the Java class and its method IDs by JNI name and signature. It
		/// is created once per type and used by every member below, and typeof(AppendTrack) lets it
		/// tell instances of this exact type from managed subclasses.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/AppendTrack", typeof (AppendTrack));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/constructor[@name='AppendTrack' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track...']]"
		[Register (".ctor", "([Lcom/googlecode/mp4parser/authoring/Track;)V", "")]
		public unsafe AppendTrack (params global::Com.Googlecode.Mp4parser.Authoring.ITrack[] tracks) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java side created the object first and is only
			// attaching this managed peer, so no second Java object is built.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the tracks' Java handles into a new Java Track[] local reference. With
			// params, new AppendTrack(a, b) yields a two-element array and a call with no
			// arguments yields an empty one; only an explicit null array gives no Java array.
			IntPtr native_tracks = global::Android.Runtime.JNIEnv.NewArray (tracks);
			const int __stackAllocLimit = 128;
			try {
				// One argument slot on the stack, matching the single array parameter in the
				// signature string.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tracks);
				// Allocates the Java object for GetType() without running its constructor yet, so
				// a managed subclass gets its own Java counterpart class rather than the base
				// class.
				var __r = _members.InstanceMethods.StartCreateInstance ("([Lcom/googlecode/mp4parser/authoring/Track;)V", GetType (), __args);
				// Binds the new local reference to this wrapper before the Java constructor runs,
				// so a Java callback made from inside that constructor can already find this
				// managed peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor, with the same signature and argument, on the object
				// allocated above.
				_members.InstanceMethods.FinishCreateInstance ("([Lcom/googlecode/mp4parser/authoring/Track;)V", this, __args);
			} finally {
				// The Java array exists only when tracks was non-null, so only then is it copied
				// back into the managed array and its local reference released; this runs even if
				// construction throws.
				if (tracks != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_tracks, tracks);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tracks);
				}
				// Keeps the managed array and its track wrappers reachable until the Java call has
				// finished with their handles.
				GC.KeepAlive (tracks);
			}
		}

		/// <summary>
		/// Delegate for the getHandler callback, created on first request and reused afterwards.
		/// </summary>
		static Delegate cb_getHandler;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Handler; the runtime calls it when registering native
		/// methods for a managed subclass, so Java calls to getHandler land in n_GetHandler.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_getHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed object for the Java receiver without taking ownership of the
			// reference, which belongs to the calling Java frame.
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading Handler here reaches a managed override if one exists; the result goes back
			// to Java as a new string reference.
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		public override unsafe string Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getHandler' and count(parameter)=0]"
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				const int __stackAllocLimit = 128;
				try {
					// Calls getHandler by name and JNI signature; the peer table picks virtual or
					// non-virtual dispatch from this instance's type.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHandler.()Ljava/lang/String;", this, null);
					// Turns the returned Java string into a managed string; TransferLocalRef hands
					// the local reference to the conversion, which frees it.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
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
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes the managed box back to Java as a local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				const int __stackAllocLimit = 128;
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", this, null);
					// Wraps the returned reference as a SampleDescriptionBox, reusing an existing
					// wrapper for the same Java object if there is one, and takes over the local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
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
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed sample list into a Java List local reference for the Java
			// caller.
			return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getSamples' and count(parameter)=0]"
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				const int __stackAllocLimit = 128;
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSamples.()Ljava/util/List;", this, null);
					// Wraps the returned java.util.List as an IList of ISample and takes over its
					// local reference.
					return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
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
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts TrackMetaData for Java in the same way as the box callback.
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='getTrackMetaData' and count(parameter)=0]"
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				const int __stackAllocLimit = 128;
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", this, null);
					// Wraps the returned metadata object and takes ownership of its local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AppendTrack']/method[@name='appendTracknames' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track...']]"
		[Register ("appendTracknames", "([Lcom/googlecode/mp4parser/authoring/Track;)Ljava/lang/String;", "")]
		public unsafe static string AppendTracknames (params global::Com.Googlecode.Mp4parser.Authoring.ITrack[] tracks)
		{
			const int __stackAllocLimit = 128;
			// Marshals the array exactly as the constructor does. No instance is involved, so the
			// call goes through StaticMethods and no handle check comes first.
			IntPtr native_tracks = global::Android.Runtime.JNIEnv.NewArray (tracks);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tracks);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("appendTracknames.([Lcom/googlecode/mp4parser/authoring/Track;)Ljava/lang/String;", __args);
				// The Java string result becomes a managed string and its local reference is
				// released.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// As in the constructor, the array is copied back and freed only when tracks was
				// non-null, whether or not the Java call threw.
				if (tracks != null) {
					global::Android.Runtime.JNIEnv.CopyArray (native_tracks, tracks);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_tracks);
				}
				global::System.GC.KeepAlive (tracks);
			}
		}

		static Delegate cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Lets a Java call to close() reach a managed override of Close on a subclass instance.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			const int __stackAllocLimit = 128;
			try {
				// Forwards to Java close(); there is no value to marshal, so only the receiver and
				// signature are passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("close.()V", this, null);
			} finally {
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
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.AppendTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed durations into a new Java long[] that is returned to the Java
			// caller.
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override unsafe long[] GetSampleDurations ()
		{
			const int __stackAllocLimit = 128;
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDurations.()[J", this, null);
				// Copies the Java long[] (signature [J) into a new managed long[] and releases the
				// local reference, so editing the returned array does not touch the Java side.
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

	}
}
