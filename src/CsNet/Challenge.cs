/*
 * Protocol 101 carrying a server nonce, a version and server attributes, written and read in that
 * fixed order. Process either rejects a version mismatch through Lua calls, flips the shared
 * LinkSettings.UseJ flag and reconnects when the server's attribute map disagrees with it, or
 * hands the challenge to the linker callback.
 */
namespace CsNet
{
	public class Challenge : CsIO.IMarshal, CsIO.IProtocol
	{
		public CsIO.Octets nonce;
		public int version;
		public ServerAttr serverattr;
		public Challenge()
		{
			nonce = new CsIO.Octets();
			version = 0;
			serverattr = new ServerAttr();
		}
		public Challenge(CsIO.Octets _nonce_, System.Int32 _version_, ServerAttr _serverattr_)
		{
			this.nonce = _nonce_;
			this.version = _version_;
			this.serverattr = _serverattr_;
		}
		public int ProtocolType
		{
			get { return 101; }
		}
		
		public CsIO.OctetsStream Marshal(CsIO.OctetsStream _os_)
		{
			_os_.Marshal(nonce);
			_os_.Marshal(version);
			_os_.Marshal(serverattr);
			return _os_;
		}
		public CsIO.OctetsStream Unmarshal(CsIO.OctetsStream _os_)
		{
			// Read order must mirror Marshal exactly: octets, int, then the nested attributes.
			this.nonce = _os_.UnmarshalOctets();
			this.version = _os_.UnmarshalInt();
			// Reads into the existing ServerAttr instead of replacing it, so decoded entries are
			// added to its current extra dictionary.
			this.serverattr.Unmarshal(_os_);
			return _os_;
		}
		public override string ToString()
		{
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("(");
			// Octets are shown by byte count only; a 16-byte nonce with version 5 gives
			// "(B16,5,(...),)".
			_sb_.Append("B").Append(this.nonce.Count).Append(",");
			_sb_.Append(this.version).Append(",");
			_sb_.Append(this.serverattr).Append(",");
			_sb_.Append(")");
			return _sb_.ToString();
		}
		public void Process(CsIO.Linker linker)
		{
            // Version 5 is the value this client accepts; a mismatch is ignored in request state
            // and stops processing otherwise, with no callback.
            if (this.version != 5 && !linker.isRequestState)
            {
                // var version error
                var errMsg = "version not match, serverVersion = " + this.version + ",clientVersion = " + 5;
                LuaScriptMgr.Instance.CallLuaFunction("CommMsgMgr.ShowTextTip", null, errMsg, null);
                LuaScriptMgr.Instance.CallLuaFunction("GameApplication.CheckVersionIsFail");
                return;
            }
            if (linker.isRequestState)
            {
                // In request state the callback runs whatever the version or link flag.
                linker.Callback.OnChallenage(linker, this);
            }
            else if (this.serverattr.extra.ContainsKey(20160307) != CsIO.LinkSettings.UseJ)
            {
				// Reached only when the presence of key 20160307 in extra disagrees with UseJ; the
				// flag is updated before switching and reconnecting, and the callback is skipped
				// for this challenge.
				bool useNewLink = this.serverattr.extra.ContainsKey(20160307);
                CsIO.LinkSettings.UseJ = useNewLink;
                TalnoRa.NetManager.Instance.SwitchoverNewLink();
                TalnoRa.NetManager.Instance.Connect();
            }
            else
            {
                linker.Callback.OnChallenage(linker, this);
            }
		}
	}
}//namepsace CsNet
