using System;
using System.Numerics;
using System.Security.Cryptography;

namespace A
{
    /// <summary>
    /// Key parameter of the RSA classes (also called PP); V is true for a private key.
    /// </summary>
    internal class EP
    {
        private readonly bool isPrivate;

        internal EP(bool isPrivate)
        {
            this.isPrivate = isPrivate;
        }

        internal bool V
        {
            get { return isPrivate; }
        }
    }

    /// <summary>
    /// Big integer of the RSA classes, on System.Numerics.BigInteger. Byte arrays are big-endian
    /// magnitudes.
    /// </summary>
    internal class ED
    {
        private readonly BigInteger value;

        internal static readonly ED T = new ED(BigInteger.One);

        private ED(BigInteger value)
        {
            this.value = value;
        }

        internal ED(int sign, byte[] magnitude)
        {
            byte[] littleEndian = new byte[magnitude.Length + 1];
            for (int i = 0; i < magnitude.Length; i++)
            {
                littleEndian[i] = magnitude[magnitude.Length - 1 - i];
            }
            this.value = new BigInteger(littleEndian) * sign;
        }

        /// <summary>
        /// A random probable prime of exactly bitLength bits.
        /// </summary>
        internal ED(int bitLength, int certainty, RNGCryptoServiceProvider random)
        {
            byte[] bytes = new byte[bitLength / 8 + 2];
            BigInteger candidate;
            do
            {
                random.GetBytes(bytes);
                bytes[bytes.Length - 1] = 0;
                candidate = (new BigInteger(bytes) & ((BigInteger.One << bitLength) - 1)) | (BigInteger.One << (bitLength - 1)) | BigInteger.One;
            } while (!IsProbablePrime(candidate, certainty));
            this.value = candidate;
        }

        internal static ED TK(long value)
        {
            return new ED(new BigInteger(value));
        }

        internal int HW
        {
            get
            {
                int bits = 0;
                for (BigInteger v = BigInteger.Abs(value); v > 0; v >>= 1)
                {
                    bits++;
                }
                return bits;
            }
        }

        internal ED DY(ED m)
        {
            BigInteger r = BigInteger.Remainder(value, m.value);
            return new ED(r.Sign < 0 ? r + m.value : r);
        }

        internal ED QY(ED m)
        {
            return new ED(BigInteger.Remainder(value, m.value));
        }

        internal ED LW(ED other)
        {
            return new ED(BigInteger.GreatestCommonDivisor(value, other.value));
        }

        internal ED KK(ED other)
        {
            return new ED(value - other.value);
        }

        internal ED FY(ED other)
        {
            return new ED(value * other.value);
        }

        internal ED BY(ED other)
        {
            return value >= other.value ? this : other;
        }

        internal int RW(ED other)
        {
            return value.CompareTo(other.value);
        }

        /// <summary>
        /// The inverse of this number modulo m (extended Euclid).
        /// </summary>
        internal ED JY(ED m)
        {
            BigInteger a = DY(m).value, b = m.value, x0 = 1, x1 = 0;
            while (b != 0)
            {
                BigInteger q = BigInteger.Divide(a, b);
                BigInteger t = a - q * b; a = b; b = t;
                t = x0 - q * x1; x0 = x1; x1 = t;
            }
            if (a != 1)
            {
                throw new ArithmeticException("Not invertible.");
            }
            return new ED(x0.Sign < 0 ? x0 + m.value : x0);
        }

        internal ED ModPow(ED exponent, ED modulus)
        {
            return new ED(BigInteger.ModPow(value, exponent.value, modulus.value));
        }

        internal bool AW(int certainty)
        {
            return IsProbablePrime(value, certainty);
        }

        /// <summary>
        /// The magnitude as big-endian bytes without a leading zero byte.
        /// </summary>
        internal byte[] DK()
        {
            byte[] bytes = BigInteger.Abs(value).ToByteArray();
            int length = bytes.Length;
            if (length > 1 && bytes[length - 1] == 0)
            {
                length--;
            }
            byte[] result = new byte[length];
            for (int i = 0; i < length; i++)
            {
                result[i] = bytes[length - 1 - i];
            }
            return result;
        }

        public override bool Equals(object obj)
        {
            ED other = obj as ED;
            return other != null && value == other.value;
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        /// <summary>
        /// Miller-Rabin with (certainty + 1) / 2 random bases, so a composite passes with a chance
        /// below 2^-certainty.
        /// </summary>
        private static bool IsProbablePrime(BigInteger n, int certainty)
        {
            if (n < 2)
            {
                return false;
            }
            if (n < 4)
            {
                return true;
            }
            if (n.IsEven)
            {
                return false;
            }
            BigInteger d = n - 1;
            int s = 0;
            while (d.IsEven)
            {
                d >>= 1;
                s++;
            }
            byte[] bytes = new byte[n.ToByteArray().Length + 1];
            using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
            {
                for (int round = 0; round < (certainty + 1) / 2; round++)
                {
                    random.GetBytes(bytes);
                    bytes[bytes.Length - 1] = 0;
                    BigInteger a = BigInteger.Remainder(new BigInteger(bytes), n - 3) + 2;
                    BigInteger x = BigInteger.ModPow(a, d, n);
                    if (x == 1 || x == n - 1)
                    {
                        continue;
                    }
                    int i = 1;
                    for (; i < s; i++)
                    {
                        x = BigInteger.ModPow(x, 2, n);
                        if (x == n - 1)
                        {
                            break;
                        }
                    }
                    if (i == s)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
