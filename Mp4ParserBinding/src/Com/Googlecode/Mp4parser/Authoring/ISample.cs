/*
 * Binds the Java Sample interface: a sample's bytes can be read as a ByteBuffer, written to a
 * channel, and its length read as a long.
 */
namespace Com.Googlecode.Mp4parser.Authoring {
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/Sample", "", "Com.Googlecode.Mp4parser.Authoring.ISampleInvoker")]
	public interface ISample : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// No arguments; returns the sample content as a java.nio.ByteBuffer.
		/// </summary>
		[global::Android.Runtime.Register ("asByteBuffer", "()Ljava/nio/ByteBuffer;", "GetAsByteBufferHandler:Com.Googlecode.Mp4parser.Authoring.ISampleInvoker, Mp4ParserBinding")]
		global::Java.Nio.ByteBuffer AsByteBuffer ();

		/// <summary>
		/// Takes a writable channel and returns nothing (V).
		/// </summary>
		[global::Android.Runtime.Register ("writeTo", "(Ljava/nio/channels/WritableByteChannel;)V", "GetWriteTo_Ljava_nio_channels_WritableByteChannel_Handler:Com.Googlecode.Mp4parser.Authoring.ISampleInvoker, Mp4ParserBinding")]
		void WriteTo (global::Java.Nio.Channels.IWritableByteChannel p0);

		long Size {

			[global::Android.Runtime.Register ("getSize", "()J", "GetGetSizeHandler:Com.Googlecode.Mp4parser.Authoring.ISampleInvoker, Mp4ParserBinding")] get;
		}
	}
}
