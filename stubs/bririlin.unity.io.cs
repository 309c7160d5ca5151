// Stand-in for the maker's framework (bririlin.unity.io): big-endian stream helpers and the
// network's last error text. No network is reached.
using System.IO;
using java.io;

namespace bririlin.unity.io
{
	public static class StreamUtil
	{
		public static void WriteInt(OutputStream os, int value)
		{
			WriteShort(os, (short)(value >> 16));
			WriteShort(os, (short)value);
		}

		public static void WriteShort(OutputStream os, short value)
		{
			os.Write(value >> 8);
			os.Write(value);
		}

		public static void WriteByte(OutputStream os, sbyte value)
		{
			os.Write(value);
		}

		public static int ReadInt(InputStream stream)
		{
			int hi = ReadShort(stream);
			return (hi << 16) | (ushort)ReadShort(stream);
		}

		public static short ReadShort(InputStream stream)
		{
			int hi = ReadUnsigned(stream);
			return (short)((hi << 8) | ReadUnsigned(stream));
		}

		public static sbyte ReadByte(InputStream stream)
		{
			return (sbyte)ReadUnsigned(stream);
		}

		private static int ReadUnsigned(InputStream stream)
		{
			int b = stream.Read();
			if (b < 0)
			{
				throw new EndOfStreamException();
			}
			return b;
		}
	}

	public static class Http
	{
		/// <summary>
		/// The text of the last network error, null when there was none.
		/// </summary>
		public static string errorText;

		public static string GetErrorText()
		{
			return errorText;
		}
	}
}
