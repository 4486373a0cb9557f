using CsIO;

namespace TalnoRa
{
	/// <summary>
	/// One server of the list that Lua hands to NetManager.GetSeverStatus.
	/// </summary>
	public class NetParam
	{
		public string Host;
		public int Port;
		public Octets token;
		public bool AutoReconnect;
	}
}
