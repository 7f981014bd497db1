/*
 * RSA private key whose base VP holds the modulus (W) and private exponent (Y) used by HP, plus
 * the public exponent and CRT parts. It writes two layouts: a private form with leading byte 1 and
 * a public form with leading byte 0. Cryptography.Encrypt and Decrypt route key[0] == 0 to VP.N
 * and any other leading byte to Parse. FromPrivateKeyBlob builds the key from a little-endian blob
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

namespace A
{
    /// <summary>
    /// Private key with its public exponent and CRT components.
    /// </summary>
    internal class RsaPrivateKey : VP
    {
        private readonly ED publicExponent;
        private readonly ED p;
        private readonly ED q;
        private readonly ED dp;
        private readonly ED dq;
        private readonly ED inverseQ;

        internal RsaPrivateKey(ED modulus, ED publicExponent, ED privateExponent, ED p, ED q, ED dp, ED dq, ED inverseQ)
            : base(true, modulus, privateExponent)
        {
            this.publicExponent = publicExponent;
            this.p = p;
            this.q = q;
            this.dp = dp;
            this.dq = dq;
            this.inverseQ = inverseQ;
        }

        /// <summary>
        /// Serializes all components of the key.
        /// </summary>
        internal byte[] ToPrivateBytes()
        {
            byte[] modulusBytes = this.W.DK();
            byte[] exponentBytes = this.Y.DK();
            byte[] publicExponentBytes = this.publicExponent.DK();
            byte[] pBytes = this.p.DK();
            byte[] qBytes = this.q.DK();
            byte[] dpBytes = this.dp.DK();
            byte[] dqBytes = this.dq.DK();
            byte[] inverseQBytes = this.inverseQ.DK();
            // 19 is 3 header bytes plus 2 bytes for each of the eight fields, matching
            // ToPublicBytes, where 7 is 3 plus 2 for each of two fields.
            byte[] retVal = new byte[19 + modulusBytes.Length + exponentBytes.Length + publicExponentBytes.Length + pBytes.Length + qBytes.Length + dpBytes.Length + dqBytes.Length + inverseQBytes.Length];
            retVal[0] = 1;
            // Bytes 1–2 hold q's HW cast to short, in BitConverter's machine byte order. Parse
            // skips them by starting at index 3.
            byte[] dLengthBytes = BitConverter.GetBytes((short)this.q.HW);
            dLengthBytes.CopyTo(retVal, 1);
            int index = 3;
            index = VP.R(modulusBytes, retVal, index);
            index = VP.R(exponentBytes, retVal, index);
            index = VP.R(publicExponentBytes, retVal, index);
            index = VP.R(pBytes, retVal, index);
            index = VP.R(qBytes, retVal, index);
            index = VP.R(dpBytes, retVal, index);
            index = VP.R(dqBytes, retVal, index);
            index = VP.R(inverseQBytes, retVal, index);
            return retVal;
        }

        /// <summary>
        /// Serializes only the modulus and the public exponent.
        /// </summary>
        internal byte[] ToPublicBytes()
        {
            byte[] modulusBytes = this.W.DK();
            byte[] exponentBytes = this.publicExponent.DK();
            byte[] retVal = new byte[modulusBytes.Length + exponentBytes.Length + 7];
            // A leading 0 selects the VP.N path in Cryptography instead of Parse.
            retVal[0] = 0;
            byte[] dLengthBytes = BitConverter.GetBytes((short)this.q.HW);
            dLengthBytes.CopyTo(retVal, 1);
            int index = 3;
            index = VP.R(modulusBytes, retVal, index);
            index = VP.R(exponentBytes, retVal, index);
            return retVal;
        }

        /// <summary>
        /// Reads the fields in ToPrivateBytes order, so the second is the private exponent and the
        /// third the public one. That is why they are swapped in the constructor call. The leading
        /// byte is not checked.
        /// </summary>
        internal static RsaPrivateKey Parse(byte[] input)
        {
            int index = 3;
            byte[] first = VP.Z(input, ref index);
            byte[] second = VP.Z(input, ref index);
            byte[] third = VP.Z(input, ref index);
            byte[] pBytes = VP.Z(input, ref index);
            byte[] qBytes = VP.Z(input, ref index);
            byte[] dpBytes = VP.Z(input, ref index);
            byte[] dqBytes = VP.Z(input, ref index);
            byte[] inverseQBytes = VP.Z(input, ref index);
            return new RsaPrivateKey(new ED(1, first), new ED(1, third), new ED(1, second), new ED(1, pBytes), new ED(1, qBytes), new ED(1, dpBytes), new ED(1, dqBytes), new ED(1, inverseQBytes));
        }

        /// <summary>
        /// Little-endian read: bytes 00 04 00 00 give 1024.
        /// </summary>
        private static int ReadInt32(byte[] input, int offset)
        {
            return input[offset + 3] << 24 | input[offset + 2] << 16 | input[offset + 1] << 8 | input[offset];
        }

        /// <summary>
        /// Unsigned so that a high byte of 0x80 or more does not make the result negative when
        /// compared with the magic value.
        /// </summary>
        private static uint ReadUInt32(byte[] input, int offset)
        {
            return (uint)input[offset + 3] << 24 | (uint)input[offset + 2] << 16 | (uint)input[offset + 1] << 8 | input[offset];
        }

        /// <summary>
        /// Reads a key from a private key blob.
        /// </summary>
        internal static RsaPrivateKey FromPrivateKeyBlob(byte[] input, int offset)
        {
            // These checks sit outside the try, so they surface as argument exceptions rather than
            // CryptographicException.
            if (input == null)
                throw new ArgumentNullException("input");
            if (offset >= input.Length)
                throw new ArgumentException("offset specified is not within the array bounds of this instance.");

            try {
                // Requires header bytes 7, 2, 0, 0 and a fixed four-byte magic value at offset 8;
                // bytes 4–7 are not read.
                if (input[offset] != 7 || input[offset + 1] != 2 || input[offset + 2] != 0 || input[offset + 3] != 0 || RsaPrivateKey.ReadUInt32(input, offset + 8) != 0x32415352u)
                    throw new CryptographicException("The supplied data is not recognized.");
                int blockSizeBits = RsaPrivateKey.ReadInt32(input, offset + 12);
                byte[] publicExponentBytes = new byte[4];
                Buffer.BlockCopy(input, offset + 16, publicExponentBytes, 0, 4);
                // The blob stores numbers little-endian; every field is reversed into big-endian
                // order before it becomes an ED.
                Array.Reverse(publicExponentBytes);

                int index = offset + 20;
                // Example for 1024 bits: blockSize 128, keyBytesCount 64. Relative to offset, the
                // modulus is at 20, p at 148, q at 212, dp at 276, dq at 340, inverseQ at 404 and
                // the private exponent at 468–595.
                int blockSize = blockSizeBits >> 3;
                byte[] modulus = new byte[blockSize];
                Buffer.BlockCopy(input, index, modulus, 0, blockSize);
                Array.Reverse(modulus);
                index += blockSize;
                int keyBytesCount = blockSize >> 1;
                byte[] pBytes = new byte[keyBytesCount];
                Buffer.BlockCopy(input, index, pBytes, 0, keyBytesCount);
                Array.Reverse(pBytes);
                index += keyBytesCount;
                byte[] qBytes = new byte[keyBytesCount];
                Buffer.BlockCopy(input, index, qBytes, 0, keyBytesCount);
                Array.Reverse(qBytes);
                index += keyBytesCount;
                byte[] dpBytes = new byte[keyBytesCount];
                Buffer.BlockCopy(input, index, dpBytes, 0, keyBytesCount);
                Array.Reverse(dpBytes);
                index += keyBytesCount;
                byte[] dqBytes = new byte[keyBytesCount];
                Buffer.BlockCopy(input, index, dqBytes, 0, keyBytesCount);
                Array.Reverse(dqBytes);
                index += keyBytesCount;
                byte[] inverseQBytes = new byte[keyBytesCount];
                Buffer.BlockCopy(input, index, inverseQBytes, 0, keyBytesCount);
                Array.Reverse(inverseQBytes);
                index += keyBytesCount;
                byte[] privateExponent = new byte[blockSize];
                // The private exponent is copied only when the whole field fits in the input.
                // Otherwise the new array is passed on unfilled.
                if (index + blockSize <= input.Length)
                {
                    Buffer.BlockCopy(input, index, privateExponent, 0, blockSize);
                    Array.Reverse(privateExponent);
                }
                return new RsaPrivateKey(new ED(1, modulus), new ED(1, publicExponentBytes), new ED(1, privateExponent), new ED(1, pBytes), new ED(1, qBytes), new ED(1, dpBytes), new ED(1, dqBytes), new ED(1, inverseQBytes));
            } catch (Exception ex) {
                // Every failure, including the header mismatch thrown inside the try and
                // out-of-range copies, is rethrown with the same message and the cause as the
                // inner exception.
                throw new CryptographicException("The supplied data is not recognized.", ex);
            }
        }

        /// <summary>
        /// Only the CRT parts and the public exponent are exposed here. The modulus and private
        /// exponent are read through the base members W and Y.
        /// </summary>
        internal ED PublicExponent {
            get {
                return this.publicExponent;
            }
        }
        internal ED P {
            get {
                return this.p;
            }
        }
        internal ED Q {
            get {
                return this.q;
            }
        }
        internal ED DP {
            get {
                return this.dp;
            }
        }
        internal ED DQ {
            get {
                return this.dq;
            }
        }
        internal ED InverseQ {
            get {
                return this.inverseQ;
            }
        }
    }
}
