/*
 * Protocol holding one int code, with a type number of 100 or 6700 depending on LinkSettings.UseJ.
 * Process forwards the code to the linker's keep-alive handler.
 */
namespace CsNet
{
	public class KeepAlive : CsIO.IMarshal, CsIO.IProtocol
	{
		public int code;
		public KeepAlive()
		{
			code = 0;	
		}
		public KeepAlive(int _code_)
		{
			this.code = _code_;
		}
		public int ProtocolType
		{
			// Read through Get on every access, so it follows UseJ changes made after
			// registration.
			get { return CsIO.LinkSettings.Get(100); }
		}
		
		public CsIO.OctetsStream Marshal(CsIO.OctetsStream _os_)
		{
			_os_.Marshal(code);
			return _os_;
		}
		public CsIO.OctetsStream Unmarshal(CsIO.OctetsStream _os_)
		{
			// The int read here is the only payload, matching Marshal.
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
		public void Process(CsIO.Linker linker)
		{
            //用户的linker
			linker.OnKeepAlive(code);
		}
	}
}//namepsace CsNet
