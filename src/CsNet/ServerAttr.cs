/*
 * Server attributes: an int flag set, a signed byte load and an int-to-int map. Marshal writes
 * flags, load, a size count, then each key and value pair. Unmarshal reads them back into the same
 * fields, adding entries to the existing map. Challenge embeds this type and checks the map for a
 * key when deciding the link mode.
 */
namespace CsNet
{
	public class ServerAttr : CsIO.IMarshal
	{
		/// <summary>
		/// Bit values for flags; 4 and 8 can be combined, giving 12.
		/// </summary>
		public const int FLAG_DOUBLE_DROP = 4;
		public const int FLAG_DOUBLE_SP = 8;
		public int flags;
		public sbyte load;
		public System.Collections.Generic.Dictionary<int, int> extra;
		public ServerAttr()
		{
			flags = 0;
			load = 0;
			extra = new System.Collections.Generic.Dictionary<int, int>();
		}
		public ServerAttr(int _flags_, sbyte _load_, System.Collections.Generic.Dictionary<int, int> _extra_)
		{
			this.flags = _flags_;
			this.load = _load_;
			this.extra = _extra_;
		}
		
		public CsIO.OctetsStream Marshal(CsIO.OctetsStream _os_)
		{
			_os_.Marshal(flags);
			_os_.Marshal(load);
			// The entry count goes first so the reader knows how many key/value pairs follow.
			_os_.MarshalSize(extra.Count);
			foreach (System.Collections.Generic.KeyValuePair<int, int> _e_ in extra) {
				_os_.Marshal(_e_.Key);
				_os_.Marshal(_e_.Value);
			}
			return _os_;
		}
		public CsIO.OctetsStream Unmarshal(CsIO.OctetsStream _os_)
		{
			this.flags = _os_.UnmarshalInt();
			this.load = _os_.UnmarshalSbyte();
			// Entries are added to the current map without clearing it, so a reused instance keeps
			// older entries and Dictionary.Add throws ArgumentException on a repeated key.
			int extrasize = _os_.UnmarshalSize();
			for (int _i_ = 0; _i_ < extrasize; ++_i_) {
				int _k_ = 0;
				_k_ = _os_.UnmarshalInt();
				int _v_ = 0;
				_v_ = _os_.UnmarshalInt();
				this.extra.Add(_k_, _v_);
			}
			return _os_;
		}
		public override string ToString()
		{
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("(");
			_sb_.Append(this.flags).Append(",");
			_sb_.Append(this.load).Append(",");
			_sb_.Append("{");
			// Example: flags 4, load 1, extra {5:9} gives "(4,1,{{5,9},},)".
			foreach (System.Collections.Generic.KeyValuePair<int, int> _e_ in extra) {
				_sb_.Append("{").Append(_e_.Key).Append(",").Append(_e_.Value).Append("},");
			}
			_sb_.Append("},");
			_sb_.Append(")");
			return _sb_.ToString();
		}
	}
}//namepsace CsNet
