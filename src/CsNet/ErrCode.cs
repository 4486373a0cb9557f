/*
 * Single-int error code value that marshals as one int and supports equality, hashing and ordering
 * by that int. Equals requires the exact same runtime type, so subclass instances never compare
 * equal to an ErrCode. GetHashCode starts from zero, so the hash reduces to the code's own hash.
 */
namespace CsNet
{
	public class ErrCode : CsIO.IMarshal, System.IComparable<ErrCode>
	{
		public int code;
		public ErrCode()
		{
			code = 0;
		}
		public ErrCode(int _code_)
		{
			this.code = _code_;
		}
		
		public CsIO.OctetsStream Marshal(CsIO.OctetsStream _os_)
		{
			_os_.Marshal(code);
			return _os_;
		}
		public CsIO.OctetsStream Unmarshal(CsIO.OctetsStream _os_)
		{
			this.code = _os_.UnmarshalInt();
			return _os_;
		}
		public override string ToString()
		{
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("(");
			_sb_.Append(this.code).Append(",");
			_sb_.Append(")");
			return _sb_.ToString();
		}
		public override int GetHashCode() 
		{
			int _h_ = 0;
			// With _h_ at 0 this is 0*31 + hash, e.g. code 7 gives hash 7.
			_h_ += _h_ * 31 + this.code.GetHashCode();
			return _h_; 
		}
		public override bool Equals(object obj)
		{
			if (obj == this) {
				return true;
			} else if (obj == null || obj.GetType() != this.GetType()) {
				return false;
			}
			ErrCode _o_ = (ErrCode)obj;
			if (!this.code.Equals(_o_.code)) return false;
			return true;
		}
		public int CompareTo(ErrCode _o_)
		{
			if (_o_ == this) return 0;
			int _c_ = 0;
			// Ordering is plain integer order of code; the trailing check returns the same value
			// either way.
			_c_ = this.code.CompareTo(_o_.code);
			if (0 != _c_) return _c_;
			return _c_;
		}
	}
}//namepsace CsNet
