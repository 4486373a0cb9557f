/// <summary>
/// A class with no members, made and typed from Lua through GlobalWrap.
/// </summary>
public class Global
{
}
