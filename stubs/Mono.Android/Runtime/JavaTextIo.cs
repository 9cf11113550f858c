// Stand-in of the Android host's java.io readers and java.nio buffers and charsets that the app uses on its own
// (no binding needs them): plain managed versions that never touch the JVM.
using System;
using System.Linq;

namespace Java.IO
{
	public abstract partial class Reader : Java.Lang.Object, ICloseable
	{
		public abstract void Close ();
	}

	public partial class InputStreamReader : Reader
	{
		internal readonly System.IO.StreamReader reader;
		public InputStreamReader (System.IO.Stream stream) : this (stream, null) { }
		public InputStreamReader (System.IO.Stream stream, Java.Nio.Charset.Charset charset)
		{
			reader = new System.IO.StreamReader (stream, charset?.encoding ?? System.Text.Encoding.UTF8);
		}
		public override void Close () => reader.Dispose ();
	}

	public partial class BufferedReader : Reader
	{
		readonly InputStreamReader input;
		public BufferedReader (InputStreamReader input) { this.input = input; }
		public string ReadLine () => input.reader.ReadLine ();
		public override void Close () => input.Close ();
	}

	public unsafe partial class File
	{
		public static readonly string Separator = "/";
		public File CanonicalFile => new File (CanonicalPath);
		public bool CanRead () => Exists () && HasMode (System.IO.UnixFileMode.UserRead);
		public bool CanWrite () => Exists () && HasMode (System.IO.UnixFileMode.UserWrite);
		bool HasMode (System.IO.UnixFileMode bit) => OperatingSystem.IsWindows () || (System.IO.File.GetUnixFileMode (Path) & bit) != 0;

		/// <summary>Sets the owner's read permission, as the file system allows.</summary>
		public bool SetReadable (bool readable)
		{
			if (!System.IO.File.Exists (Path) || OperatingSystem.IsWindows ())
				return false;
			var mode = System.IO.File.GetUnixFileMode (Path);
			System.IO.File.SetUnixFileMode (Path, readable ? mode | System.IO.UnixFileMode.UserRead : mode & ~System.IO.UnixFileMode.UserRead);
			return true;
		}
	}
}

namespace Java.Nio
{
	public abstract partial class Buffer : Java.Lang.Object
	{
		protected Buffer () { }
		public abstract int Limit ();
	}

	public abstract partial class ByteBuffer
	{
		public static ByteBuffer Wrap (byte[] array) => new ArrayByteBuffer (array);
		protected ByteBuffer () { }
		public virtual int Limit () => 0;
		public virtual ByteBuffer Get (byte[] dst) => this;
		internal virtual byte[] Array => System.Array.Empty<byte> ();
	}

	sealed class ArrayByteBuffer : ByteBuffer
	{
		readonly byte[] array;
		int position;
		public ArrayByteBuffer (byte[] array) { this.array = array; }
		internal override byte[] Array => array;
		public override int Limit () => array.Length;
		public override ByteBuffer Get (byte[] dst)
		{
			// Underflow throws a plain Java.Lang.RuntimeException whose message names the case,
			// unlike java.nio, which throws BufferUnderflowException; as there, nothing is copied
			// and the position stays.
			if (dst.Length > array.Length - position)
				throw new Java.Lang.RuntimeException ("BufferUnderflowException");
			System.Array.Copy (array, position, dst, 0, dst.Length);
			position += dst.Length;
			return this;
		}
	}

	public sealed partial class CharBuffer : Buffer
	{
		internal readonly char[] array;
		int position;
		CharBuffer (char[] array) { this.array = array; }
		public static CharBuffer Wrap (char[] array) => new CharBuffer (array);
		public override int Limit () => array.Length;
		public CharBuffer Get (char[] dst)
		{
			if (dst.Length > array.Length - position)
				throw new Java.Lang.RuntimeException ("BufferUnderflowException");
			System.Array.Copy (array, position, dst, 0, dst.Length);
			position += dst.Length;
			return this;
		}
	}
}

namespace Java.Nio.Charset
{
	public sealed partial class Charset : Java.Lang.Object
	{
		internal readonly System.Text.Encoding encoding;
		Charset (System.Text.Encoding encoding) { this.encoding = encoding; }
		public static Charset ForName (string name) => new Charset (System.Text.Encoding.GetEncoding (name));
		public static Charset DefaultCharset () => new Charset (new System.Text.UTF8Encoding (false));
		/// <summary>
		/// Decodes the whole backing array whatever has already been read from it, and leaves the
		/// buffer's position alone, whereas java.nio decodes only the remaining bytes and consumes
		/// them.
		/// </summary>
		public CharBuffer Decode (ByteBuffer buffer) => CharBuffer.Wrap (encoding.GetChars (buffer.Array));
		public ByteBuffer Encode (CharBuffer buffer) => ByteBuffer.Wrap (encoding.GetBytes (buffer.array));
	}
}

namespace Android.Runtime
{
	public static partial class JavaObjectExtensions
	{
		/// <summary>The array behind a java.nio buffer.</summary>
		public static T[] ToArray<T> (this Java.Lang.Object value) => value switch {
			Java.Nio.ByteBuffer b => (T[]) (object) b.Array,
			Java.Nio.CharBuffer c => (T[]) (object) c.array,
			_ => Java.Lang.Object.ToArray<T> (value),
		};
	}
}
