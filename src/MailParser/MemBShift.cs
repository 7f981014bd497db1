/*
 * Accumulates strings as UTF-8 in a MemoryStream, each followed by the HPParser.TOKEN_OPEN bytes,
 * and hands the result out as a cached byte array.
 */
using System;
using System.Data; 
using System.Text;
using System.IO;

namespace MailParser
{
	internal class MemBShift
	{
		internal byte[] data;
		internal MemoryStream stream;

		internal MemBShift() 
		{
			this.stream = new MemoryStream();
		}
		private static byte[] openText = Encoding.UTF8.GetBytes(HPParser.TOKEN_OPEN);
		private static byte[] emptyText = Encoding.UTF8.GetBytes(Tokens.TOKEN_EMPTY);
		internal void Write(string value)
		{
			// Null writes only the terminator, while an empty string writes TOKEN_EMPTY first,
			// keeping the two apart; a value equal to TOKEN_EMPTY is doubled.
			if (value == null)
			{
				this.stream.Write(openText, 0, openText.Length);
			}
			else if (value.Length == 0)
			{
				this.stream.Write(emptyText, 0, emptyText.Length);
				this.stream.Write(openText, 0, openText.Length);
			}
			else
			{
				if (value.Length == 1)
				{
					if (value == Tokens.TOKEN_EMPTY)
					{
						value = Tokens.TOKEN_EMPTY + Tokens.TOKEN_EMPTY;
					}
				}
				value = HPParser.Escape(value);
				int byteCount = Encoding.UTF8.GetByteCount(value);
				if (byteCount > this.writeTextBuffer.Length)
				{
					// Grows to at least double: a 250-byte value against the initial 200-byte
					// buffer allocates 400.
					this.writeTextBuffer = new byte[Math.Max(byteCount, this.writeTextBuffer.Length * 2)];
				}
				int count = Encoding.UTF8.GetBytes(value, 0, value.Length, this.writeTextBuffer, 0);
				this.stream.Write(this.writeTextBuffer, 0, count);
				this.stream.Write(openText, 0, openText.Length);
			}
		}
		internal byte[] GetBytes()
		{
			// Once built, the array is reused, so writes after the first call do not appear in it;
			// with nothing written the result is null.
			if (this.data != null)
			{
				return this.data;
			}
			if (this.stream.Position == 0L)
			{
				return null;
			}
			this.data = this.stream.ToArray();
			return this.data;
		}
		internal void SetBytes(byte[] byts)
		{
			this.data = byts;
		}
		internal byte[] writeTextBuffer = new byte[200];
	}
}
