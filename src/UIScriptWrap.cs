/*
 * Exposes UIScript components to Lua with the read-only fields Prefab, PrefabScriptName and
 * Element, and adds a second library for the items of Element. Register must run before Lua uses
 * either name. Every other method is a callback that reads its arguments from the stack L and
 * returns how many results it pushed.
 */
using System;
using LuaInterface;

public class UIScriptWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("New", _CreateUIScript),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each getter is paired with a null setter, so Lua can read these fields but not assign them.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("Prefab", get_Prefab, null),
		new LuaField("PrefabScriptName", get_PrefabScriptName, null),
		new LuaField("Element", get_Element, null),
	};

	// Element reaches Lua as an array whose items answer key and value.
	static LuaField[] itemFields = new LuaField[]
	{
		new LuaField("key", get_key, null),
		new LuaField("value", get_value, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIScript(IntPtr L)
	{
		// New raises a Lua error on every call instead of building an object.
		LuaDLL.luaL_error(L, "UIScript class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UIScript));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIScript", typeof(UIScript), regs, fields, typeof(UnityEngine.MonoBehaviour));
		// ElementItem gets no methods of its own, only the key and value getters, with plain
		// object as its base.
		LuaScriptMgr.RegisterLib(L, "UIScript.ElementItem", typeof(ElementItem), new LuaMethod[0], itemFields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Prefab(IntPtr L)
	{
		LuaScriptMgr.Push(L, LuaWrapSelf.Get<UIScript>(L, "Prefab").Prefab);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PrefabScriptName(IntPtr L)
	{
		LuaScriptMgr.Push(L, LuaWrapSelf.Get<UIScript>(L, "PrefabScriptName").PrefabScriptName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Element(IntPtr L)
	{
		// ToArray copies Element, so every read hands Lua a fresh array, and writes into that
		// array leave Element unchanged.
		LuaScriptMgr.PushArray(L, LuaWrapSelf.Get<UIScript>(L, "Element").Element.ToArray());
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_key(IntPtr L)
	{
		LuaScriptMgr.Push(L, LuaWrapSelf.Get<ElementItem>(L, "key").key);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_value(IntPtr L)
	{
		LuaScriptMgr.Push(L, LuaWrapSelf.Get<ElementItem>(L, "value").value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null, and Unity's ==
		// also counts a destroyed object as equal to null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
