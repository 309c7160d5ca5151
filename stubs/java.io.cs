// Stand-in for the Java-compatibility layer's java.io: byte streams over System.IO streams.
using System.IO;

namespace java.io
{
	public class OutputStream
	{
		protected Stream stream;

		public void Write(int b)
		{
			stream.WriteByte((byte)b);
		}

		public void Close()
		{
			stream.Dispose();
		}
	}

	public class InputStream
	{
		protected Stream stream;

		/// <summary>
		/// The next byte, or -1 at the end of the stream.
		/// </summary>
		public int Read()
		{
			return stream.ReadByte();
		}

		public void Close()
		{
			stream.Dispose();
		}
	}

	public class ByteArrayOutputStream : OutputStream
	{
		public ByteArrayOutputStream()
		{
			stream = new MemoryStream();
		}

		public byte[] ToByteArray()
		{
			return ((MemoryStream)stream).ToArray();
		}
	}

	public class ByteArrayInputStream : InputStream
	{
		public ByteArrayInputStream(byte[] buf)
		{
			stream = new MemoryStream(buf);
		}
	}
}
