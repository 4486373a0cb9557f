/*
 * Protocol 110 sent on successful login, with six int fields marshalled and unmarshalled in the
 * declared order: userid, localsid, remain_time, zoneid, aid, algorithm. ToString prints them
 * comma-separated in that same order. Process stores the user id on the linker, starts keep-alive,
 * then reports success to the callback, in that order.
 */
namespace CsNet
{
	public class OnlineAnnounce : CsIO.IMarshal, CsIO.IProtocol
	{
		public int userid;
		public int localsid;
		public int remain_time;
		public int zoneid;
		public int aid;
		public int algorithm;
		public OnlineAnnounce()
		{
			userid = 0;
			localsid = 0;
			remain_time = 0;
			zoneid = 0;
			aid = 0;
			algorithm = 0;
		}
		public OnlineAnnounce(int _userid_, int _localsid_, int _remain_time_, int _zoneid_, int _aid_, int _algorithm_)
		{
			this.userid = _userid_;
			this.localsid = _localsid_;
			this.remain_time = _remain_time_;
			this.zoneid = _zoneid_;
			this.aid = _aid_;
			this.algorithm = _algorithm_;
		}
		public int ProtocolType
		{
			get { return 110; }
		}
		
		public CsIO.OctetsStream Marshal(CsIO.OctetsStream _os_)
		{
			_os_.Marshal(userid);
			_os_.Marshal(localsid);
			_os_.Marshal(remain_time);
			_os_.Marshal(zoneid);
			_os_.Marshal(aid);
			_os_.Marshal(algorithm);
			return _os_;
		}
		public CsIO.OctetsStream Unmarshal(CsIO.OctetsStream _os_)
		{
			// Each field is a 32-bit int; adding, removing or reordering a field must be mirrored
			// in Marshal.
			this.userid = _os_.UnmarshalInt();
			this.localsid = _os_.UnmarshalInt();
			this.remain_time = _os_.UnmarshalInt();
			this.zoneid = _os_.UnmarshalInt();
			this.aid = _os_.UnmarshalInt();
			this.algorithm = _os_.UnmarshalInt();
			return _os_;
		}
		public override string ToString()
		{
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("(");
			_sb_.Append(this.userid).Append(",");
			_sb_.Append(this.localsid).Append(",");
			_sb_.Append(this.remain_time).Append(",");
			_sb_.Append(this.zoneid).Append(",");
			_sb_.Append(this.aid).Append(",");
			_sb_.Append(this.algorithm).Append(",");
			_sb_.Append(")");
			return _sb_.ToString();
		}
		public void Process(CsIO.Linker linker)
		{
			// Userid is set and keep-alive started before OnAuthOk, so the callback sees an
			// authenticated linker.
			linker.Userid = this.userid;
			linker.StartKeepalive();
			linker.Callback.OnAuthOk(this.userid);
		}
	}
}//namepsace CsNet
