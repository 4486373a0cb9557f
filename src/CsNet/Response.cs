/*
 * Protocol with three octet fields, two ints and a trailing octet field, numbered 103 or 6703
 * through LinkSettings. Marshal and Unmarshal handle the six fields in the same fixed order:
 * identity, response, logintype, mid, reserved1, reserved2. ToString prints each octet field as
 * "B" plus its byte count. Process does nothing on receipt.
 */
namespace CsNet
{
	public class Response : CsIO.IMarshal, CsIO.IProtocol
	{
		public CsIO.Octets identity;
		public CsIO.Octets response;
		public int logintype;
		public CsIO.Octets mid;
		public int reserved1;
		public CsIO.Octets reserved2;
		public Response()
		{
			identity = new CsIO.Octets();
			response = new CsIO.Octets();
			logintype = 0;
			mid = new CsIO.Octets();
			reserved1 = 0;
			reserved2 = new CsIO.Octets();
		}
		public Response(CsIO.Octets _identity_, CsIO.Octets _response_, int _logintype_, CsIO.Octets _mid_, int _reserved1_, CsIO.Octets _reserved2_)
		{
			this.identity = _identity_;
			this.response = _response_;
			this.logintype = _logintype_;
			this.mid = _mid_;
			this.reserved1 = _reserved1_;
			this.reserved2 = _reserved2_;
		}
		public int ProtocolType
		{
			// Computed on every access, so the number sent follows UseJ at send time.
			get { return CsIO.LinkSettings.Get(103); }
		}
		
		public CsIO.OctetsStream Marshal(CsIO.OctetsStream _os_)
		{
			// The order here defines the wire layout; Unmarshal below must read the fields in the
			// same sequence.
			_os_.Marshal(identity);
			_os_.Marshal(response);
			_os_.Marshal(logintype);
			_os_.Marshal(mid);
			_os_.Marshal(reserved1);
			_os_.Marshal(reserved2);
			return _os_;
		}
		public CsIO.OctetsStream Unmarshal(CsIO.OctetsStream _os_)
		{
			// Each octet field is replaced by a freshly read one rather than filled in place.
			this.identity = _os_.UnmarshalOctets();
			this.response = _os_.UnmarshalOctets();
			this.logintype = _os_.UnmarshalInt();
			this.mid = _os_.UnmarshalOctets();
			this.reserved1 = _os_.UnmarshalInt();
			this.reserved2 = _os_.UnmarshalOctets();
			return _os_;
		}
		public override string ToString()
		{
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("(");
			// Example: identity of 5 bytes, response of 16 bytes and logintype 2 start the output
			// as "(B5,B16,2,".
			_sb_.Append("B").Append(this.identity.Count).Append(",");
			_sb_.Append("B").Append(this.response.Count).Append(",");
			_sb_.Append(this.logintype).Append(",");
			_sb_.Append("B").Append(this.mid.Count).Append(",");
			_sb_.Append(this.reserved1).Append(",");
			_sb_.Append("B").Append(this.reserved2.Count).Append(",");
			_sb_.Append(")");
			return _sb_.ToString();
		}
		public void Process(CsIO.Linker linker)
		{
			//client not need
		}
	}
}//namepsace CsNet
