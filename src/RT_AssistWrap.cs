/*
 * Exposes the static and instance members of RealTimeAnim.RT_Assist to Lua scripts through
 * LuaInterface. Register hands the regs method table and the fields accessor table to
 * LuaScriptMgr.RegisterLib under the Lua name "RealTimeAnim.RT_Assist", so it must run on a Lua
 * state before scripts can use these names. Each callback first checks the argument count, reads
 * its arguments from the Lua stack by position, converts them to C# types, calls the matching
 * RT_Assist member, and returns how many values it pushed back. Most callbacks forward to static
 * members, so they need no object; OnAnimPlayFinish and the m_AnimController accessors act on an
 * instance.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class RT_AssistWrap
{
	/// <summary>
	/// Maps each Lua-visible name to its callback; "New" maps to a function that raises an error,
	/// so Lua cannot construct an RT_Assist, and "__eq" supplies the equality metamethod for
	/// comparing two wrapped objects.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("PlayAnim", PlayAnim),
		new LuaMethod("SkipAnim", SkipAnim),
		new LuaMethod("PlaySound", PlaySound),
		new LuaMethod("AddOtherPlayer", AddOtherPlayer),
		new LuaMethod("ClearOtherPlayer", ClearOtherPlayer),
		new LuaMethod("OnAnimPlayFinish", OnAnimPlayFinish),
		new LuaMethod("OnDialogBoxClose", OnDialogBoxClose),
		new LuaMethod("ShowCurtain", ShowCurtain),
		new LuaMethod("ShowBubble", ShowBubble),
		new LuaMethod("HideBubble", HideBubble),
		new LuaMethod("OnBubbleCreated", OnBubbleCreated),
		new LuaMethod("OnBubbleDeleted", OnBubbleDeleted),
		new LuaMethod("ShowUIPrefab", ShowUIPrefab),
		new LuaMethod("ShowUITexture", ShowUITexture),
		new LuaMethod("ShowCVEffect", ShowCVEffect),
		new LuaMethod("SetSceneLoaderCtrlCGCamera", SetSceneLoaderCtrlCGCamera),
		new LuaMethod("ShowCGDanmus", ShowCGDanmus),
		new LuaMethod("QTEEnd_UI", QTEEnd_UI),
		new LuaMethod("PreLoadAnimResource", PreLoadAnimResource),
		new LuaMethod("ClearAnimResource", ClearAnimResource),
		new LuaMethod("AnimResourceCallBack", AnimResourceCallBack),
		new LuaMethod("UnloadAnimResource", UnloadAnimResource),
		new LuaMethod("AddModelShadow", AddModelShadow),
		new LuaMethod("SetModelShadowActive", SetModelShadowActive),
		new LuaMethod("ShowPlotSection", ShowPlotSection),
		new LuaMethod("HidePlotSection", HidePlotSection),
		new LuaMethod("New", _CreateRT_Assist),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each entry pairs a member name with its getter and setter; Instance has no setter, so it is
	/// read-only from Lua, and otherPlayers reads and writes a static field on the class, while
	/// m_AnimController works on the object being indexed.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("m_AnimController", get_m_AnimController, set_m_AnimController),
		new LuaField("otherPlayers", get_otherPlayers, set_otherPlayers),
		new LuaField("Instance", get_Instance, null),
	};

	/// <summary>
	/// Registered as "New"; it raises a Lua error and returns nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateRT_Assist(IntPtr L)
	{
		LuaDLL.luaL_error(L, "RT_Assist class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns one value, the System.Type of RT_Assist, for Lua code that needs the class type
		// itself.
		LuaScriptMgr.Push(L, typeof(RealTimeAnim.RT_Assist));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// The last argument gives MonoBehaviour as the base type for the registered library.
		LuaScriptMgr.RegisterLib(L, "RealTimeAnim.RT_Assist", typeof(RealTimeAnim.RT_Assist), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_AnimController(IntPtr L)
	{
		// In the getter, stack index 1 holds the object being indexed; the setters below read the
		// new value from index 3.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RealTimeAnim.RT_Assist obj = (RealTimeAnim.RT_Assist)o;

		// When the lookup yields null, the message tells a Lua table (an unknown member name)
		// apart from any other value (indexing nil); luaL_error does not return normally, so the
		// push below runs only with a non-null obj.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_AnimController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_AnimController on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_AnimController);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_otherPlayers(IntPtr L)
	{
		// The field is static, so the indexed object at stack index 1 is not read; the list is
		// pushed with PushObject as a .NET object.
		LuaScriptMgr.PushObject(L, RealTimeAnim.RT_Assist.otherPlayers);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, RealTimeAnim.RT_Assist.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_AnimController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		RealTimeAnim.RT_Assist obj = (RealTimeAnim.RT_Assist)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_AnimController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_AnimController on a nil value");
			}
		}

		// The new value at stack index 3 is converted with GetUnityObject to an RT_AnimController.
		obj.m_AnimController = (RealTimeAnim.RT_AnimController)LuaScriptMgr.GetUnityObject(L, 3, typeof(RealTimeAnim.RT_AnimController));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_otherPlayers(IntPtr L)
	{
		// Replaces the whole static list rather than adding to it.
		RealTimeAnim.RT_Assist.otherPlayers = (System.Collections.Generic.List<UnityEngine.GameObject>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayAnim(IntPtr L)
	{
		// Static calls carry no self, so the first argument is at index 1: here a string, then a
		// GameObject.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		RealTimeAnim.RT_Assist.PlayAnim(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkipAnim(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		RealTimeAnim.RT_Assist.SkipAnim();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlaySound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNumber yields a double and the cast truncates toward zero, so 2.9 becomes 2 and -2.9
		// becomes -2; every int argument in this file is read this way.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		RealTimeAnim.RT_Assist.PlaySound(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddOtherPlayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Takes a single GameObject at index 1.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		RealTimeAnim.RT_Assist.AddOtherPlayer(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearOtherPlayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		RealTimeAnim.RT_Assist.ClearOtherPlayer();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnAnimPlayFinish(IntPtr L)
	{
		// OnAnimPlayFinish is the only instance method in regs: the count of 2 includes the
		// RT_Assist itself at index 1, as passed by a colon call from Lua, and the controller at
		// index 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		RealTimeAnim.RT_Assist obj = (RealTimeAnim.RT_Assist)LuaScriptMgr.GetUnityObject(L, 1, typeof(RealTimeAnim.RT_Assist));
		RealTimeAnim.RT_AnimController arg0 = (RealTimeAnim.RT_AnimController)LuaScriptMgr.GetUnityObject(L, 2, typeof(RealTimeAnim.RT_AnimController));
		obj.OnAnimPlayFinish(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDialogBoxClose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The bool result is pushed back, so this callback reports one return value.
		bool o = RealTimeAnim.RT_Assist.OnDialogBoxClose();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowCurtain(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		// The duration-like second argument is narrowed from double to float.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		RealTimeAnim.RT_Assist.ShowCurtain(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowBubble(IntPtr L)
	{
		// Arguments in order: a string, an int and a Vector3 read with GetVector3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 3);
		RealTimeAnim.RT_Assist.ShowBubble(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideBubble(IntPtr L)
	{
		// Same string and int pair as ShowBubble, without the position.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		RealTimeAnim.RT_Assist.HideBubble(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBubbleCreated(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Arguments in order: an int, then a Transform.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		RealTimeAnim.RT_Assist.OnBubbleCreated(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBubbleDeleted(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		RealTimeAnim.RT_Assist.OnBubbleDeleted(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowUIPrefab(IntPtr L)
	{
		// Six arguments are read in order: int, int, bool, Vector3, int, float; any mismatch in
		// count is caught before reading.
		LuaScriptMgr.CheckArgsCount(L, 6);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		UnityEngine.Vector3 arg3 = LuaScriptMgr.GetVector3(L, 4);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
		float arg5 = (float)LuaScriptMgr.GetNumber(L, 6);
		RealTimeAnim.RT_Assist.ShowUIPrefab(arg0, arg1, arg2, arg3, arg4, arg5);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowUITexture(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// Two Color values are read with GetColor from indexes 2 and 3.
		UnityEngine.Color arg1 = LuaScriptMgr.GetColor(L, 2);
		UnityEngine.Color arg2 = LuaScriptMgr.GetColor(L, 3);
		bool arg3 = LuaScriptMgr.GetBoolean(L, 4);
		UnityEngine.Vector3 arg4 = LuaScriptMgr.GetVector3(L, 5);
		RealTimeAnim.RT_Assist.ShowUITexture(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowCVEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// An int, then a position read as a Vector3.
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 2);
		RealTimeAnim.RT_Assist.ShowCVEffect(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSceneLoaderCtrlCGCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The argument must be convertible to a UnityEngine.Camera.
		UnityEngine.Camera arg0 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Camera));
		RealTimeAnim.RT_Assist.SetSceneLoaderCtrlCGCamera(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowCGDanmus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The int is truncated from the Lua number as described for PlaySound.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		RealTimeAnim.RT_Assist.ShowCGDanmus(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int QTEEnd_UI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		RealTimeAnim.RT_Assist.QTEEnd_UI();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PreLoadAnimResource(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		// GetVarObject reads the third argument as an untyped object, so any Lua value is passed
		// on without conversion to a specific class.
		object arg2 = LuaScriptMgr.GetVarObject(L, 3);
		RealTimeAnim.RT_Assist.PreLoadAnimResource(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAnimResource(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		RealTimeAnim.RT_Assist.ClearAnimResource();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimResourceCallBack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// As in PreLoadAnimResource, the second argument stays an untyped object.
		object arg1 = LuaScriptMgr.GetVarObject(L, 2);
		RealTimeAnim.RT_Assist.AnimResourceCallBack(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadAnimResource(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Takes only the resource string.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		RealTimeAnim.RT_Assist.UnloadAnimResource(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddModelShadow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// Arguments in order: a string, then a GameObject.
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		RealTimeAnim.RT_Assist.AddModelShadow(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetModelShadowActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// A string, then a bool read with GetBoolean.
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		RealTimeAnim.RT_Assist.SetModelShadowActive(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowPlotSection(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// ShowPlotSection and HidePlotSection take the same single int argument.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		RealTimeAnim.RT_Assist.ShowPlotSection(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HidePlotSection(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		RealTimeAnim.RT_Assist.HidePlotSection(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value that is not a UnityEngine.Object into null; the comparison
		// then uses UnityEngine.Object's == operator, which treats a destroyed object as equal to
		// null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
