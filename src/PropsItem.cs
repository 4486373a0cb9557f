/// <summary>
/// A key and value pair that Lua makes and reads.
/// </summary>
public class PropsItem
{
	public string key;

	public string value;
}
