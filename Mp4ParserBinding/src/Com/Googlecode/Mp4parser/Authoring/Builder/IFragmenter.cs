// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Builder {

	[Register ("com/googlecode/mp4parser/authoring/builder/Fragmenter", "", "Com.Googlecode.Mp4parser.Authoring.Builder.IFragmenterInvoker")]
	public partial interface IFragmenter : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[Register ("sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;)[J", "")]
		long[] SampleNumbers (global::Com.Googlecode.Mp4parser.Authoring.ITrack track);
	}
}
