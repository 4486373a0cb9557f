/*
 * Protocol carrying an ErrCode and a byte message; its type number follows LinkSettings, giving
 * 102 or 6702. On receipt, Process reports a server-side authentication error to the linker
 * callback, then closes the linker.
 */
namespace CsNet
{
	public class ErrorInfo : CsIO.IMarshal, CsIO.IProtocol
	{
		public ErrCode errcode;
		public CsIO.Octets info;
		public ErrorInfo()
		{
			errcode = new ErrCode();
			info = new CsIO.Octets();
		}
		public ErrorInfo(ErrCode _errcode_, CsIO.Octets _info_)
		{
			this.errcode = _errcode_;
			this.info = _info_;
		}
		public int ProtocolType
		{
			// Evaluated on each access, so it tracks the current UseJ value rather than the value
			// at registration.
			get { return CsIO.LinkSettings.Get(102); }
		}
		
		public CsIO.OctetsStream Marshal(CsIO.OctetsStream _os_)
		{
			_os_.Marshal(errcode);
			_os_.Marshal(info);
			return _os_;
		}
		public CsIO.OctetsStream Unmarshal(CsIO.OctetsStream _os_)
		{
			// Decodes into the existing ErrCode instance, overwriting its code.
			this.errcode.Unmarshal(_os_);
			this.info = _os_.UnmarshalOctets();
			return _os_;
		}
		public override string ToString()
		{
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("(");
			_sb_.Append(this.errcode).Append(",");
			_sb_.Append("B").Append(this.info.Count).Append(",");
			_sb_.Append(")");
			return _sb_.ToString();
		}
		public void Process(CsIO.Linker linker)
		{
			// info bytes are decoded as UTF-8 to form the exception message; the callback runs
			// before Close, so it can still see the open linker.
			linker.Callback.OnAuthError(linker, CsIO.AuthError.Server, errcode.code, new System.Exception(System.Text.Encoding.UTF8.GetString(info.GetBytes())));
			linker.Close();
		}
	}
}//namepsace CsNet
