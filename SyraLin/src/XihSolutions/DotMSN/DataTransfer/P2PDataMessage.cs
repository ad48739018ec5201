using System;
using System.IO;
using System.Globalization;


namespace XihSolutions.DotMSN.DataTransfer
{
	/// <summary>
	/// Holds a block of data in a P2P message.
	/// </summary>
	[Serializable]
	public class P2PDataMessage : P2PMessage
	{
		/// <summary>
		/// Defines a new P2P data message.
		/// </summary>
		public P2PDataMessage()
		{
			// Data messages start with footer 1 unless it is changed later.
			this.Footer = 1;
		}

		/// <summary>
		/// Write 4 empty bytes, used to start a file transfer.
		/// </summary>
		public void WritePreparationBytes()
		{
			// Four zero bytes replace any earlier body.
			byte[] bytes = new byte[4];
			this.InnerBody = bytes;
		}

		/// <summary>
		/// Reads up to maxLength bytes from the stream into the message body.
		/// </summary>
		/// <param name="ioStream">The stream to read from.</param>
		/// <param name="maxLength">The maximum number of bytes to read.</param>
		/// <returns>The number of bytes read.</returns>
		public int WriteBytes(Stream ioStream, int maxLength)
		{
			// The body is sized to the smaller of maxLength and the bytes left. With Length 10000,
			// Position 9000 and maxLength 1202, 1000 bytes are requested. The stream must support
			// Length and Position. At the end of the stream the body is empty and 0 is returned.
			long maxBytes = Math.Min(maxLength, ioStream.Length - ioStream.Position);

			this.InnerBody = new byte[maxBytes];
			// Read may return fewer bytes than requested. The rest of the body then stays zero.
			return ioStream.Read(this.InnerBody, 0, (int)maxBytes);
		}

		/// <summary>
		/// Formats the P2PDataMessage to a string.
		/// </summary>
		/// <returns>A formatted string.</returns>
		public override string ToString()
		{
			string[] output = new string[10];

			// Each line shows the value in hex first, then decimal, so 255 prints as "ff (255)".
			output[0] = String.Format(CultureInfo.InvariantCulture, "SessionId     : {1:x} ({0})\r\n", 
				this.SessionId.ToString(CultureInfo.InvariantCulture), this.SessionId);
            output[1] = String.Format(CultureInfo.InvariantCulture, "Identifier    : {1:x} ({0})\r\n", 
				this.Identifier.ToString(CultureInfo.InvariantCulture), this.Identifier);
            output[2] = String.Format(CultureInfo.InvariantCulture, "Offset        : {1:x} ({0})\r\n", 
				this.Offset.ToString(CultureInfo.InvariantCulture), this.Offset);
            output[3] = String.Format(CultureInfo.InvariantCulture, "TotalSize     : {1:x} ({0})\r\n", 
				this.TotalSize.ToString(CultureInfo.InvariantCulture), this.TotalSize);
            output[4] = String.Format(CultureInfo.InvariantCulture, "MessageSize   : {1:x} ({0})\r\n", 
				this.MessageSize.ToString(CultureInfo.InvariantCulture), this.MessageSize);
            output[5] = String.Format(CultureInfo.InvariantCulture, "Flags         : {1:x} ({0})\r\n", 
				this.Flags.ToString(CultureInfo.InvariantCulture), this.Flags);
            output[6] = String.Format(CultureInfo.InvariantCulture, "AckSessionId\t: {1:x} ({0})\r\n", 
				this.AckSessionId.ToString(CultureInfo.InvariantCulture), this.AckSessionId);
            output[7] = String.Format(CultureInfo.InvariantCulture, "AckIdentifier : {1:x} ({0})\r\n", 
				this.AckIdentifier.ToString(CultureInfo.InvariantCulture), this.AckIdentifier);
            output[8] = String.Format(CultureInfo.InvariantCulture, "AckTotalSize  : {1:x} ({1})\r\n", 
				this.AckTotalSize.ToString(CultureInfo.InvariantCulture), this.AckTotalSize);
            output[9] = String.Format(CultureInfo.InvariantCulture, "Footer        : {1:x} ({1})\r\n", 
				this.Footer.ToString(CultureInfo.InvariantCulture), this.Footer);

			string outputString = String.Concat(output);
			return "[P2PDataMessage]\r\n" + outputString;
		}
	}
}
