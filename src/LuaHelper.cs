/// <summary>
/// An empty class, so a LuaHelper instance carries no state or members.
/// </summary>
public class LuaHelper
{
}
