/*
 * Publishes the nine named UIDialogLayerType members, Panel through SceneInfo, to Lua under that
 * name, plus IntToEnum for turning a number into a member. Each getter pushes its own fixed value
 * and checks no arguments. Register must run on the Lua state before scripts read any of these
 * names.
 */
using System;
using LuaInterface;

public class UIDialogLayerTypeWrap
{
	/// <summary>
	/// IntToEnum maps by the enum's own numeric values, not by position in this table, so the order
	/// of entries here sets no value. A member added to the enum needs its own getter and entry
	/// before Lua can read it by name.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Panel", GetPanel),
		new LuaMethod("SubPanel", GetSubPanel),
		new LuaMethod("Info", GetInfo),
		new LuaMethod("Tips", GetTips),
		new LuaMethod("SystemInfo", GetSystemInfo),
		new LuaMethod("Scene", GetScene),
		new LuaMethod("Story", GetStory),
		new LuaMethod("TopLayer", GetTopLayer),
		new LuaMethod("SceneInfo", GetSceneInfo),
		new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIDialogLayerType", typeof(UIDialogLayerType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPanel(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIDialogLayerType.Panel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSubPanel(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIDialogLayerType.SubPanel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInfo(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIDialogLayerType.Info);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTips(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIDialogLayerType.Tips);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSystemInfo(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIDialogLayerType.SystemInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScene(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIDialogLayerType.Scene);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStory(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIDialogLayerType.Story);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTopLayer(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIDialogLayerType.TopLayer);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSceneInfo(IntPtr L)
	{
		LuaScriptMgr.Push(L, UIDialogLayerType.SceneInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber gives 0 for a value that is not a number, so such input becomes whichever
		// member has value 0. The int cast truncates, so 3.7 becomes 3. A number with no named
		// member still yields an enum value, which is then pushed.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UIDialogLayerType o = (UIDialogLayerType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
