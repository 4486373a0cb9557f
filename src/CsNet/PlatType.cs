/*
 * Single-int platform value with two named constants, TEST (0) and ONESDK (1); the default
 * constructor gives TEST. It marshals as one int. Equality, hashing and ordering all depend only
 * on plat. Equals requires the exact same runtime type, and plat is not checked against the
 * constants, so any int is accepted.
 */
namespace CsNet
{
	public class PlatType : CsIO.IMarshal, System.IComparable<PlatType>
	{
		public const int TEST = 0;
		public const int ONESDK = 1;
		public int plat;
		public PlatType()
		{
			plat = 0;
		}
		public PlatType(int _plat_)
		{
			this.plat = _plat_;
		}
		
		public CsIO.OctetsStream Marshal(CsIO.OctetsStream _os_)
		{
			_os_.Marshal(plat);
			return _os_;
		}
		public CsIO.OctetsStream Unmarshal(CsIO.OctetsStream _os_)
		{
			this.plat = _os_.UnmarshalInt();
			return _os_;
		}
		public override string ToString()
		{
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("(");
			_sb_.Append(this.plat).Append(",");
			_sb_.Append(")");
			return _sb_.ToString();
		}
		public override int GetHashCode() 
		{
			int _h_ = 0;
			// _h_ starts at 0, so the hash is just plat's hash; plat 1 gives 1.
			_h_ += _h_ * 31 + this.plat.GetHashCode();
			return _h_; 
		}
		public override bool Equals(object obj)
		{
			if (obj == this) {
				return true;
			} else if (obj == null || obj.GetType() != this.GetType()) {
				return false;
			}
			PlatType _o_ = (PlatType)obj;
			if (!this.plat.Equals(_o_.plat)) return false;
			return true;
		}
		public int CompareTo(PlatType _o_)
		{
			if (_o_ == this) return 0;
			int _c_ = 0;
			// Ordered by numeric plat, so TEST sorts before ONESDK.
			_c_ = this.plat.CompareTo(_o_.plat);
			if (0 != _c_) return _c_;
			return _c_;
		}
	}
}//namepsace CsNet
