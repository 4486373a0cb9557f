using System;
using System.Collections.Generic;

namespace CsIO
{
	/// <summary>
	/// Frame = size(type) followed by the payload as Octets (size, bytes). A registered type has a
	/// payload limit and a class, of which each received frame gets a fresh instance. Frames of an
	/// unregistered type travel as LuaProtocol with no limit.
	/// </summary>
	public class Coder
	{
		private Dictionary<int, KeyValuePair<int, Type>> types = new Dictionary<int, KeyValuePair<int, Type>>();

		public void Register(int type, int maxSize, Type cls)
		{
			types[type] = new KeyValuePair<int, Type>(maxSize, cls);
		}

		/// <summary>
		/// Appends the frame of p to output, or leaves output as it was and gives the reason.
		/// </summary>
		internal bool Encode(IProtocol p, OctetsStream output, out DiscardError error)
		{
			error = DiscardError.TypeUnregister;
			KeyValuePair<int, Type> entry;
			bool registered = types.TryGetValue(p.ProtocolType, out entry);
			if (!registered && !(p is LuaProtocol))
				return false;
			OctetsStream payload = new OctetsStream().Marshal(p);
			if (registered && payload.Data.Count > entry.Key)
			{
				error = DiscardError.ProtocolSizeExceed;
				return false;
			}
			output.MarshalSize(p.ProtocolType).Marshal(payload.Data);
			return true;
		}

		/// <summary>
		/// Takes the next whole frame from input, or returns null and leaves input where it was
		/// when the frame is not complete yet.
		/// </summary>
		internal IProtocol Decode(OctetsStream input)
		{
			int begin = input.Begin();
			try
			{
				int type = input.UnmarshalSize();
				int size = input.UnmarshalSize();
				KeyValuePair<int, Type> entry;
				bool registered = types.TryGetValue(type, out entry);
				if (registered && size > entry.Key)
					throw new CodecException("protocol " + type + " size " + size + " exceeds " + entry.Key);
				OctetsStream payload = new OctetsStream(Octets.Wrap(input.Take(size)));
				IProtocol p = registered ? (IProtocol)Activator.CreateInstance(entry.Value) : new LuaProtocol() { type = type };
				try
				{
					p.Unmarshal(payload);
				}
				catch (MarshalException e)
				{
					throw new CodecException("protocol " + type + " unmarshal", e);
				}
				return p;
			}
			catch (MarshalException)
			{
				input.RollBack(begin);
				return null;
			}
		}
	}
}
