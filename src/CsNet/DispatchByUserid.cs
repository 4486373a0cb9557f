/*
 * Protocol 109 carrying a 64-bit user id, an int type and an opaque byte payload. Marshal and
 * Unmarshal write and read these three fields in the same order: long, int, then length-prefixed
 * octets as handled by OctetsStream. ToString prints the payload only as its byte count, and
 * Process takes no action on receipt.
 */
namespace CsNet
{
	public class DispatchByUserid : CsIO.IMarshal, CsIO.IProtocol
	{
		public System.Int64 userid;
		public System.Int32 ptype;
		public CsIO.Octets pdata;
		public DispatchByUserid()
		{
			userid = 0L;
			ptype = 0;
			pdata = new CsIO.Octets();
		}
		public DispatchByUserid(System.Int64 _userid_, System.Int32 _ptype_, CsIO.Octets _pdata_)
		{
			this.userid = _userid_;
			this.ptype = _ptype_;
			this.pdata = _pdata_;
		}
		public int ProtocolType
		{
			get { return 109; }
		}
		
		public CsIO.OctetsStream Marshal(CsIO.OctetsStream _os_)
		{
			_os_.Marshal(userid);
			_os_.Marshal(ptype);
			_os_.Marshal(pdata);
			return _os_;
		}
		public CsIO.OctetsStream Unmarshal(CsIO.OctetsStream _os_)
		{
			// Field order must match Marshal; reading the id as an int instead of a long would
			// shift every later field.
			this.userid = _os_.UnmarshalLong();
			this.ptype = _os_.UnmarshalInt();
			this.pdata = _os_.UnmarshalOctets();
			return _os_;
		}
		public override string ToString()
		{
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("(");
			_sb_.Append(this.userid).Append(",");
			_sb_.Append(this.ptype).Append(",");
			// Example: a 12-byte payload appears as "B12,".
			_sb_.Append("B").Append(this.pdata.Count).Append(",");
			_sb_.Append(")");
			return _sb_.ToString();
		}
		public void Process(CsIO.Linker linker)
		{
			// Nothing to do here
		}
	}
}//namepsace CsNet
