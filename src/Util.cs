/// <summary>
/// Small helpers on resource paths.
/// </summary>
public static class Util
{
	/// <summary>
	/// The file name without its folders and extension: "scene/level/town_01.unity" gives
	/// "town_01".
	/// </summary>
	public static string GetPathName(string path)
	{
		string name = path.Substring(path.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
		int dot = name.IndexOf('.');
		return dot < 0 ? name : name.Substring(0, dot);
	}
}
