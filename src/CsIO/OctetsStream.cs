namespace CsIO
{
	/// <summary>
	/// Writers append to the end of Data, readers take from Position. Numbers are big-endian;
	/// sizes use the compact form of MarshalSize; Octets, byte[] and string (UTF-8) are a size
	/// followed by the bytes. A read past the end throws MarshalException.
	/// </summary>
	public class OctetsStream
	{
		private Octets data;
		private int position;

		public OctetsStream()
		{
			data = new Octets();
		}
		public OctetsStream(Octets o)
		{
			data = o;
		}
		public OctetsStream(int capacity)
		{
			data = new Octets();
			data.Reserve(capacity);
		}

		/// <summary>
		/// Setting Data starts reading it from the beginning.
		/// </summary>
		public Octets Data
		{
			get { return data; }
			set { data = value; position = 0; }
		}
		public int Position
		{
			get { return position; }
			set { position = value; }
		}
		public int Remaining
		{
			get { return data.Count - position; }
		}
		public bool Eos
		{
			get { return position >= data.Count; }
		}

		// Shared scratch streams for Lua: each getter hands its stream back emptied.
		private static OctetsStream receiveOS = new OctetsStream();
		private static OctetsStream unmarshalOS = new OctetsStream();
		private static OctetsStream marshalOS = new OctetsStream();
		private static OctetsStream encodeOS = new OctetsStream();
		private static OctetsStream sendOS = new OctetsStream();
		private OctetsStream Reset()
		{
			Data = new Octets();
			return this;
		}
		public static OctetsStream getReceiveOS() { return receiveOS.Reset(); }
		public static OctetsStream getUnmarshalOS() { return unmarshalOS.Reset(); }
		public static OctetsStream getMarshalOS() { return marshalOS.Reset(); }
		public static OctetsStream getEncodeOS() { return encodeOS.Reset(); }
		public static OctetsStream getSendOS() { return sendOS.Reset(); }

		/// <summary>
		/// Marks the read position; RollBack returns to the mark, RollTo cuts the data back to a
		/// size taken from Data.Count before writing.
		/// </summary>
		public int Begin()
		{
			return position;
		}
		public OctetsStream RollBack(int tranpos)
		{
			position = tranpos;
			return this;
		}
		public OctetsStream RollTo(int size)
		{
			data.Count = size;
			if (position > size)
				position = size;
			return this;
		}

		private OctetsStream Put(ulong v, int bytes)
		{
			byte[] b = new byte[bytes];
			for (int i = bytes - 1; i >= 0; --i, v >>= 8)
				b[i] = (byte)v;
			data.Append(b);
			return this;
		}
		public OctetsStream Marshal(sbyte v) { return Put((byte)v, 1); }
		public OctetsStream Marshal(int v) { return Put((uint)v, 4); }
		public OctetsStream Marshal(long v) { return Put((ulong)v, 8); }
		public OctetsStream Marshal(double v) { return Put((ulong)System.BitConverter.DoubleToInt64Bits(v), 8); }
		public OctetsStream Marshal(byte[] v)
		{
			MarshalSize(v.Length);
			data.Append(v);
			return this;
		}
		public OctetsStream Marshal(Octets v)
		{
			MarshalSize(v.Count);
			data.Append(v);
			return this;
		}
		public OctetsStream Marshal(string v)
		{
			return Marshal(System.Text.Encoding.UTF8.GetBytes(v));
		}
		public OctetsStream Marshal(IMarshal v)
		{
			return v.Marshal(this);
		}
		/// <summary>
		/// Below 0x80 one byte; below 0x4000 two bytes with 0x8000 set; below 0x20000000 four bytes
		/// with 0xC0000000 set; else 0xE0 followed by four bytes.
		/// </summary>
		public OctetsStream MarshalSize(int size)
		{
			uint v = (uint)size;
			if (v < 0x80)
				return Put(v, 1);
			if (v < 0x4000)
				return Put(v | 0x8000, 2);
			if (v < 0x20000000)
				return Put(v | 0xC0000000, 4);
			Put(0xE0, 1);
			return Put(v, 4);
		}

		// Lua hands every number over as a double.
		public OctetsStream MarshalByte(double v) { return Put((byte)(long)v, 1); }
		public OctetsStream MarshalShort(double v) { return Put((ushort)(long)v, 2); }
		public OctetsStream MarshalUshort(double v) { return Put((ushort)(long)v, 2); }
		public OctetsStream MarshalInt(double v) { return Put((uint)(long)v, 4); }
		public OctetsStream MarshalUint(double v) { return Put((uint)(long)v, 4); }
		public OctetsStream MarshalLong(double v) { return Put((ulong)(long)v, 8); }
		public OctetsStream MarshalUlong(double v) { return Put((ulong)v, 8); }
		public OctetsStream MarshalFloat(double v) { return Put(System.BitConverter.ToUInt32(System.BitConverter.GetBytes((float)v), 0), 4); }

		internal byte[] Take(int n)
		{
			if (n < 0 || n > Remaining)
				throw new MarshalException();
			byte[] b = new byte[n];
			System.Buffer.BlockCopy(data.buffer, position, b, 0, n);
			position += n;
			return b;
		}
		private ulong Get(int bytes)
		{
			ulong v = 0;
			foreach (byte b in Take(bytes))
				v = (v << 8) | b;
			return v;
		}
		public bool UnmarshalBool() { return Get(1) != 0; }
		public byte UnmarshalByte() { return (byte)Get(1); }
		public sbyte UnmarshalSbyte() { return (sbyte)Get(1); }
		public short UnmarshalShort() { return (short)Get(2); }
		public ushort UnmarshalUshort() { return (ushort)Get(2); }
		public int UnmarshalInt() { return (int)Get(4); }
		public uint UnmarshalUint() { return (uint)Get(4); }
		public long UnmarshalLong() { return (long)Get(8); }
		public ulong UnmarshalUlong() { return Get(8); }
		public float UnmarshalFloat() { return System.BitConverter.ToSingle(System.BitConverter.GetBytes((uint)Get(4)), 0); }
		public double UnmarshalDouble() { return System.BitConverter.Int64BitsToDouble((long)Get(8)); }
		public byte[] UnmarshalBytes() { return Take(UnmarshalSize()); }
		public Octets UnmarshalOctets() { return Octets.Wrap(UnmarshalBytes()); }
		public string UnmarshalString() { return System.Text.Encoding.UTF8.GetString(UnmarshalBytes()); }
		public OctetsStream Unmarshal(IMarshal v)
		{
			return v.Unmarshal(this);
		}
		public int UnmarshalSize()
		{
			uint b = (uint)Get(1);
			if ((b & 0x80) == 0)
				return (int)b;
			if ((b & 0x40) == 0)
				return (int)(((b & 0x3F) << 8) | (uint)Get(1));
			if ((b & 0x20) == 0)
				return (int)(((b & 0x1F) << 24) | (uint)Get(3));
			return (int)Get(4);
		}
	}
}
