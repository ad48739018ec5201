using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;

namespace Yahoo.Ymsg
{
	/// <summary>
	/// One YMSG packet. The 20-byte header is "YMSG", version (2 bytes), 2 zero bytes, payload
	/// length (2), service (2), status (4) and session id (4), all big-endian; the payload is
	/// key 0xC0 0x80 value 0xC0 0x80 pairs with the key as decimal text. A key that occurs more
	/// than once reads back as its values joined by commas.
	/// </summary>
	public class YmsgPacket
	{
		public const int Version = 10;
		private static readonly byte[] Separator = { 0xC0, 0x80 };

		public int Service;
		public int Status;
		private uint _sessionId;
		public NameValueCollection Data = new NameValueCollection();

		public YmsgPacket()
		{
		}

		public YmsgPacket(byte service)
		{
			Service = service;
		}

		public string SessionId
		{
			get { return _sessionId.ToString(); }
			set { _sessionId = uint.Parse(value); }
		}

		public YmsgPacket Add(int key, string value)
		{
			Data.Add(key.ToString(), value);
			return this;
		}

		/// <summary>
		/// The value of a key, or null when the packet does not carry it.
		/// </summary>
		public string this[int key]
		{
			get { return Data[key.ToString()]; }
		}

		public void WriteTo(Stream s)
		{
			MemoryStream payload = new MemoryStream();
			foreach (string key in Data.AllKeys)
				foreach (string value in Data.GetValues(key))
				{
					Append(payload, ByteEncoding.GetBytes(key));
					Append(payload, Separator);
					Append(payload, ByteEncoding.GetBytes(value ?? ""));
					Append(payload, Separator);
				}

			byte[] header = new byte[20];
			Encoding.ASCII.GetBytes("YMSG").CopyTo(header, 0);
			Put(header, 4, Version, 2);
			Put(header, 8, (int)payload.Length, 2);
			Put(header, 10, Service, 2);
			Put(header, 12, Status, 4);
			Put(header, 16, (int)_sessionId, 4);

			byte[] packet = new byte[20 + payload.Length];
			header.CopyTo(packet, 0);
			payload.ToArray().CopyTo(packet, 20);
			lock (s)
			{
				s.Write(packet, 0, packet.Length);
				s.Flush();
			}
		}

		/// <summary>
		/// Replaces this packet's contents with the next packet on the stream. Throws IOException
		/// when the stream ends or does not carry YMSG.
		/// </summary>
		public void ReadFrom(Stream s)
		{
			byte[] header = ReadFully(s, 20);
			if (Encoding.ASCII.GetString(header, 0, 4) != "YMSG")
				throw new IOException("Not a YMSG packet");
			int length = Get(header, 8, 2);
			Service = Get(header, 10, 2);
			Status = Get(header, 12, 4);
			_sessionId = (uint)Get(header, 16, 4);

			Data = new NameValueCollection();
			byte[] payload = ReadFully(s, length);
			string[] fields = new string[2];
			int n = 0, start = 0;
			for (int i = 0; i + 1 < payload.Length; i++)
			{
				if (payload[i] != 0xC0 || payload[i + 1] != 0x80)
					continue;
				fields[n++] = ByteEncoding.GetString(payload, start, i - start);
				if (n == 2)
				{
					Data.Add(fields[0], fields[1]);
					n = 0;
				}
				start = i + 2;
				i++;
			}
		}

		private static byte[] ReadFully(Stream s, int count)
		{
			byte[] buffer = new byte[count];
			int read = 0;
			while (read < count)
			{
				int r = s.Read(buffer, read, count - read);
				if (r <= 0)
					throw new IOException("Connection closed");
				read += r;
			}
			return buffer;
		}

		private static void Append(MemoryStream m, byte[] b)
		{
			m.Write(b, 0, b.Length);
		}

		private static void Put(byte[] b, int offset, int value, int size)
		{
			for (int i = size - 1; i >= 0; i--, value >>= 8)
				b[offset + i] = (byte)value;
		}

		private static int Get(byte[] b, int offset, int size)
		{
			int value = 0;
			for (int i = 0; i < size; i++)
				value = (value << 8) | b[offset + i];
			return value;
		}
	}
}
