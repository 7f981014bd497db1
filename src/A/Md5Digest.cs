/*
 * Computes an MD5 digest incrementally. Input bytes are gathered four at a time into little-endian
 * words, sixteen words form a block, and ProcessBlock mixes each full block into the running state
 * h1–h4. Update and BlockUpdate feed data in. DoFinal pads the message, appends its bit length,
 * writes the 16-byte result and resets, so the instance can hash another message.
 */
using System;

namespace A
{
	internal class Md5Digest
	{
		/// <summary>
		/// The buffer must exist before Reset clears it; words is already allocated by its field
		/// initializer.
		/// </summary>
		internal Md5Digest()
		{
			this.buffer = new byte[4];
			Reset();
		}

		private const int DigestLength = 16;
		private byte[] buffer;
		private int bufferOffset;
		/// <summary>
		/// Bytes hashed so far; Finish turns this count into the bit length appended to the last
		/// block.
		/// </summary>
		private long byteCount;
		/// <summary>
		/// Running state, set to the standard MD5 initial values by Reset and increased after each
		/// block.
		/// </summary>
		private int h1;
		private int h2;
		private int h3;
		private int h4;
		/// <summary>
		/// Count of words held in words, 0 to 15 between calls; reaching 16 triggers ProcessBlock.
		/// </summary>
		private int wordOffset;
		private int[] words = new int[16];

		/// <summary>
		/// MD5 rotation amounts, four per round, cycled through each round's sixteen steps.
		/// </summary>
		private static readonly int S11 = 7;
		private static readonly int S12 = 12;
		private static readonly int S13 = 17;
		private static readonly int S14 = 22;
		private static readonly int S21 = 5;
		private static readonly int S22 = 9;
		private static readonly int S23 = 14;
		private static readonly int S24 = 20;
		private static readonly int S31 = 4;
		private static readonly int S32 = 11;
		private static readonly int S33 = 16;
		private static readonly int S34 = 23;
		private static readonly int S41 = 6;
		private static readonly int S42 = 10;
		private static readonly int S43 = 15;
		private static readonly int S44 = 21;

		/// <summary>
		/// Once four bytes are buffered they go to ProcessWord as one word and the buffer restarts;
		/// every call also counts the byte, which Finish relies on.
		/// </summary>
		internal void Update(byte input)
		{
			byte[] bytes = this.buffer;
			int num;
			this.bufferOffset = (num = this.bufferOffset) + 1;
			bytes[num] = input;

			if (this.bufferOffset == this.buffer.Length)
			{
				ProcessWord(this.buffer, 0);
				this.bufferOffset = 0;
			}

			this.byteCount += 1L;
		}

		/// <summary>
		/// Completes any partial word byte by byte, reads whole words straight from input, then
		/// sends the tail through Update. With bufferOffset 2 and length 11, two bytes go through
		/// Update and two words are read directly (9 and then 5 remain, both above 4). The last
		/// byte then goes through Update.
		/// </summary>
		internal void BlockUpdate(byte[] input, int offset, int length)
		{
			while (this.bufferOffset != 0 && length > 0)
			{
				Update(input[offset]);
				offset++;
				length--;
			}

			while (length > this.buffer.Length)
			{
				ProcessWord(input, offset);
				offset += this.buffer.Length;
				length -= this.buffer.Length;
				// The direct path bypasses Update, so the count is advanced here.
				this.byteCount += this.buffer.Length;
			}

			while (length > 0)
			{
				Update(input[offset]);
				offset++;
				length--;
			}
		}

		internal void Finish()
		{
			// Taken before padding, since each Update call below increments byteCount.
			long num = this.byteCount << 3;
			this.Update(128);

			while (this.bufferOffset != 0)
			{
				Update(0);
			}

			// With a 56-byte message, 14 words are full and 0x80 plus three zeros makes word 15,
			// so ProcessLength flushes that block and writes the length into a fresh zeroed one.
			// An empty message gets 0x80 in word 0 and its length in words 14 and 15 of the same
			// block.
			ProcessLength(num);
			ProcessBlock();
		}

		internal void ProcessWord(byte[] input, int offset)
		{
			int[] target = words;
			int num;
			wordOffset = (num = wordOffset) + 1;
			// The top byte needs no mask because shifting it left by 24 keeps only its eight bits.
			target[num] = ((int)input[offset] & 255) | (((int)input[offset + 1] & 255) << 8) | (((int)input[offset + 2] & 255) << 16) | ((int)input[offset + 3] << 24);

			if (wordOffset == 16)
			{
				ProcessBlock();
			}
		}

		internal void ProcessLength(long bitLength)
		{
			// Words 14 and 15 hold the length; if padding already reached them, the block is
			// processed first, which also zeroes words.
			if (this.wordOffset > 14)
			{
				this.ProcessBlock();
			}

			// The low 32 bits go to word 14 and the high 32 bits to word 15.
			words[14] = (int)(bitLength & 4294967295L);
			words[15] = (int)((ulong)bitLength >> 32);
		}

		private void UnpackWord(int word, byte[] output, int offset)
		{
			output[offset] = (byte)word;
			output[offset + 1] = (byte)((int)((uint)word >> 8));
			output[offset + 2] = (byte)((int)((uint)word >> 16));
			output[offset + 3] = (byte)((int)((uint)word >> 24));
		}

		/// <summary>
		/// Needs 16 bytes of room in output from offset; the reset afterwards readies the instance
		/// for a new message.
		/// </summary>
		internal int DoFinal(byte[] output, int offset)
		{
			Finish();
			UnpackWord(this.h1, output, offset);
			UnpackWord(this.h2, output, offset + 4);
			UnpackWord(this.h3, output, offset + 8);
			UnpackWord(this.h4, output, offset + 12);
			Reset();
			return DigestLength;
		}

		internal void Reset()
		{
			this.byteCount = 0L;
			this.bufferOffset = 0;
			Array.Clear(this.buffer, 0, this.buffer.Length);
			this.h1 = 1732584193;
			this.h2 = -271733879;
			this.h3 = -1732584194;
			this.h4 = 271733878;
			this.wordOffset = 0;

			for (int i = 0; i != this.words.Length; i++)
			{
				this.words[i] = 0;
			}
		}

		/// <summary>
		/// Shifts used here stay between 4 and 23; the uint cast makes the right shift logical, so
		/// sign bits don't enter the rotated-in bits.
		/// </summary>
		private int RotateLeft(int value, int shift)
		{
			return value << shift | (int)((uint)value >> (32 - shift));
		}

		/// <summary>
		/// F, G, H and K are the four MD5 round functions, used in that order by the four rounds of
		/// ProcessBlock.
		/// </summary>
		private int F(int u, int v, int w)
		{
			return (u & v) | (~u & w);
		}

		private int G(int u, int v, int w)
		{
			return (u & w) | (v & ~w);
		}

		private int H(int u, int v, int w)
		{
			return u ^ v ^ w;
		}

		private int K(int u, int v, int w)
		{
			return v ^ (u | ~w);
		}

		/// <summary>
		/// Runs four rounds of sixteen steps. Each step adds a round function of three variables,
		/// one message word and a constant to the fourth variable, rotates the sum, then adds a
		/// neighbour. Each round reads all sixteen words in its own order, and int addition wraps,
		/// giving the modulo 2^32 sums MD5 uses.
		/// </summary>
		internal void ProcessBlock()
		{
			int a = this.h1;
			int b = this.h2;
			int c = this.h3;
			int d = this.h4;

			a = this.RotateLeft(a + this.F(b, c, d) + this.words[0] + -680876936, S11) + b;
			d = this.RotateLeft(d + this.F(a, b, c) + this.words[1] + -389564586, S12) + a;
			c = this.RotateLeft(c + this.F(d, a, b) + this.words[2] + 606105819, S13) + d;
			b = this.RotateLeft(b + this.F(c, d, a) + this.words[3] + -1044525330, S14) + c;
			a = this.RotateLeft(a + this.F(b, c, d) + this.words[4] + -176418897, S11) + b;
			d = this.RotateLeft(d + this.F(a, b, c) + this.words[5] + 1200080426, S12) + a;
			c = this.RotateLeft(c + this.F(d, a, b) + this.words[6] + -1473231341, S13) + d;
			b = this.RotateLeft(b + this.F(c, d, a) + this.words[7] + -45705983, S14) + c;
			a = this.RotateLeft(a + this.F(b, c, d) + this.words[8] + 1770035416, S11) + b;
			d = this.RotateLeft(d + this.F(a, b, c) + this.words[9] + -1958414417, S12) + a;
			c = this.RotateLeft(c + this.F(d, a, b) + this.words[10] + -42063, S13) + d;
			b = this.RotateLeft(b + this.F(c, d, a) + this.words[11] + -1990404162, S14) + c;
			a = this.RotateLeft(a + this.F(b, c, d) + this.words[12] + 1804603682, S11) + b;
			d = this.RotateLeft(d + this.F(a, b, c) + this.words[13] + -40341101, S12) + a;
			c = this.RotateLeft(c + this.F(d, a, b) + this.words[14] + -1502002290, S13) + d;
			b = this.RotateLeft(b + this.F(c, d, a) + this.words[15] + 1236535329, S14) + c;

			a = this.RotateLeft(a + this.G(b, c, d) + this.words[1] + -165796510, S21) + b;
			d = this.RotateLeft(d + this.G(a, b, c) + this.words[6] + -1069501632, S22) + a;
			c = this.RotateLeft(c + this.G(d, a, b) + this.words[11] + 643717713, S23) + d;
			b = this.RotateLeft(b + this.G(c, d, a) + this.words[0] + -373897302, S24) + c;
			a = this.RotateLeft(a + this.G(b, c, d) + this.words[5] + -701558691, S21) + b;
			d = this.RotateLeft(d + this.G(a, b, c) + this.words[10] + 38016083, S22) + a;
			c = this.RotateLeft(c + this.G(d, a, b) + this.words[15] + -660478335, S23) + d;
			b = this.RotateLeft(b + this.G(c, d, a) + this.words[4] + -405537848, S24) + c;
			a = this.RotateLeft(a + this.G(b, c, d) + this.words[9] + 568446438, S21) + b;
			d = this.RotateLeft(d + this.G(a, b, c) + this.words[14] + -1019803690, S22) + a;
			c = this.RotateLeft(c + this.G(d, a, b) + this.words[3] + -187363961, S23) + d;
			b = this.RotateLeft(b + this.G(c, d, a) + this.words[8] + 1163531501, S24) + c;
			a = this.RotateLeft(a + this.G(b, c, d) + this.words[13] + -1444681467, S21) + b;
			d = this.RotateLeft(d + this.G(a, b, c) + this.words[2] + -51403784, S22) + a;
			c = this.RotateLeft(c + this.G(d, a, b) + this.words[7] + 1735328473, S23) + d;
			b = this.RotateLeft(b + this.G(c, d, a) + this.words[12] + -1926607734, S24) + c;

			a = this.RotateLeft(a + this.H(b, c, d) + this.words[5] + -378558, S31) + b;
			d = this.RotateLeft(d + this.H(a, b, c) + this.words[8] + -2022574463, S32) + a;
			c = this.RotateLeft(c + this.H(d, a, b) + this.words[11] + 1839030562, S33) + d;
			b = this.RotateLeft(b + this.H(c, d, a) + this.words[14] + -35309556, S34) + c;
			a = this.RotateLeft(a + this.H(b, c, d) + this.words[1] + -1530992060, S31) + b;
			d = this.RotateLeft(d + this.H(a, b, c) + this.words[4] + 1272893353, S32) + a;
			c = this.RotateLeft(c + this.H(d, a, b) + this.words[7] + -155497632, S33) + d;
			b = this.RotateLeft(b + this.H(c, d, a) + this.words[10] + -1094730640, S34) + c;
			a = this.RotateLeft(a + this.H(b, c, d) + this.words[13] + 681279174, S31) + b;
			d = this.RotateLeft(d + this.H(a, b, c) + this.words[0] + -358537222, S32) + a;
			c = this.RotateLeft(c + this.H(d, a, b) + this.words[3] + -722521979, S33) + d;
			b = this.RotateLeft(b + this.H(c, d, a) + this.words[6] + 76029189, S34) + c;
			a = this.RotateLeft(a + this.H(b, c, d) + this.words[9] + -640364487, S31) + b;
			d = this.RotateLeft(d + this.H(a, b, c) + this.words[12] + -421815835, S32) + a;
			c = this.RotateLeft(c + this.H(d, a, b) + this.words[15] + 530742520, S33) + d;
			b = this.RotateLeft(b + this.H(c, d, a) + this.words[2] + -995338651, S34) + c;

			a = this.RotateLeft(a + this.K(b, c, d) + this.words[0] + -198630844, S41) + b;
			d = this.RotateLeft(d + this.K(a, b, c) + this.words[7] + 1126891415, S42) + a;
			c = this.RotateLeft(c + this.K(d, a, b) + this.words[14] + -1416354905, S43) + d;
			b = this.RotateLeft(b + this.K(c, d, a) + this.words[5] + -57434055, S44) + c;
			a = this.RotateLeft(a + this.K(b, c, d) + this.words[12] + 1700485571, S41) + b;
			d = this.RotateLeft(d + this.K(a, b, c) + this.words[3] + -1894986606, S42) + a;
			c = this.RotateLeft(c + this.K(d, a, b) + this.words[10] + -1051523, S43) + d;
			b = this.RotateLeft(b + this.K(c, d, a) + this.words[1] + -2054922799, S44) + c;
			a = this.RotateLeft(a + this.K(b, c, d) + this.words[8] + 1873313359, S41) + b;
			d = this.RotateLeft(d + this.K(a, b, c) + this.words[15] + -30611744, S42) + a;
			c = this.RotateLeft(c + this.K(d, a, b) + this.words[6] + -1560198380, S43) + d;
			b = this.RotateLeft(b + this.K(c, d, a) + this.words[13] + 1309151649, S44) + c;
			a = this.RotateLeft(a + this.K(b, c, d) + this.words[4] + -145523070, S41) + b;
			d = this.RotateLeft(d + this.K(a, b, c) + this.words[11] + -1120210379, S42) + a;
			c = this.RotateLeft(c + this.K(d, a, b) + this.words[2] + 718787259, S43) + d;
			b = this.RotateLeft(b + this.K(c, d, a) + this.words[9] + -343485551, S44) + c;

			// Clearing words and wordOffset lets the next block start from zeros, which Finish's
			// padding depends on.
			this.h1 += a;
			this.h2 += b;
			this.h3 += c;
			this.h4 += d;
			this.wordOffset = 0;

			for (int i = 0; i != this.words.Length; i++)
			{
				this.words[i] = 0;
			}
		}
	}
}
