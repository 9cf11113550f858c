/*
 * Binds the Java DataSource interface, a closeable source that IBox.Parse and IBoxParser.ParseBox
 * take as input. It offers reading into buffers, a movable position, total size, mapping a range
 * to a ByteBuffer, and copying a range to a channel.
 */
namespace Com.Googlecode.Mp4parser {
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/DataSource", "", "Com.Googlecode.Mp4parser.IDataSourceInvoker")]
	public interface IDataSource : global::Java.IO.ICloseable, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler:Com.Googlecode.Mp4parser.IDataSourceInvoker, Mp4ParserBinding")]
		void Close ();

		/// <summary>
		/// Two longs (JJ) in, a ByteBuffer out; the argument order follows the JNI signature.
		/// </summary>
		[global::Android.Runtime.Register ("map", "(JJ)Ljava/nio/ByteBuffer;", "GetMap_JJHandler:Com.Googlecode.Mp4parser.IDataSourceInvoker, Mp4ParserBinding")]
		global::Java.Nio.ByteBuffer Map (long p0, long p1);

		/// <summary>
		/// Position is split into two overloads because Java uses one name for get (returns J) and
		/// set (takes J).
		/// </summary>
		[global::Android.Runtime.Register ("position", "()J", "GetPositionHandler:Com.Googlecode.Mp4parser.IDataSourceInvoker, Mp4ParserBinding")]
		long Position ();

		[global::Android.Runtime.Register ("position", "(J)V", "GetPosition_JHandler:Com.Googlecode.Mp4parser.IDataSourceInvoker, Mp4ParserBinding")]
		void Position (long p0);

		/// <summary>
		/// Reads into the given buffer and returns a Java int.
		/// </summary>
		[global::Android.Runtime.Register ("read", "(Ljava/nio/ByteBuffer;)I", "GetRead_Ljava_nio_ByteBuffer_Handler:Com.Googlecode.Mp4parser.IDataSourceInvoker, Mp4ParserBinding")]
		int Read (global::Java.Nio.ByteBuffer p0);

		[global::Android.Runtime.Register ("size", "()J", "GetSizeHandler:Com.Googlecode.Mp4parser.IDataSourceInvoker, Mp4ParserBinding")]
		long Size ();

		/// <summary>
		/// Takes two longs and a writable channel and returns a long (J).
		/// </summary>
		[global::Android.Runtime.Register ("transferTo", "(JJLjava/nio/channels/WritableByteChannel;)J", "GetTransferTo_JJLjava_nio_channels_WritableByteChannel_Handler:Com.Googlecode.Mp4parser.IDataSourceInvoker, Mp4ParserBinding")]
		long TransferTo (long p0, long p1, global::Java.Nio.Channels.IWritableByteChannel p2);
	}
}
