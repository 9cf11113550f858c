/*
 * Wraps the Java container box com/coremedia/iso/boxes/SampleTableBox so .NET code can reach its
 * child tables: chunk offsets, composition time offsets, sample dependency types, sample
 * descriptions, sample sizes, sample-to-chunk mapping, sync samples and time-to-sample. Each child
 * has a read-only virtual property that calls the matching Java getter through the shared _members
 * table and returns a managed wrapper for the result, or null when the Java reference is null. For
 * Java-to-managed calls, the Register attribute on each getter names a handler that creates a
 * delegate for an n_ method once and caches it in a cb_ field. That n_ method reads the managed
 * property and returns a local JNI reference to the result. Construction uses the same create,
 * bind, then construct order as SampleSizeBox.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Coremedia.Iso.Boxes {
	/// <summary>
	/// <para>The sample table contains all the time and data indexing of the media samples in a track. Using the tables here, it is possible to locate samples in time, determine their type (e.g. I-frame or not), and determine their size, container, and offset into that container.  <para> If the track that contains the Sample Table is a video track,  then the <code>SampleDescription</code> (stsd)  can be extended to include any contained MPEG-4 video elementary stream -- (informative, per ISO SDT Rec) specifically the appropriate decoder configuration record.  Note however that these are only valid for video tracks (per 14496-1).  </para>  Note: in the absence (that is, empty) of any optional tables, it can be assumed that: the composition time equals the decoding time;  synchronization is not restricted to specific samples </para>
	/// </summary>
	/// <java-name>
	/// com/coremedia/iso/boxes/SampleTableBox
	/// </java-name>
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/SampleTableBox", DoNotGenerateAcw=true)]
	public partial class SampleTableBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// One cached delegate per bound getter, eight in all, each filled on the first request to
		/// its Get...Handler method and reused after that.
		/// </summary>
		static Delegate cb_getChunkOffsetBox;
		static Delegate cb_getCompositionTimeToSample;
		static Delegate cb_getSampleDependencyTypeBox;
		static Delegate cb_getSampleDescriptionBox;
		static Delegate cb_getSampleSizeBox;
		static Delegate cb_getSampleToChunkBox;
		static Delegate cb_getSyncSampleBox;
		static Delegate cb_getTimeToSampleBox;
	
		/// <summary>
		/// Hides the base class's class_ref, so this type reports its own Java class handle taken
		/// from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
	
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
	
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Attaches the wrapper to an existing Java object; transfer decides whether the wrapper
		/// takes over the JNI reference it is given.
		/// </summary>
		protected SampleTableBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Object return types in these signatures are spelled L...; (for example
		/// "getSyncSampleBox.()Lcom/coremedia/iso/boxes/SyncSampleBox;"), and each string must
		/// match the Java method exactly or the method lookup fails when the call is made.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/coremedia/iso/boxes/SampleTableBox", typeof (SampleTableBox));
	
		/// <java-name>
		/// ()V
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SampleTableBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached, so one wrapper never ends up
			// with two Java instances.
			if (Handle != IntPtr.Zero)
				return;
		
			try {
				JniObjectReference o;
				// The Java object is made for GetType(), so a managed subclass gets its own Java
				// counterpart. The handle is stored before FinishCreateInstance runs the ()V
				// constructor.
				o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		/// <summary>
		/// This method and the other seven handlers follow the same pattern: the first call wraps
		/// the n_ method in a delegate and stores it, and later calls return the stored one.
		/// </summary>
		static Delegate GetGetChunkOffsetBoxHandler ()
		{
			if (cb_getChunkOffsetBox == null)
				cb_getChunkOffsetBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetChunkOffsetBox);
			return cb_getChunkOffsetBox;
		}

		/// <summary>
		/// Reads the managed property, which a subclass may override, and turns the result into a
		/// local reference that Java can use after the call returns.
		/// </summary>
		static IntPtr n_GetChunkOffsetBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			try {
				return JNIEnv.ToLocalJniHandle (__this.ChunkOffsetBox);
			} finally {
			}
		}

		/// <summary>
		/// Virtual, so a managed subclass can replace it. Java callers then reach the override
		/// through n_GetChunkOffsetBox, while managed callers reach the Java getter.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.ChunkOffsetBox? ChunkOffsetBox {
			[global::Android.Runtime.Register ("getChunkOffsetBox", "()Lcom/coremedia/iso/boxes/ChunkOffsetBox;", "GetGetChunkOffsetBoxHandler")]
			get
			{
				const string __id = "getChunkOffsetBox.()Lcom/coremedia/iso/boxes/ChunkOffsetBox;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets GetObject take over the returned local reference and
					// return the managed wrapper for that Java object; a zero handle gives null.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ChunkOffsetBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetCompositionTimeToSampleHandler ()
		{
			if (cb_getCompositionTimeToSample == null)
				cb_getCompositionTimeToSample = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCompositionTimeToSample);
			return cb_getCompositionTimeToSample;
		}

		/// <summary>
		/// Same route as n_GetChunkOffsetBox, for the composition time table.
		/// </summary>
		static IntPtr n_GetCompositionTimeToSample (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			try {
				return JNIEnv.ToLocalJniHandle (__this.CompositionTimeToSample);
			} finally {
			}
		}

		/// <summary>
		/// The property type is CompositionTimeToSample and not a ...Box name, matching the Java
		/// getter's declared return type; it is nullable because the Java getter may return null.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample? CompositionTimeToSample {
			[global::Android.Runtime.Register ("getCompositionTimeToSample", "()Lcom/coremedia/iso/boxes/CompositionTimeToSample;", "GetGetCompositionTimeToSampleHandler")]
			get
			{
				const string __id = "getCompositionTimeToSample.()Lcom/coremedia/iso/boxes/CompositionTimeToSample;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetSampleDependencyTypeBoxHandler ()
		{
			if (cb_getSampleDependencyTypeBox == null)
				cb_getSampleDependencyTypeBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDependencyTypeBox);
			return cb_getSampleDependencyTypeBox;
		}

		/// <summary>
		/// Java-to-managed entry for getSampleDependencyTypeBox. The wrapper for native__this is
		/// looked up without taking over the caller's reference.
		/// </summary>
		static IntPtr n_GetSampleDependencyTypeBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			try {
				return JNIEnv.ToLocalJniHandle (__this.SampleDependencyTypeBox);
			} finally {
			}
		}

		/// <summary>
		/// Returns null whenever the Java getter returns null, so callers must check the result
		/// before use.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox? SampleDependencyTypeBox {
			[global::Android.Runtime.Register ("getSampleDependencyTypeBox", "()Lcom/coremedia/iso/boxes/SampleDependencyTypeBox;", "GetGetSampleDependencyTypeBoxHandler")]
			get
			{
				const string __id = "getSampleDependencyTypeBox.()Lcom/coremedia/iso/boxes/SampleDependencyTypeBox;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		/// <summary>
		/// Java-to-managed entry for getSampleDescriptionBox; the property's value, possibly from a
		/// managed override, is converted to a local reference.
		/// </summary>
		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			try {
				return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
			} finally {
			}
		}

		/// <summary>
		/// The wrapper is typed as SampleDescriptionBox; getting it back through GetObject yields a
		/// managed object of that binding type for the Java result.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox? SampleDescriptionBox {
			[global::Android.Runtime.Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get
			{
				const string __id = "getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetSampleSizeBoxHandler ()
		{
			if (cb_getSampleSizeBox == null)
				cb_getSampleSizeBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleSizeBox);
			return cb_getSampleSizeBox;
		}

		/// <summary>
		/// Java-to-managed entry for getSampleSizeBox; the returned reference points to the same
		/// Java box that the managed property returned.
		/// </summary>
		static IntPtr n_GetSampleSizeBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			try {
				return JNIEnv.ToLocalJniHandle (__this.SampleSizeBox);
			} finally {
			}
		}

		/// <summary>
		/// Gives the SampleSizeBox binding from the other wrapper, so per-sample sizes are read
		/// through its SampleCount, SampleSize and GetSampleSizes members.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleSizeBox? SampleSizeBox {
			[global::Android.Runtime.Register ("getSampleSizeBox", "()Lcom/coremedia/iso/boxes/SampleSizeBox;", "GetGetSampleSizeBoxHandler")]
			get
			{
				const string __id = "getSampleSizeBox.()Lcom/coremedia/iso/boxes/SampleSizeBox;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetSampleToChunkBoxHandler ()
		{
			if (cb_getSampleToChunkBox == null)
				cb_getSampleToChunkBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSampleToChunkBox);
			return cb_getSampleToChunkBox;
		}

		/// <summary>
		/// Java-to-managed entry for getSampleToChunkBox, with the same ownership rules as the
		/// other n_ methods: no ownership of native__this is taken, and a new local reference is
		/// returned.
		/// </summary>
		static IntPtr n_GetSampleToChunkBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			try {
				return JNIEnv.ToLocalJniHandle (__this.SampleToChunkBox);
			} finally {
			}
		}

		/// <summary>
		/// Wraps the Java result with TransferLocalRef, so no local reference is left behind per
		/// call.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleToChunkBox? SampleToChunkBox {
			[global::Android.Runtime.Register ("getSampleToChunkBox", "()Lcom/coremedia/iso/boxes/SampleToChunkBox;", "GetGetSampleToChunkBoxHandler")]
			get
			{
				const string __id = "getSampleToChunkBox.()Lcom/coremedia/iso/boxes/SampleToChunkBox;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetSyncSampleBoxHandler ()
		{
			if (cb_getSyncSampleBox == null)
				cb_getSyncSampleBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSyncSampleBox);
			return cb_getSyncSampleBox;
		}

		/// <summary>
		/// Java-to-managed entry for getSyncSampleBox, converting the managed result to a local
		/// reference.
		/// </summary>
		static IntPtr n_GetSyncSampleBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			try {
				return JNIEnv.ToLocalJniHandle (__this.SyncSampleBox);
			} finally {
			}
		}

		/// <summary>
		/// Nullable like the other child getters; a null result is passed through as null and not
		/// as an empty wrapper.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SyncSampleBox? SyncSampleBox {
			[global::Android.Runtime.Register ("getSyncSampleBox", "()Lcom/coremedia/iso/boxes/SyncSampleBox;", "GetGetSyncSampleBoxHandler")]
			get
			{
				const string __id = "getSyncSampleBox.()Lcom/coremedia/iso/boxes/SyncSampleBox;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SyncSampleBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetTimeToSampleBoxHandler ()
		{
			if (cb_getTimeToSampleBox == null)
				cb_getTimeToSampleBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTimeToSampleBox);
			return cb_getTimeToSampleBox;
		}

		/// <summary>
		/// Java-to-managed entry for getTimeToSampleBox, the last of the eight handlers cached in
		/// cb_ fields.
		/// </summary>
		static IntPtr n_GetTimeToSampleBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			try {
				return JNIEnv.ToLocalJniHandle (__this.TimeToSampleBox);
			} finally {
			}
		}

		/// <summary>
		/// Calls Java getTimeToSampleBox through _members with no arguments and wraps the object it
		/// returns.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.TimeToSampleBox? TimeToSampleBox {
			[global::Android.Runtime.Register ("getTimeToSampleBox", "()Lcom/coremedia/iso/boxes/TimeToSampleBox;", "GetGetTimeToSampleBoxHandler")]
			get
			{
				const string __id = "getTimeToSampleBox.()Lcom/coremedia/iso/boxes/TimeToSampleBox;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
