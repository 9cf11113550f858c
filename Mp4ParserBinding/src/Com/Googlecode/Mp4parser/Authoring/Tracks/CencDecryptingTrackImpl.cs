/*
 * Exposes a Java track class to managed code; instances reach managed code by wrapping existing
 * Java references through the protected constructor. The getters for handler, sample description
 * box, samples, metadata and sample durations, and the Close method, each forward to the Java
 * method through the shared _members table and convert the returned local reference. Paired cached
 * delegates and n_ callbacks let Java calls on a managed subclass instance run that subclass's
 * overrides.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencDecryptingTrackImpl']"
	[Register ("com/googlecode/mp4parser/authoring/tracks/CencDecryptingTrackImpl", DoNotGenerateAcw=true)]
	public partial class CencDecryptingTrackImpl : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack {
		/// <summary>
		/// Class handle for this Java type, resolved through the peer table and hiding
		/// AbstractTrack's class_ref.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives JNI calls this class's peer table, so method IDs come from this class and not from
		/// its base.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Compared with the instance's runtime type: a mismatch marks a managed subclass, whose
		/// base calls must then be made non-virtually against this class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass for that comparison.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether the wrapper owns the
		/// reference it is given.
		/// </summary>
		protected CencDecryptingTrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Created once per type and shared by every member below; it caches the Java class and the
		/// method IDs looked up by name and signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/CencDecryptingTrackImpl", typeof (CencDecryptingTrackImpl));

		/// <summary>
		/// Cached callback delegate, filled in lazily by the method below.
		/// </summary>
		static Delegate cb_getHandler;
#pragma warning disable 0169
		/// <summary>
		/// Its name appears in the Register attribute on Handler, which is how the runtime finds it
		/// when a managed subclass registers native methods.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_getHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			// The Java caller keeps ownership of the receiver reference, so the peer lookup does
			// not transfer it.
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencDecryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns a new Java string built from the managed Handler, which may be overridden.
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		public override unsafe string Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencDecryptingTrackImpl']/method[@name='getHandler' and count(parameter)=0]"
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				const int __stackAllocLimit = 128;
				try {
					// The method is found by string name plus JNI signature; a signature that does
					// not match the Java class makes the lookup fail at run time.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHandler.()Ljava/lang/String;", this, null);
					// The local reference is consumed by the conversion, so no further cleanup is
					// needed afterwards.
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

		/// <summary>
		/// Callback Java reaches through getSampleDescriptionBox on a managed subclass instance.
		/// </summary>
		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencDecryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands the managed box back as a local reference owned by the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencDecryptingTrackImpl']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				const int __stackAllocLimit = 128;
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", this, null);
					// Reuses or creates the managed wrapper for the returned box and takes
					// ownership of its local reference.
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
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencDecryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Java receives a List local reference built from the managed Samples.
			return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencDecryptingTrackImpl']/method[@name='getSamples' and count(parameter)=0]"
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				const int __stackAllocLimit = 128;
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSamples.()Ljava/util/List;", this, null);
					// Wraps the Java list returned by getSamples as IList<ISample>, with the local
					// reference transferred.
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
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencDecryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same conversion as for the box, applied to the metadata object.
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='CencDecryptingTrackImpl']/method[@name='getTrackMetaData' and count(parameter)=0]"
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				const int __stackAllocLimit = 128;
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", this, null);
					// Metadata comes back wrapped as TrackMetaData, with ownership of the local
					// reference transferred.
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}


		static Delegate cb_close;
#pragma warning disable 0169
		/// <summary>
		/// Registered for close(), so Java-side calls to close on a subclass instance reach the
		/// managed Close override.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencDecryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			const int __stackAllocLimit = 128;
			try {
				// A void call: there is no return value to convert, and only the receiver and
				// signature go to Java.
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
			var __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencDecryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed long[] into a new Java long array for the caller.
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}
#pragma warning restore 0169

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2046:'UnconditionalSuppressMessageAttribute' has incompatible attributes on overridden method and base method.", Justification = "Workaround for https://github.com/xamarin/xamarin-android/issues/6701")]
		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override unsafe long[] GetSampleDurations ()
		{
			const int __stackAllocLimit = 128;
			try {
				// The ()[J signature means the Java method returns long[].
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDurations.()[J", this, null);
				// GetArray copies the elements into a fresh managed long[] and frees the Java
				// local reference.
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

	}
}
