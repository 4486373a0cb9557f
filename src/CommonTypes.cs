/*
 * Shared small contracts and enums: a Lua wrapper registration hook, a lookup of named mount
 * transforms, and value sets for object kind, photo source, chat channel, time of day, water level
 * and weather.
 */
using UnityEngine;

public interface ILuaWrap
{
	void Register();
}

public interface IMountOwner
{
	Transform GetMount(string _mountname);
}

public enum ObjAmbig
{
	None = 0,
	U3dObj = 1,
	NetObj = 2,
	/// <summary>
	/// Numerically equals U3dObj and NetObj combined (1 | 2).
	/// </summary>
	All = 3,
}

public enum PhotoCutType
{
	IS_Big_Photo = 1,
	IS_Small_Photo = 2,
}

public enum PhotoTypeEnum
{
	TAKE_CAMERA = 0,
	TAKE_PICK = 1,
}

public enum SpeakTouchType
{
	Normal = 1,
	Whisper = 2,
	Faction = 3,
	Team = 4,
}

public enum TimePeriod
{
	Dawn = 1,
	Day = 2,
	Dusk = 3,
	Night = 4,
}

public enum WaterLevel
{
	Default = 0,
	LowLevel = 1,
	MidLevel = 2,
	HighLevel = 3,
}

public enum WeatherType
{
	Sunny = 1,
	Rain = 2,
	Snow = 4,
	Wind = 8,
}
