using System;
using LuaInterface;

/// <summary>
/// The receiver in slot 1 of a field getter or setter of the added wraps. A missing or destroyed
/// receiver raises the Lua error the first-commit wraps raise: "unknown member name" when the
/// member was looked up on the class table, else "attempt to index ... on a nil value".
/// </summary>
public static class LuaWrapSelf
{
	public static T Get<T>(IntPtr L, string name) where T : class
	{
		T obj = LuaScriptMgr.GetLuaObject(L, 1) as T;

		if (obj == null || (obj is UnityEngine.Object && (obj as UnityEngine.Object) == null))
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name " + name);
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index " + name + " on a nil value");
			}
		}

		return obj;
	}
}
