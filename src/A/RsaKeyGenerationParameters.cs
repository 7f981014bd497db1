using System.Security.Cryptography;

namespace A
{
    internal class RsaKeyGenerationParameters : KeyGenerationParameters
    {
        private readonly ED publicExponent;
        private readonly int certainty;

        internal RsaKeyGenerationParameters(ED publicExponent, RNGCryptoServiceProvider random, int strength, int certainty) : base(random, strength)
        {
            this.publicExponent = publicExponent;
            this.certainty = certainty;
        }

        internal ED PublicExponent
        {
            get
            {
                return this.publicExponent;
            }
        }

        internal int Certainty
        {
            get
            {
                return this.certainty;
            }
        }
    }
}
