using System;
using System.Security.Cryptography;

namespace A
{
    internal class KeyGenerationParameters
    {
        private RNGCryptoServiceProvider random;
        private int strength;

        internal KeyGenerationParameters(RNGCryptoServiceProvider random, int strength)
        {
            if (random == null)
            {
                throw new ArgumentNullException("cspObject is null");
            }
            if (strength < 1)
            {
                throw new ArgumentException("parmSize is less than 1", "parmSize");
            }
            this.random = random;
            this.strength = strength;
        }

        internal RNGCryptoServiceProvider Random
        {
            get
            {
                return this.random;
            }
        }

        internal int Strength
        {
            get
            {
                return this.strength;
            }
        }
    }
}
