// Missing from the generated binding; written as the binding generator writes the types beside it, from isoparser 1.1.22 (javap).
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Builder {

	[Register ("com/googlecode/mp4parser/authoring/builder/Mp4Builder", "", "Com.Googlecode.Mp4parser.Authoring.Builder.IMp4BuilderInvoker")]
	public partial interface IMp4Builder : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {

		[Register ("build", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Container;", "")]
		global::Com.Coremedia.Iso.Boxes.IContainer Build (global::Com.Googlecode.Mp4parser.Authoring.Movie movie);
	}
}
