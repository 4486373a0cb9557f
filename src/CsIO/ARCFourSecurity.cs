namespace CsIO
{
	/// <summary>
	/// RC4 stream cipher over the traffic of one direction, keyed by Parameter.
	/// </summary>
	public class ARCFourSecurity : ISecurity
	{
		private byte[] perm = new byte[256];
		private int index1;
		private int index2;

		public Octets Parameter
		{
			set
			{
				byte[] key = value.GetBytes();
				for (int i = 0; i < 256; i++)
					perm[i] = (byte)i;
				for (int i = 0, j = 0; i < 256; i++)
				{
					j = (j + perm[i] + key[i % key.Length]) & 0xFF;
					byte t = perm[i]; perm[i] = perm[j]; perm[j] = t;
				}
				index1 = index2 = 0;
			}
		}

		/// <summary>
		/// Transforms o in place and returns it.
		/// </summary>
		public Octets Update(Octets o)
		{
			o.Reserve(o.Count);
			byte[] b = o.buffer;
			for (int k = 0; k < o.Count; k++)
			{
				index1 = (index1 + 1) & 0xFF;
				index2 = (index2 + perm[index1]) & 0xFF;
				byte t = perm[index1]; perm[index1] = perm[index2]; perm[index2] = t;
				b[k] ^= perm[(perm[index1] + perm[index2]) & 0xFF];
			}
			return o;
		}
	}
}
