/*
 * Exposes the UnityEngine.TextureFormat enum to Lua as UnityEngine.TextureFormat. Register hands
 * RegisterLib the enums table, which pairs each Lua name with a static getter; a Lua read such as
 * TextureFormat.RGBA32 calls that getter, which pushes the enum value and returns one as its
 * result count. IntToEnum is the way back from a plain number. The class holds no state beyond the
 * static table.
 */
using System;
using LuaInterface;

public class TextureFormatWrap
{
	/// <summary>
	/// One entry per exposed member plus IntToEnum; a TextureFormat member absent here cannot be
	/// read by name through this binding, though IntToEnum can still make it from its number.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Alpha8", GetAlpha8),
		new LuaMethod("ARGB4444", GetARGB4444),
		new LuaMethod("RGB24", GetRGB24),
		new LuaMethod("RGBA32", GetRGBA32),
		new LuaMethod("ARGB32", GetARGB32),
		new LuaMethod("RGB565", GetRGB565),
		new LuaMethod("R16", GetR16),
		new LuaMethod("DXT1", GetDXT1),
		new LuaMethod("DXT5", GetDXT5),
		new LuaMethod("RGBA4444", GetRGBA4444),
		new LuaMethod("BGRA32", GetBGRA32),
		new LuaMethod("RHalf", GetRHalf),
		new LuaMethod("RGHalf", GetRGHalf),
		new LuaMethod("RGBAHalf", GetRGBAHalf),
		new LuaMethod("RFloat", GetRFloat),
		new LuaMethod("RGFloat", GetRGFloat),
		new LuaMethod("RGBAFloat", GetRGBAFloat),
		new LuaMethod("YUY2", GetYUY2),
		new LuaMethod("DXT1Crunched", GetDXT1Crunched),
		new LuaMethod("DXT5Crunched", GetDXT5Crunched),
		new LuaMethod("PVRTC_RGB2", GetPVRTC_RGB2),
		new LuaMethod("PVRTC_RGBA2", GetPVRTC_RGBA2),
		new LuaMethod("PVRTC_RGB4", GetPVRTC_RGB4),
		new LuaMethod("PVRTC_RGBA4", GetPVRTC_RGBA4),
		new LuaMethod("ETC_RGB4", GetETC_RGB4),
		new LuaMethod("ATC_RGB4", GetATC_RGB4),
		new LuaMethod("ATC_RGBA8", GetATC_RGBA8),
		new LuaMethod("EAC_R", GetEAC_R),
		new LuaMethod("EAC_R_SIGNED", GetEAC_R_SIGNED),
		new LuaMethod("EAC_RG", GetEAC_RG),
		new LuaMethod("EAC_RG_SIGNED", GetEAC_RG_SIGNED),
		new LuaMethod("ETC2_RGB", GetETC2_RGB),
		new LuaMethod("ETC2_RGBA1", GetETC2_RGBA1),
		new LuaMethod("ETC2_RGBA8", GetETC2_RGBA8),
		new LuaMethod("ASTC_RGB_4x4", GetASTC_RGB_4x4),
		new LuaMethod("ASTC_RGB_5x5", GetASTC_RGB_5x5),
		new LuaMethod("ASTC_RGB_6x6", GetASTC_RGB_6x6),
		new LuaMethod("ASTC_RGB_8x8", GetASTC_RGB_8x8),
		new LuaMethod("ASTC_RGB_10x10", GetASTC_RGB_10x10),
		new LuaMethod("ASTC_RGB_12x12", GetASTC_RGB_12x12),
		new LuaMethod("ASTC_RGBA_4x4", GetASTC_RGBA_4x4),
		new LuaMethod("ASTC_RGBA_5x5", GetASTC_RGBA_5x5),
		new LuaMethod("ASTC_RGBA_6x6", GetASTC_RGBA_6x6),
		new LuaMethod("ASTC_RGBA_8x8", GetASTC_RGBA_8x8),
		new LuaMethod("ASTC_RGBA_10x10", GetASTC_RGBA_10x10),
		new LuaMethod("ASTC_RGBA_12x12", GetASTC_RGBA_12x12),
		new LuaMethod("ETC_RGB4_3DS", GetETC_RGB4_3DS),
		new LuaMethod("ETC_RGBA8_3DS", GetETC_RGBA8_3DS),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	/// <summary>
	/// Passes only the enum table, with no fields or base type, unlike the class bindings that also
	/// pass those.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.TextureFormat", typeof(UnityEngine.TextureFormat), enums);
	}

	/// <summary>
	/// Each getter has one shape: push a fixed member, return 1; the attribute lets native Lua call
	/// the static method on ahead-of-time platforms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAlpha8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.Alpha8);
		return 1;
	}

	/// <summary>
	/// ARGB4444 and RGBA4444 further down are separate members with different channel order; a
	/// script must name the one it means.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetARGB4444(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ARGB4444);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRGB24(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.RGB24);
		return 1;
	}

	/// <summary>
	/// RGBA32, ARGB32 and BGRA32 hold the same channels in three orders and reach Lua as three
	/// distinct values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRGBA32(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.RGBA32);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetARGB32(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ARGB32);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRGB565(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.RGB565);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetR16(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.R16);
		return 1;
	}

	/// <summary>
	/// DXT1 and DXT5 are block compressed; their Crunched forms come later as separate members, not
	/// as flags on these.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDXT1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.DXT1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDXT5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.DXT5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRGBA4444(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.RGBA4444);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBGRA32(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.BGRA32);
		return 1;
	}

	/// <summary>
	/// The Half getters give 16-bit float channels and the Float getters 32-bit ones, each for one,
	/// two or four channels.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRHalf(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.RHalf);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRGHalf(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.RGHalf);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRGBAHalf(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.RGBAHalf);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRFloat(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.RFloat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRGFloat(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.RGFloat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRGBAFloat(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.RGBAFloat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetYUY2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.YUY2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDXT1Crunched(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.DXT1Crunched);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDXT5Crunched(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.DXT5Crunched);
		return 1;
	}

	/// <summary>
	/// The PVRTC names end in the bits per pixel, 2 or 4, and tell RGB from RGBA; four getters
	/// cover the combinations.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPVRTC_RGB2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.PVRTC_RGB2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPVRTC_RGBA2(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.PVRTC_RGBA2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPVRTC_RGB4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.PVRTC_RGB4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPVRTC_RGBA4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.PVRTC_RGBA4);
		return 1;
	}

	/// <summary>
	/// ETC_RGB4 has no alpha; the ETC forms with alpha further down are the ETC2 and 3DS members.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetETC_RGB4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ETC_RGB4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetATC_RGB4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ATC_RGB4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetATC_RGBA8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ATC_RGBA8);
		return 1;
	}

	/// <summary>
	/// The four EAC getters cover one or two channels, each unsigned or signed, and map one to one
	/// onto their members.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEAC_R(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.EAC_R);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEAC_R_SIGNED(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.EAC_R_SIGNED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEAC_RG(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.EAC_RG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetEAC_RG_SIGNED(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.EAC_RG_SIGNED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetETC2_RGB(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ETC2_RGB);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetETC2_RGBA1(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ETC2_RGBA1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetETC2_RGBA8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ETC2_RGBA8);
		return 1;
	}

	/// <summary>
	/// The ASTC names give the block size in texels; each size from 4x4 to 12x12 appears once for
	/// RGB and once for RGBA, twelve getters in all.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASTC_RGB_4x4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ASTC_RGB_4x4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASTC_RGB_5x5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ASTC_RGB_5x5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASTC_RGB_6x6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ASTC_RGB_6x6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASTC_RGB_8x8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ASTC_RGB_8x8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASTC_RGB_10x10(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ASTC_RGB_10x10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASTC_RGB_12x12(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ASTC_RGB_12x12);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASTC_RGBA_4x4(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ASTC_RGBA_4x4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASTC_RGBA_5x5(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ASTC_RGBA_5x5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASTC_RGBA_6x6(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ASTC_RGBA_6x6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASTC_RGBA_8x8(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ASTC_RGBA_8x8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASTC_RGBA_10x10(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ASTC_RGBA_10x10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASTC_RGBA_12x12(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ASTC_RGBA_12x12);
		return 1;
	}

	/// <summary>
	/// The two 3DS formats close the table and are pushed like any other member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetETC_RGB4_3DS(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ETC_RGB4_3DS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetETC_RGBA8_3DS(IntPtr L)
	{
		LuaScriptMgr.Push(L, UnityEngine.TextureFormat.ETC_RGBA8_3DS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Casts the numeric value of argument 1: a fraction is truncated toward zero, so 4.9 reads
		// as 4, and a number that names no member still yields a TextureFormat without an error.
		// No argument count is checked here, unlike the __eq handlers of the class bindings.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UnityEngine.TextureFormat o = (UnityEngine.TextureFormat)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
