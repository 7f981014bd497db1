/*
 * Pairs two EP values as public and private parts, rejecting construction when the public one has
 * V set or the private one does not, then exposes both read-only.
 */
using System;

namespace A
{
	internal class AsymmetricKeyPair
	{
		private readonly EP publicKey;
		private readonly EP privateKey;

		internal AsymmetricKeyPair(EP publicParameter, EP privateParameter)
		{
			if (publicParameter.V)
			{
				throw new ArgumentException(VG.W(115211), VG.W(115254));
			}

			if (!privateParameter.V)
			{
				throw new ArgumentException(VG.W(115285), VG.W(115330));
			}

			this.publicKey = publicParameter;
			this.privateKey = privateParameter;
		}

		internal EP Public => this.publicKey;
		internal EP Private => this.privateKey;
	}
}
