namespace CsIO
{
	/// <summary>
	/// Growable byte buffer. Count bytes of buffer are in use. A wrapped array is never written:
	/// the first Append that needs room copies it.
	/// </summary>
	public class Octets
	{
		internal byte[] buffer;
		private int count;
		private bool shared;

		public Octets()
		{
			buffer = new byte[0];
		}
		public Octets(byte[] bytes)
		{
			buffer = (byte[])bytes.Clone();
			count = bytes.Length;
		}
		public static Octets Wrap(byte[] bytes)
		{
			Octets o = new Octets();
			o.buffer = bytes;
			o.count = bytes.Length;
			o.shared = true;
			return o;
		}

		public int Count
		{
			get { return count; }
			internal set { Reserve(value); count = value; }
		}
		internal void Reserve(int size)
		{
			if (size <= buffer.Length && !shared)
				return;
			byte[] n = new byte[System.Math.Max(size, buffer.Length * 2)];
			System.Buffer.BlockCopy(buffer, 0, n, 0, count);
			buffer = n;
			shared = false;
		}
		internal Octets Append(byte[] bytes, int offset, int length)
		{
			Reserve(count + length);
			System.Buffer.BlockCopy(bytes, offset, buffer, count, length);
			count += length;
			return this;
		}
		public Octets Append(byte[] bytes)
		{
			return Append(bytes, 0, bytes.Length);
		}
		public Octets Append(Octets o)
		{
			return Append(o.buffer, 0, o.count);
		}
		/// <summary>
		/// Drops the first n bytes.
		/// </summary>
		internal void Erase(int n)
		{
			Reserve(count);
			System.Buffer.BlockCopy(buffer, n, buffer, 0, count - n);
			count -= n;
		}
		public byte[] GetBytes()
		{
			byte[] b = new byte[count];
			System.Buffer.BlockCopy(buffer, 0, b, 0, count);
			return b;
		}
	}
}
