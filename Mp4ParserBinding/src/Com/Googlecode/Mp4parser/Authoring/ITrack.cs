// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring {

	[Register ("com/googlecode/mp4parser/authoring/Track", "", "Com.Googlecode.Mp4parser.Authoring.ITrackInvoker")]
	public partial interface ITrack : global::Java.IO.ICloseable, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Each getter is tied to its Java method by the Register attribute. List returns from
		/// java.util.List surface as IList of the bound entry types.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries {
			[Register ("getCompositionTimeEntries", "()Ljava/util/List;", "")]
			get;
		}

		/// <summary>
		/// Read through getDuration as a Java long.
		/// </summary>
		long Duration {
			[Register ("getDuration", "()J", "")]
			get;
		}

		/// <summary>
		/// Entries are the Edit peer type from this namespace, wrapped around Java Edit objects.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.Edit> Edits {
			[Register ("getEdits", "()Ljava/util/List;", "")]
			get;
		}

		string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "")]
			get;
		}

		string Name {
			[Register ("getName", "()Ljava/lang/String;", "")]
			get;
		}

		global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies {
			[Register ("getSampleDependencies", "()Ljava/util/List;", "")]
			get;
		}

		global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "")]
			get;
		}

		/// <summary>
		/// getSampleGroups returns a java.util.Map, exposed here as a dictionary from GroupEntry to
		/// long arrays.
		/// </summary>
		global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]> SampleGroups {
			[Register ("getSampleGroups", "()Ljava/util/Map;", "")]
			get;
		}

		/// <summary>
		/// Each element is an ISample; a Java sample with no richer managed type is wrapped by
		/// ISampleInvoker.
		/// </summary>
		global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "")]
			get;
		}

		global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox SubsampleInformationBox {
			[Register ("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "")]
			get;
		}

		global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "")]
			get;
		}

		/// <summary>
		/// Both methods return Java long arrays, signature ()[J, as managed long[].
		/// </summary>
		[Register ("getSampleDurations", "()[J", "")]
		long[] GetSampleDurations ();

		[Register ("getSyncSamples", "()[J", "")]
		long[] GetSyncSamples ();
	}
}
