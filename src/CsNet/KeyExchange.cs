/*
 * Protocol carrying a nonce and an int flag, numbered 106 or 6704 depending on LinkSettings.UseJ.
 * On receipt, Process derives a password hash from the linker's username and token, computes two
 * HMAC-MD5 keys from the server nonce and from a fresh random nonce, stores them as the linker's
 * output and input keys, and replies with its own KeyExchange carrying the random nonce.
 */
namespace CsNet
{
	public class KeyExchange : CsIO.IMarshal, CsIO.IProtocol
	{
		public CsIO.Octets nonce;
		public int blkickuser;
		public KeyExchange()
		{
			nonce = new CsIO.Octets();
			blkickuser = 0;	
		}
		public KeyExchange(CsIO.Octets _nonce_, int _blkickuser_)
		{
			this.nonce = _nonce_;
			this.blkickuser = _blkickuser_;
		}
		public int ProtocolType
		{
			get { return CsIO.LinkSettings.Get(106); }
		}
		
		public CsIO.OctetsStream Marshal(CsIO.OctetsStream _os_)
		{
			_os_.Marshal(nonce);
			_os_.Marshal(blkickuser);
			return _os_;
		}
		public CsIO.OctetsStream Unmarshal(CsIO.OctetsStream _os_)
		{
			this.nonce = _os_.UnmarshalOctets();
			this.blkickuser = _os_.UnmarshalInt();
			return _os_;
		}
		public override string ToString()
		{
			System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
			_sb_.Append("(");
			_sb_.Append("B").Append(this.nonce.Count).Append(",");
			_sb_.Append(this.blkickuser).Append(",");
			_sb_.Append(")");
			return _sb_.ToString();
		}
		/// <summary>
		/// HMAC-MD5 keyed by password over identity followed by nonce; the result is always 16
		/// bytes.
		/// </summary>
		private static byte[] GenerateKeyByPassword(byte[] identity, byte[] password, byte[] nonce)
		{
            System.Security.Cryptography.HMAC hmac = new System.Security.Cryptography.HMACMD5(password);
            return hmac.ComputeHash(CsIO.Octets.Wrap(identity).Append(nonce).GetBytes());
		}
		public void Process(CsIO.Linker linker)
		{
			// The password is MD5 over the UTF-8 username bytes followed by the token bytes.
			CsIO.Octets pwd = CsIO.Octets.Wrap(System.Text.Encoding.UTF8.GetBytes(linker.Username));
			pwd.Append(linker.Token);
			byte[] password = System.Security.Cryptography.MD5.Create().ComputeHash(pwd.GetBytes());
			
			byte[] identity = System.Text.Encoding.UTF8.GetBytes(linker.Username);
			
			// Key derived from the received server nonce; it becomes the output key.
			byte[] sp = GenerateKeyByPassword(identity, password, nonce.GetBytes());

			// 16 random bytes from the platform cryptographic generator form the client nonce sent
			// back to the server.
			byte[] random_octets = new byte[16];
			using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
			{
				rng.GetBytes(random_octets);
			}
			CsIO.Octets arrayRandom = new CsIO.Octets(random_octets);

            byte[] cp = GenerateKeyByPassword(identity, password, random_octets);
            // Both keys are set before SendProtocol so that the reply is sent with the new
            // settings in place.
            linker.OutputSecurity = sp;
            linker.InputSecurity = cp;
			// The reply carries the client nonce and 1 as blkickuser.
			KeyExchange kexgroup = new KeyExchange(arrayRandom, 1);
			linker.SendProtocol(kexgroup);     
		}
	}
}//namepsace CsNet
