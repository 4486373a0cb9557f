/*
 * Exposes ArtToolLogicApi to Lua: Register passes the regs method table and the fields table to
 * LuaScriptMgr.RegisterLib under the global name ArtToolLogicApi, with object as the base type.
 * Each binding reads its arguments from the Lua stack by position and forwards them to the
 * matching static member. Each binding returns the count of values it pushed back, following the
 * Lua C-function convention. Register has to run before a Lua script can reach any of these names.
 */
using System;
using LuaInterface;
public class ArtToolLogicApiWrap
{
	/// <summary>
	/// Maps each Lua-visible name to its binding; New and GetClassType are the only entries that do
	/// not forward to a like-named ArtToolLogicApi member.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Load", Load),
		new LuaMethod("InitSceneConfig", InitSceneConfig),
		new LuaMethod("ApplyLightMap", ApplyLightMap),
		new LuaMethod("Clear", Clear),
		new LuaMethod("SetBloomKey", SetBloomKey),
		new LuaMethod("SetCameraCull", SetCameraCull),
		new LuaMethod("SetCameraFarClip", SetCameraFarClip),
		new LuaMethod("EnvironmentParticleKey", EnvironmentParticleKey),
		new LuaMethod("SceneParticleKey", SceneParticleKey),
		new LuaMethod("FogKey", FogKey),
		new LuaMethod("SetFixUpdateRate", SetFixUpdateRate),
		new LuaMethod("SetFightBgRenderTexture", SetFightBgRenderTexture),
		new LuaMethod("SetAntiAliasing", SetAntiAliasing),
		new LuaMethod("SetShrinkResolutionKey", SetShrinkResolutionKey),
		new LuaMethod("SetShadowKey", SetShadowKey),
		new LuaMethod("New", _CreateArtToolLogicApi),
		new LuaMethod("GetClassType", GetClassType),
	};

	/// <summary>
	/// No setter is supplied for either field, so these entries give Lua read access only.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("m_SysResolutionHeight", get_m_SysResolutionHeight, null),
		new LuaField("m_SysResolutionWidth", get_m_SysResolutionWidth, null),
	};

	/// <summary>
	/// The attribute lets native Lua call this static method under ahead-of-time compilation such
	/// as IL2CPP; every binding below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateArtToolLogicApi(IntPtr L)
	{
		// lua_gettop gives the number of arguments passed, so New() is accepted but New(1), where
		// count is 1, is rejected.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			ArtToolLogicApi obj = new ArtToolLogicApi();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally, so the return 0 below is
			// not reached in practice.
			LuaDLL.luaL_error(L, "invalid arguments to method: ArtToolLogicApi.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(ArtToolLogicApi));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "ArtToolLogicApi", typeof(ArtToolLogicApi), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_SysResolutionHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, ArtToolLogicApi.m_SysResolutionHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_SysResolutionWidth(IntPtr L)
	{
		LuaScriptMgr.Push(L, ArtToolLogicApi.m_SysResolutionWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		// CheckArgsCount is given the exact number of Lua arguments this binding expects; no self
		// argument is counted because every ArtToolLogicApi call here is static.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		ArtToolLogicApi.Load(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitSceneConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		ArtToolLogicApi.InitSceneConfig();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ApplyLightMap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		ArtToolLogicApi.ApplyLightMap();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		ArtToolLogicApi.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBloomKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		ArtToolLogicApi.SetBloomKey(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCameraCull(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Lua numbers are doubles, so both values are narrowed to float; they are taken from
		// positions 1 and 2 in the order SetCameraCull receives them.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		ArtToolLogicApi.SetCameraCull(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCameraFarClip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		ArtToolLogicApi.SetCameraFarClip(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnvironmentParticleKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		ArtToolLogicApi.EnvironmentParticleKey(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SceneParticleKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		ArtToolLogicApi.SceneParticleKey(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FogKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		ArtToolLogicApi.FogKey(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFixUpdateRate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		ArtToolLogicApi.SetFixUpdateRate(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFightBgRenderTexture(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		ArtToolLogicApi.SetFightBgRenderTexture(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAntiAliasing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The int cast truncates toward zero, so a Lua value of 2.9 reaches SetAntiAliasing as 2
		// and -1.5 as -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		ArtToolLogicApi.SetAntiAliasing(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetShrinkResolutionKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		ArtToolLogicApi.SetShrinkResolutionKey(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetShadowKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		ArtToolLogicApi.SetShadowKey(arg0);
		return 0;
	}
}
