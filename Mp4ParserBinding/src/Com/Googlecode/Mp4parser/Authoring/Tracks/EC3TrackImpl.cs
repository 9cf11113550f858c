/*
 * Exposes a Java E-AC-3 track class and its nested BitStreamInfo class to C# through JNI. The
 * outer class has one constructor, which takes a data source. Each track property or method
 * forwards to the Java method with the same name and signature through a static _members table.
 * The paired static n_ methods and cached delegates let Java calls on the same methods reach a
 * managed override. BitStreamInfo keeps its own member table. Its six int properties read and
 * write the Java object's fields directly on every access, so values always reflect the current
 * Java state and each access makes a JNI call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/EC3TrackImpl", DoNotGenerateAcw=true)]
	public class EC3TrackImpl : global::Com.Googlecode.Mp4parser.Authoring.AbstractTrack
	{
		/// <summary>
		/// Returns the JNI class handle from this class's _members, hiding the base class's
		/// class_ref of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this type's member table, so base-level calls resolve against the
		/// EC3 Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java class and managed type, which the base class uses to tell an
		/// instance of exactly this type from a managed subclass.
		/// </summary>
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
		/// Wraps an existing Java object. transfer states whether the wrapper takes over the given
		/// reference.
		/// </summary>
		protected EC3TrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl']/constructor[@name='EC3TrackImpl' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.DataSource']]"
		[Register (".ctor", "(Lcom/googlecode/mp4parser/DataSource;)V", "")]
		public unsafe EC3TrackImpl (global::Com.Googlecode.Mp4parser.IDataSource dataSource) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A peer that is already attached, for example one set by a subclass or by the
			// runtime, means the Java object already exists, so no second one is made.
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null data source becomes a null Java reference. Any other value must derive
				// from Java.Lang.Object, or the cast throws before Java is reached.
				__args [0] = new global::Java.Interop.JniArgumentValue (dataSource == null ? IntPtr.Zero : ((global::Java.Lang.Object) dataSource).Handle);
				// Uses the runtime type, so a managed subclass gets its own Java class. The
				// signature string selects the Java constructor that takes only a DataSource.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", this.GetType (), __args);
				// The instance must own its handle before FinishCreateInstance, which runs against
				// this instance, so the order of these three calls matters.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/googlecode/mp4parser/DataSource;)V", this, __args);
			} finally {
				// Keeps dataSource alive until the Java constructor has finished with its handle,
				// including when it throws.
				global::System.GC.KeepAlive (dataSource);
			}
		}

		/// <summary>
		/// Holds the getHandler callback delegate, which is created the first time it is needed and
		/// reused afterwards.
		/// </summary>
		static Delegate? cb_getHandler;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on Handler names this method. The runtime calls it to bind Java's
		/// getHandler to n_GetHandler for managed subclasses.
		/// </summary>
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHandler);
			return cb_getHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer for the Java object without taking ownership of the
			// borrowed reference.
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the managed Handler property, so an override runs, and returns the
			// result as a new Java string.
			return JNIEnv.NewString (__this.Handler);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl']/method[@name='getHandler' and count(parameter)=0]"
		public override unsafe string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				try {
					// Looks up getHandler by the name and signature key and calls it virtually, so
					// a Java override is the one that runs.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getHandler.()Ljava/lang/String;", this, null);
					// Builds the managed string and releases the local reference that the call
					// returned.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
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
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed SampleDescriptionBox into a local JNI reference that is
			// returned to Java.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", this, null);
					// Wraps the returned Java box as SampleDescriptionBox and takes over its local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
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
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed list of samples into a java.util.List reference for the Java
			// caller.
			return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl']/method[@name='getSamples' and count(parameter)=0]"
		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSamples.()Ljava/util/List;", this, null);
					// Converts the raw java.util.List from getSamples into IList<ISample> and
					// takes ownership of the reference.
					return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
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
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Passes the managed TrackMetaData, which may come from an override, back to Java as a
			// local reference.
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl']/method[@name='getTrackMetaData' and count(parameter)=0]"
		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", this, null);
					// Returns a managed TrackMetaData wrapper that owns the local reference from
					// the call.
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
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
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards a Java-side close to the managed Close, so a subclass override runs.
			__this.Close ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			try {
				// Calls the Java close method virtually. A Java exception surfaces here as a
				// managed exception.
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
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the managed durations into a new Java long array for the caller.
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl']/method[@name='getSampleDurations' and count(parameter)=0]"
		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public override unsafe long[] GetSampleDurations ()
		{
			try {
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getSampleDurations.()[J", this, null);
				// "[J" is a Java long array. GetArray converts it to long[] and frees the returned
				// reference.
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		/// <summary>
		/// Maps this managed type to its JNI class name. All outer-class members go through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/EC3TrackImpl", typeof (global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl));

		// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl.BitStreamInfo']"
		[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/EC3TrackImpl$BitStreamInfo", DoNotGenerateAcw = true)]
		public class BitStreamInfo : global::Com.Googlecode.Mp4parser.Boxes.EC3SpecificBox.Entry
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl.BitStreamInfo']/field[@name='bitrate']"
			[Register ("bitrate")]
			public int Bitrate {
				get {
					int __v = _members.InstanceFields.GetInt32Value ("bitrate.I", this);
					return __v;
				}
				// Writes straight into the Java field, so Java code that reads the same object
				// sees the new value right away.
				set {
					try {
						_members.InstanceFields.SetValue ("bitrate.I", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl.BitStreamInfo']/field[@name='chanmap']"
			[Register ("chanmap")]
			public int Chanmap {
				get {
					// Reads the int field chanmap from the Java object each time. Nothing is
					// cached on the managed side.
					int __v = _members.InstanceFields.GetInt32Value ("chanmap.I", this);
					return __v;
				}
				set {
					try {
						// Stores the value into the Java chanmap field of this BitStreamInfo.
						_members.InstanceFields.SetValue ("chanmap.I", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl.BitStreamInfo']/field[@name='frameSize']"
			[Register ("frameSize")]
			public int FrameSize {
				get {
					// Reads the Java int field frameSize through this nested class's own member
					// table.
					int __v = _members.InstanceFields.GetInt32Value ("frameSize.I", this);
					return __v;
				}
				set {
					try {
						// Writes frameSize on the Java object. Values are passed through as-is,
						// with no range check here.
						_members.InstanceFields.SetValue ("frameSize.I", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl.BitStreamInfo']/field[@name='samplerate']"
			[Register ("samplerate")]
			public int Samplerate {
				get {
					// Reads the Java int field samplerate directly.
					int __v = _members.InstanceFields.GetInt32Value ("samplerate.I", this);
					return __v;
				}
				set {
					try {
						// Sets the Java samplerate field to the given int.
						_members.InstanceFields.SetValue ("samplerate.I", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl.BitStreamInfo']/field[@name='strmtyp']"
			[Register ("strmtyp")]
			public int Strmtyp {
				get {
					// Reads the int field strmtyp from the Java object on every access.
					int __v = _members.InstanceFields.GetInt32Value ("strmtyp.I", this);
					return __v;
				}
				set {
					try {
						// Writes strmtyp on the Java object with no check on the value.
						_members.InstanceFields.SetValue ("strmtyp.I", this, value);
					} finally {
					}
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl.BitStreamInfo']/field[@name='substreamid']"
			[Register ("substreamid")]
			public int Substreamid {
				get {
					// Reads the Java int field substreamid.
					int __v = _members.InstanceFields.GetInt32Value ("substreamid.I", this);
					return __v;
				}
				set {
					try {
						// Writes substreamid straight to the Java field.
						_members.InstanceFields.SetValue ("substreamid.I", this, value);
					} finally {
					}
				}
			}

			/// <summary>
			/// Inside BitStreamInfo, _members resolves to the nested class's own field, so this
			/// returns the BitStreamInfo class handle and not the outer track class.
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
			/// Wraps an existing Java BitStreamInfo object. transfer states who owns the reference.
			/// </summary>
			protected BitStreamInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='EC3TrackImpl.BitStreamInfo']/constructor[@name='EC3TrackImpl.BitStreamInfo' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe BitStreamInfo () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// The constructor returns early when a Java peer is already attached, so a second
				// object is never created.
				if (Handle != global::System.IntPtr.Zero)
					return;

				try {

					// A null argument array matches the no-argument signature "()V". The runtime
					// type is passed, so subclasses get their own Java class.
					var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
				} finally {
				}
			}

			/// <summary>
			/// The "$" in the JNI name marks a nested Java class. This table is separate from the
			/// outer class's _members and serves every member of BitStreamInfo.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/tracks/EC3TrackImpl$BitStreamInfo", typeof (global::Com.Googlecode.Mp4parser.Authoring.Tracks.EC3TrackImpl.BitStreamInfo));
		}
	}
}
