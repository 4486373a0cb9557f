/*
 * Server load held as one signed byte, with named levels GREEN 1, YELLOW 2 and RED 3; the default
 * is 0, which matches none of them. It marshals as a single sbyte. Equality, hashing and ordering
 * depend only on load. Equals requires the exact same runtime type.
 */
namespace CsNet
{
	public class ServerLoad : CsIO.IMarshal, System.IComparable<ServerLoad>
	{
		public const int GREEN = 1;
		public const int YELLOW = 2;
		public const int RED = 3;
		public sbyte load;
		public ServerLoad()
		{
			load = 0;
		}
		public ServerLoad(sbyte _load_)
		{
			this.load = _load_;
		}
		
		public CsIO.OctetsStream Marshal(CsIO.OctetsStream _os_)
		{
			_os_.Marshal(load);
			return _os_;
		}
		public CsIO.OctetsStream Unmarshal(CsIO.OctetsStream _os_)
		{
			// Any sbyte value from -128 to 127 is accepted; nothing limits it to the named levels.
			this.load = _os_.UnmarshalSbyte();
			return _os_;
		}
		public override string ToString()
		{
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("(");
			_sb_.Append(this.load).Append(",");
			_sb_.Append(")");
			return _sb_.ToString();
		}
		public override int GetHashCode() 
		{
			int _h_ = 0;
			// _h_ is 0 before this line, so the result is load's own hash.
			_h_ += _h_ * 31 + this.load.GetHashCode();
			return _h_; 
		}
		public override bool Equals(object obj)
		{
			if (obj == this) {
				return true;
			} else if (obj == null || obj.GetType() != this.GetType()) {
				return false;
			}
			ServerLoad _o_ = (ServerLoad)obj;
			if (!this.load.Equals(_o_.load)) return false;
			return true;
		}
		public int CompareTo(ServerLoad _o_)
		{
			if (_o_ == this) return 0;
			int _c_ = 0;
			// Ordered by numeric load, so GREEN < YELLOW < RED.
			_c_ = this.load.CompareTo(_o_.load);
			if (0 != _c_) return _c_;
			return _c_;
		}
	}
}//namepsace CsNet
