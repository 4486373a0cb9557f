/*
 * Values for build targets, asset import options and scene tools.
 */
using System;

namespace TalnoRa.Reflection
{
	public enum BuildTarget
	{
		WebPlayer = 6,
		iPhone = 9,
		Android = 13,
	}

	/// <summary>
	/// Flags: several import options can be combined bitwise in one value.
	/// </summary>
	[Flags]
	public enum ImportAssetOptions
	{
		Default = 0,
		ForceUpdate = 1,
		ForceSynchronousImport = 8,
		ImportRecursive = 256,
		DontDownloadFromCacheServer = 8192,
		ForceUncompressedImport = 16384,
	}

	public enum Tool
	{
		View = 0,
		Move = 1,
		Rotate = 2,
		Scale = 3,
		None = -1,
	}
}
