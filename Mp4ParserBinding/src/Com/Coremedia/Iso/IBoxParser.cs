/*
 * Binds the Java BoxParser interface, whose single method reads one box from a data source into a
 * given container.
 */
namespace Com.Coremedia.Iso
{
	[global::Android.Runtime.Register ("com/coremedia/iso/BoxParser", "", "Com.Coremedia.Iso.IBoxParserInvoker")]
	public interface IBoxParser : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// Returns an IBox; p0 is the data source and p1 is the container passed with it.
		/// </summary>
		[global::Android.Runtime.Register ("parseBox", "(Lcom/googlecode/mp4parser/DataSource;Lcom/coremedia/iso/boxes/Container;)Lcom/coremedia/iso/boxes/Box;", "GetParseBox_Lcom_googlecode_mp4parser_DataSource_Lcom_coremedia_iso_boxes_Container_Handler:Com.Coremedia.Iso.IBoxParserInvoker, Mp4ParserBinding")]
		global::Com.Coremedia.Iso.Boxes.IBox ParseBox (global::Com.Googlecode.Mp4parser.IDataSource p0, global::Com.Coremedia.Iso.Boxes.IContainer p1);
	}
}
