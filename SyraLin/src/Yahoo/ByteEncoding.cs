/*
 * Converts between strings and byte arrays at one byte per character, with no text encoding
 * involved.
 */
using System.Text;

namespace Yahoo
{
	public class ByteEncoding
	{
		public static byte[] GetBytes(string text)
		{
			byte[] buffer = new byte[text.Length];

			for (int x = 0; x < text.Length; x++)
				buffer[x] = (byte) text[x];
			
			return buffer;
		}

		public static string GetString(byte[] data, int offset, int len)
		{
			StringBuilder str = new StringBuilder();

			for (int x = offset; x < offset+len; x++)
				str.Append((char) data[x]);

			return str.ToString();
		}

		public static string GetString(byte[] data)
		{
			return GetString(data, 0, data.Length);
		}
	}
}
