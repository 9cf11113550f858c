/*
 * Binds the Java SampleEntry interface as ISampleEntry, which extends both IBox and IContainer, so
 * an entry is handled as a box and can also hold child boxes.
 */
namespace Com.Coremedia.Iso.Boxes.Sampleentry {
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/sampleentry/SampleEntry", "", "Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntryInvoker")]
	public interface ISampleEntry : global::Com.Coremedia.Iso.Boxes.IBox, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, global::Com.Coremedia.Iso.Boxes.IContainer
	{

		/// <summary>
		/// Java int (I) with separate getter and setter methods.
		/// </summary>
		int DataReferenceIndex {

			[global::Android.Runtime.Register ("getDataReferenceIndex", "()I", "GetGetDataReferenceIndexHandler:Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntryInvoker, Mp4ParserBinding")] get;

			[global::Android.Runtime.Register ("setDataReferenceIndex", "(I)V", "GetSetDataReferenceIndex_IHandler:Com.Coremedia.Iso.Boxes.Sampleentry.ISampleEntryInvoker, Mp4ParserBinding")] set;
		}
	}

}
