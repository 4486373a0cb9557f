namespace CsIO
{
	/// <summary>
	/// A game protocol that Lua defines: its type and its raw payload. Received ones go to the Lua
	/// function NetEvent.OnProtocol(protocol), which reads data through an OctetsStream.
	/// </summary>
	public class LuaProtocol : IProtocol
	{
		public int type;
		public Octets data = new Octets();

		public int ProtocolType
		{
			get { return type; }
		}
		public OctetsStream Marshal(OctetsStream os)
		{
			os.Data.Append(data);
			return os;
		}
		public OctetsStream Unmarshal(OctetsStream os)
		{
			data = Octets.Wrap(os.Take(os.Remaining));
			return os;
		}
		public void Process(Linker linker)
		{
			if (LuaScriptMgr.Instance != null)
				LuaScriptMgr.Instance.CallLuaFunction("NetEvent.OnProtocol", this);
		}
	}
}
