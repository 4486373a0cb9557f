/*
 * Exposes UIScratch to Lua with one method, Reset, and four fields: the source Image, the target
 * RawImage, the integer brushScale and the boolean m_scratchEnd. Each field has its own getter and
 * setter, and both take the instance from stack index 1. The setters read the new value from index
 * 3 with the reader that matches the field's type: GetUnityObject for the images, GetNumber for
 * the scale and GetBoolean for the flag. When index 1 holds no UIScratch, each accessor raises a
 * Lua error that names its field. Register installs everything under the name UIScratch with
 * MonoBehaviour as the base type.
 */
using System;
using LuaInterface;

public class UIScratchWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Reset", Reset),
		new LuaMethod("New", _CreateUIScratch),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each entry binds one Lua field name to the getter and setter below that reach the same-named
	/// UIScratch field.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("m_sourceImage", get_m_sourceImage, set_m_sourceImage),
		new LuaField("m_targetImage", get_m_targetImage, set_m_targetImage),
		new LuaField("brushScale", get_brushScale, set_brushScale),
		new LuaField("m_scratchEnd", get_m_scratchEnd, set_m_scratchEnd),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUIScratch(IntPtr L)
	{
		LuaDLL.luaL_error(L, "UIScratch class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UIScratch));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UIScratch", typeof(UIScratch), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_sourceImage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The direct cast expects index 1 to hold a UIScratch or nothing at all.
		UIScratch obj = (UIScratch)o;

		// The message tells a plain Lua table, which lacks the member, apart from nil or another
		// value being indexed.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_sourceImage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_sourceImage on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_sourceImage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_targetImage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScratch obj = (UIScratch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_targetImage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_targetImage on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_targetImage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_brushScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScratch obj = (UIScratch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name brushScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index brushScale on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.brushScale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_scratchEnd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScratch obj = (UIScratch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_scratchEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_scratchEnd on a nil value");
			}
		}

		// Pushes the bool and reports one returned value.
		LuaScriptMgr.Push(L, obj.m_scratchEnd);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_sourceImage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScratch obj = (UIScratch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_sourceImage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_sourceImage on a nil value");
			}
		}

		// Reads index 3 as an Image. The target field below takes a RawImage instead, so the two
		// fields accept different component types.
		obj.m_sourceImage = LuaScriptMgr.GetUnityObject<UnityEngine.UI.Image>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_targetImage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScratch obj = (UIScratch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_targetImage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_targetImage on a nil value");
			}
		}

		obj.m_targetImage = LuaScriptMgr.GetUnityObject<UnityEngine.UI.RawImage>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_brushScale(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScratch obj = (UIScratch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name brushScale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index brushScale on a nil value");
			}
		}

		// The cast truncates toward zero, so brushScale = 2.5 in Lua stores 2, and 0.9 stores 0.
		obj.brushScale = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_scratchEnd(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UIScratch obj = (UIScratch)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_scratchEnd");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_scratchEnd on a nil value");
			}
		}

		// Assigning from Lua only stores the flag; no UIScratch method is called.
		obj.m_scratchEnd = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		// Only the instance is expected, as with s:Reset() using Lua's colon syntax.
		LuaScriptMgr.CheckArgsCount(L, 1);
		UIScratch obj = LuaScriptMgr.GetUnityObject<UIScratch>(L, 1);
		obj.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Any value that is not a UnityEngine.Object becomes null through the as cast. The
		// overloaded == of UnityEngine.Object also treats a destroyed object as equal to null, so
		// such values compare equal to nil.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
