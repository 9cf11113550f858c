// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring {

	/// <summary>
	/// Binds the Java AbstractTrack, which derives directly from java.lang.Object and implements
	/// Track; managed tracks subclass it and must supply the abstract members.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/AbstractTrack", DoNotGenerateAcw=true)]
	public abstract class AbstractTrack : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.ITrack {
		/// <summary>
		/// Method IDs here resolve against AbstractTrack's Java class, and the invoker below keeps
		/// a separate cache under its own managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/AbstractTrack", typeof (AbstractTrack));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps an existing Java track; AbstractTrackInvoker and managed subclasses chain their
		/// wrapping constructors here.
		/// </summary>
		protected AbstractTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Public on an abstract class, so in practice only subclasses call it; a subclass gets its
		/// own Java peer class created with name as the argument.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe AbstractTrack (string name) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/lang/String;)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// name becomes a Java String local reference that exists only for the constructor
			// call.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The name's local reference is freed even when creation throws; a Java object
				// that kept the string holds its own reference.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		/// <summary>
		/// JavaList wraps the returned java.util.List instead of copying it, so reads and writes go
		/// through JNI to the Java list itself.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries {
			[Register ("getCompositionTimeEntries", "()Ljava/util/List;", "")]
			get {
				const string __id = "getCompositionTimeEntries.()Ljava/util/List;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// FromJniHandle takes over the local reference, and the list wrapper then
					// keeps it alive.
					return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The track duration comes from Java getDuration on each read, as a 64-bit long.
		/// </summary>
		public virtual unsafe long Duration {
			[Register ("getDuration", "()J", "")]
			get {
				const string __id = "getDuration.()J";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Edits come back as a live wrapper over the Java List, like the composition time entries,
		/// with elements surfaced as Edit objects.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.Edit> Edits {
			[Register ("getEdits", "()Ljava/util/List;", "")]
			get {
				const string __id = "getEdits.()Ljava/util/List;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.Edit>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Abstract with no managed body: a managed subclass must provide it, and for Java-only
		/// tracks AbstractTrackInvoker supplies it by calling into Java.
		/// </summary>
		public abstract unsafe string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "")]
			get;
		}

		/// <summary>
		/// Name is read from Java each time and copied into a managed string, with the local
		/// reference released.
		/// </summary>
		public virtual unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// The dependency entries arrive as a JavaList wrapper over the Java list, with each
		/// element surfaced as a SampleDependencyTypeBox.Entry.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies {
			[Register ("getSampleDependencies", "()Ljava/util/List;", "")]
			get {
				const string __id = "getSampleDependencies.()Ljava/util/List;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Must be implemented by subclasses; the invoker's version returns a SampleDescriptionBox
		/// wrapper that owns the returned reference.
		/// </summary>
		public abstract unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "")]
			get;
		}

		/// <summary>
		/// JavaDictionary wraps the returned java.util.Map; its keys surface as GroupEntry wrappers
		/// and its values, Java long[] arrays, surface as managed long[].
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]> SampleGroups {
			[Register ("getSampleGroups", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getSampleGroups.()Ljava/util/Map;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Android.Runtime.JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Subclasses must provide the sample list; on the invoker it arrives as a JavaList of
		/// ISample interface wrappers.
		/// </summary>
		public abstract unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "")]
			get;
		}

		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox SubsampleInformationBox {
			[Register ("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "")]
			get {
				const string __id = "getSubsampleInformationBox.()Lcom/coremedia/iso/boxes/SubSampleInformationBox;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// GetObject returns null when the Java getter returns null; otherwise the
					// wrapper owns the returned reference.
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Abstract; the invoker fetches the metadata through an abstract call and wraps the
		/// result.
		/// </summary>
		public abstract unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "")]
			get;
		}

		/// <summary>
		/// Abstract and declared without unsafe, since it has no body here; the invoker provides
		/// the JNI call.
		/// </summary>
		[Register ("getSampleDurations", "()[J", "")]
		public abstract long[] GetSampleDurations ();

		[Register ("getSyncSamples", "()[J", "")]
		public virtual unsafe long[] GetSyncSamples ()
		{
			const string __id = "getSyncSamples.()[J";
			try {
				JniArgumentValue* __args = null;
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Java's long[] result is read into a managed long[] through GetArray, and the
				// local reference is released.
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		/// <summary>
		/// Abstract like the other track members, with its Java counterpart "()V"; the invoker
		/// forwards it as a void abstract call.
		/// </summary>
		[Register ("close", "()V", "")]
		public abstract void Close ();
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/AbstractTrack", DoNotGenerateAcw=true)]
	internal partial class AbstractTrackInvoker : AbstractTrack {
		public AbstractTrackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Its cache is keyed to the invoker type, so each forwarded call is a plain virtual call
		/// to the Java object's own implementation.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/AbstractTrack", typeof (AbstractTrackInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public override unsafe string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getHandler.()Ljava/lang/String;";
				try {
					JniArgumentValue* __args = null;
					// The abstract form of the call dispatches straight to the Java subclass's
					// getHandler.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// The returned Java String is copied into a managed string and its local
					// reference is released.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public override unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "")]
			get {
				const string __id = "getSampleDescriptionBox.()Lcom/coremedia/iso/boxes/SampleDescriptionBox;";
				try {
					JniArgumentValue* __args = null;
					// The result is wrapped as a SampleDescriptionBox that takes over the local
					// reference.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public override unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "")]
			get {
				const string __id = "getSamples.()Ljava/util/List;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// The sample list is wrapped rather than copied, so each ISample element is
					// fetched through JNI as it is used.
					return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public override unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "")]
			get {
				const string __id = "getTrackMetaData.()Lcom/googlecode/mp4parser/authoring/TrackMetaData;";
				try {
					JniArgumentValue* __args = null;
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
					// GetObject wraps the returned metadata object and takes over its local
					// reference.
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[Register ("getSampleDurations", "()[J", "")]
		public override unsafe long[] GetSampleDurations ()
		{
			const string __id = "getSampleDurations.()[J";
			try {
				JniArgumentValue* __args = null;
				// In JNI a long[] is an object, so the object form of the abstract call is used
				// and GetArray then turns the result into a managed array.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return (long[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		[Register ("close", "()V", "")]
		public override unsafe void Close ()
		{
			const string __id = "close.()V";
			try {
				JniArgumentValue* __args = null;
				// With no arguments and no return value, this forwards directly to the Java
				// object's close.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
			}
		}
	}
}
