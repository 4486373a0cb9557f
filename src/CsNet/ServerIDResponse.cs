/*
 * Protocol 8902 carrying an int platform type and a server id as bytes. Marshal and Unmarshal
 * handle plattype then serverid, and the two must stay in that order. ToString shows the id only
 * as its byte count. Process does nothing.
 */
namespace CsNet
{
	public class ServerIDResponse : CsIO.IMarshal, CsIO.IProtocol
	{
		public int plattype;
		public CsIO.Octets serverid;
		public ServerIDResponse()
		{
			plattype = 0;
			serverid = new CsIO.Octets();
		}
		public ServerIDResponse(int _plattype_, CsIO.Octets _serverid_)
		{
			this.plattype = _plattype_;
			this.serverid = _serverid_;
		}
		public int ProtocolType
		{
			get { return 8902; }
		}
		
		public CsIO.OctetsStream Marshal(CsIO.OctetsStream _os_)
		{
			_os_.Marshal(plattype);
			_os_.Marshal(serverid);
			return _os_;
		}
		public CsIO.OctetsStream Unmarshal(CsIO.OctetsStream _os_)
		{
			// plattype is a plain int, not a PlatType object, though both marshal as one int.
			this.plattype = _os_.UnmarshalInt();
			this.serverid = _os_.UnmarshalOctets();
			return _os_;
		}
		public override string ToString()
		{
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("(");
			_sb_.Append(this.plattype).Append(",");
			// Example: plattype 1 with a 6-byte id gives "(1,B6,)".
			_sb_.Append("B").Append(this.serverid.Count).Append(",");
			_sb_.Append(")");
			return _sb_.ToString();
		}
		public void Process(CsIO.Linker linker)
		{
			// Nothing to do here
		}
	}
}//namepsace CsNet
