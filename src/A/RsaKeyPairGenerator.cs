using System;
using System.Security.Cryptography;

namespace A
{
    internal class RsaKeyPairGenerator
    {
        private const int DefaultCertainty = 12;
        private RsaKeyGenerationParameters parameters;
        private static readonly ED DefaultPublicExponent = ED.TK(65537L);

        public RsaKeyPairGenerator()
        {
        }

        internal void Init(KeyGenerationParameters parameters)
        {
            if (parameters is RsaKeyGenerationParameters)
            {
                this.parameters = (RsaKeyGenerationParameters)parameters;
                return;
            }
            this.parameters = new RsaKeyGenerationParameters(DefaultPublicExponent, parameters.Random, parameters.Strength, DefaultCertainty);
        }

        internal void B(KeyGenerationParameters parameters) => Init(parameters);
        internal JP S() => GenerateKeyPair();

        internal JP GenerateKeyPair()
        {
            ED p, q, n, d, e, pSub1, qSub1, swap, phi;
            int pBitLength = (this.parameters.Strength + 1) / 2;
            int qBitLength = this.parameters.Strength - pBitLength;
            e = this.parameters.PublicExponent;
            do
            {
                p = new ED(pBitLength, 1, this.parameters.Random);
            } while (p.DY(e).Equals(ED.T) || !p.AW(this.parameters.Certainty) || !e.LW(p.KK(ED.T)).Equals(ED.T));
            while (true)
            {
                q = new ED(qBitLength, 1, this.parameters.Random);
                if (q.Equals(p) || q.DY(e).Equals(ED.T) || !q.AW(this.parameters.Certainty) || !e.LW(q.KK(ED.T)).Equals(ED.T))
                {
                    continue;
                }
                n = p.FY(q);
                if (n.HW == this.parameters.Strength)
                {
                    break;
                }
                p = p.BY(q);
            }
            if (p.RW(q) < 0)
            {
                swap = p;
                p = q;
                q = swap;
            }
            pSub1 = p.KK(ED.T);
            qSub1 = q.KK(ED.T);
            phi = pSub1.FY(qSub1);
            d = e.JY(phi);
            ED dP = d.QY(pSub1);
            ED dQ = d.QY(qSub1);
            ED qInv = q.JY(p);
            return new JP(new VP(false, n, e), new XP(n, e, d, p, q, dP, dQ, qInv));
        }
    }
}
