using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace A
{
    /// <summary>
    /// Encrypts and decrypts data block by block with a public or private key.
    /// </summary>
    internal class Cryptography
    {
    	#region Fields

        private HP scheme;
        
        #endregion

        #region Constructors
        
        /// <summary>
        /// Constructs a new instance of the <see cref="Cryptography"/> class.
        /// </summary>
        public Cryptography()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the name of the <see cref="Cryptography"/> encryption scheme.
        /// </summary>
        /// <value>Returns "MUCP".</value>
        internal string SchemeName
        {
            get
            {
                return "MUCP";
            }
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Initializes a <see cref="Cryptography"/> object for encryption or decryption.
        /// </summary>
        /// <param name="encrypt">True to encrypt, false to decrypt.</param>
        /// <param name="key">The key to use for the operation.</param>
        internal void Initialize(bool encrypt, PP key)
        {
            // The scheme object is created once and reused; each call re-keys it for the new
            // direction and key.
            if (this.scheme == null)
                this.scheme = new HP();

            this.scheme.B(encrypt, key);
        }

        /// <summary>
        /// Gets the suggested number of bytes to pass in a single block.
        /// </summary>
        internal int GetInputBlockSize()
        {
            return this.scheme.S();
        }

        /// <summary>
        /// Gets the suggested number of bytes that are returned for a block.
        /// </summary>
        internal int GetOutputBlockSize()
        {
            return this.scheme.D();
        }

        /// <summary>
        /// Processes a block of data for encryption or decryption.
        /// </summary>
        /// <param name="input">The byte array that you want to encrypt or decrypt.</param>
        /// <param name="offset">The offset, in bytes, into the input array at which to begin using data from that array.</param>
        /// <param name="length">The number of input bytes to be transformed.</param>
        /// <returns>The result of encrypting or decrypting the given data.</returns>
        internal byte[] ProcessBlock(byte[] input, int offset, int length)
        {
            if (this.scheme == null)
                throw new InvalidOperationException("The encryption scheme has not been initialized.");

            // The block goes through J, then T, then E, in that order. Calling this before
            // Initialize throws.
            return this.scheme.E(this.scheme.T(this.scheme.J(input, offset, length)));
        }

        internal static JP GenerateKeyPair(int bits)
        {
            TP ppKeyGenerator = new TP();
            ppKeyGenerator.B(new GP(new RNGCryptoServiceProvider(), bits));
            JP d = ppKeyGenerator.S();
            
            return d;
        }

        /// <summary>
        /// The first key byte selects the parser: 0 means the public layout read by VP.N, any other
        /// value the full private layout. An empty key array throws.
        /// </summary>
        internal static byte[] Encrypt(byte[] input, byte[] key)
        {
            Cryptography rsa = new Cryptography();
            PP ppKey;
            if (key[0] == 0)
            {
                ppKey = VP.N(key);
            }
            else
            {
                ppKey = RsaPrivateKey.Parse(key);
            }
            
            rsa.Initialize(true, ppKey);
            int blockSizePlaintext = rsa.GetInputBlockSize();
            ArrayList al = new ArrayList();
            int index = 0;
            // The input is cut into chunks of the input block size, and the last chunk may be
            // shorter. With a block size of 100, 250 bytes are sent as 100, 100 and 50. Empty
            // input gives an empty result.
            while (index < input.Length)
            {
                int length = Math.Min(blockSizePlaintext, input.Length - index);
                al.AddRange(rsa.ProcessBlock(input, index, length));
                index += blockSizePlaintext;
            }
            return (byte[])al.ToArray(typeof(byte));
        }

        internal static byte[] Decrypt(byte[] input, byte[] key)
        {
            Cryptography rsa = new Cryptography();
            PP ppKey;

            if (key[0] == 0)
            {
                ppKey = VP.N(key);
            }
            else
            {
                ppKey = RsaPrivateKey.Parse(key);
            }
            
            rsa.Initialize(false, ppKey);
            // Ciphertext is split by GetInputBlockSize, which must match the output block size
            // used when encrypting, or the blocks fall out of alignment.
            int blockSizeCiphertext = rsa.GetInputBlockSize();
            ArrayList al = new ArrayList();
            int index = 0;
            while (index < input.Length)
            {
                int length = Math.Min(blockSizeCiphertext, input.Length - index);
                al.AddRange(rsa.ProcessBlock(input, index, length));
                index += blockSizeCiphertext;
            }
            return (byte[])al.ToArray(typeof(byte));
        }
        #endregion
    }

    /// <summary>
    /// RSA core of Cryptography: a block is raised to the key's exponent (VP.Y) modulo its modulus
    /// (VP.W). Encryption takes one byte less than the modulus length and pads its output to the
    /// full length; decryption the other way round.
    /// </summary>
    internal class HP
    {
        private VP key;
        private bool forEncryption;

        internal void B(bool forEncryption, PP key)
        {
            this.forEncryption = forEncryption;
            this.key = (VP)key;
        }

        internal int S()
        {
            int size = (this.key.W.HW + 7) / 8;
            return this.forEncryption ? size - 1 : size;
        }

        internal int D()
        {
            int size = (this.key.W.HW + 7) / 8;
            return this.forEncryption ? size : size - 1;
        }

        internal ED J(byte[] input, int offset, int length)
        {
            byte[] block = new byte[length];
            Array.Copy(input, offset, block, 0, length);
            ED value = new ED(1, block);
            if (value.RW(this.key.W) >= 0)
                throw new ArgumentException("The block is too large for the key.");
            return value;
        }

        internal ED T(ED input)
        {
            return input.ModPow(this.key.Y, this.key.W);
        }

        internal byte[] E(ED result)
        {
            byte[] output = result.DK();
            if (this.forEncryption && output.Length < D())
            {
                byte[] padded = new byte[D()];
                output.CopyTo(padded, padded.Length - output.Length);
                output = padded;
            }
            return output;
        }
    }
}
