/*
 * Exposes the PetDrawLine component to Lua. Register hands a method table and a property table to
 * LuaScriptMgr.RegisterLib under the Lua name "PetDrawLine". Each entry is a static callback that
 * reads its arguments off the Lua stack, forwards them to the component, and returns how many
 * values it pushed back. Property getters and setters look up the target instance in stack slot 1
 * and raise a Lua error when none is found. Method wrappers instead check the argument count and
 * fetch the instance as a Unity object. Lua cannot construct the type, because "New" maps to a
 * callback that only raises an error.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

public class PetDrawLineWrap
{
	/// <summary>
	/// Maps Lua-visible method names to their callbacks; "New", "GetClassType" and "__eq" are
	/// handled in this class rather than forwarded to PetDrawLine.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("InitControlPoint", new LuaCSFunction(PetDrawLineWrap.InitControlPoint)),
		new LuaMethod("BeginDraw", new LuaCSFunction(PetDrawLineWrap.BeginDraw)),
		new LuaMethod("DoRotate", new LuaCSFunction(PetDrawLineWrap.DoRotate)),
		new LuaMethod("CallLua", new LuaCSFunction(PetDrawLineWrap.CallLua)),
		new LuaMethod("SkipRotate", new LuaCSFunction(PetDrawLineWrap.SkipRotate)),
		new LuaMethod("New", new LuaCSFunction(PetDrawLineWrap._CreatePetDrawLine)),
		new LuaMethod("GetClassType", new LuaCSFunction(PetDrawLineWrap.GetClassType)),
		new LuaMethod("__eq", new LuaCSFunction(PetDrawLineWrap.Lua_Eq))
	};

	/// <summary>
	/// Property names with getter and setter pairs, so all five are both readable and writable from
	/// Lua.
	/// </summary>
	private static LuaField[] fields = new LuaField[]
	{
		new LuaField("lineMaterial", new LuaCSFunction(PetDrawLineWrap.get_lineMaterial), new LuaCSFunction(PetDrawLineWrap.set_lineMaterial)),
		new LuaField("maxPoints", new LuaCSFunction(PetDrawLineWrap.get_maxPoints), new LuaCSFunction(PetDrawLineWrap.set_maxPoints)),
		new LuaField("lineWidth", new LuaCSFunction(PetDrawLineWrap.get_lineWidth), new LuaCSFunction(PetDrawLineWrap.set_lineWidth)),
		new LuaField("minPixelMove", new LuaCSFunction(PetDrawLineWrap.get_minPixelMove), new LuaCSFunction(PetDrawLineWrap.set_minPixelMove)),
		new LuaField("lineRoot", new LuaCSFunction(PetDrawLineWrap.get_lineRoot), new LuaCSFunction(PetDrawLineWrap.set_lineRoot))
	};

	/// <summary>
	/// The attribute lets an ahead-of-time compiled runtime pass this static method to native Lua
	/// as a function pointer; every callback in the class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreatePetDrawLine(IntPtr L)
	{
		// luaL_error raises a Lua error rather than returning normally, so a Lua call such as
		// PetDrawLine.New() fails; the return 0 only satisfies the C# signature.
		LuaDLL.luaL_error(L, "PetDrawLine class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type itself; the 1 tells Lua that one result was pushed.
		LuaScriptMgr.Push(L, typeof(PetDrawLine));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// MonoBehaviour is passed as the base type alongside the two tables above; until this runs
		// on the state L, Lua code has no PetDrawLine name to use.
		LuaScriptMgr.RegisterLib(L, "PetDrawLine", typeof(PetDrawLine), PetDrawLineWrap.regs, PetDrawLineWrap.fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lineMaterial(IntPtr L)
	{
		// Slot 1 holds the object being indexed; a null result means no PetDrawLine instance could
		// be resolved from it.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		PetDrawLine petDrawLine = (PetDrawLine)obj;
		bool flag = petDrawLine == null;
		if (flag)
		{
			// With no instance, the message depends on what Lua indexed: a table means the name is
			// not a member, and anything else is reported as indexing nil. Every getter and setter
			// below follows the same pattern.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name lineMaterial");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lineMaterial on a nil value");
			}
		}
		// Reached only with a non-null instance, because both error branches raise a Lua error;
		// the pushed value is the single result.
		LuaScriptMgr.Push(L, petDrawLine.lineMaterial);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxPoints(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		PetDrawLine petDrawLine = (PetDrawLine)obj;
		bool flag = petDrawLine == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name maxPoints");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxPoints on a nil value");
			}
		}
		// The int is pushed back to Lua as a number.
		LuaScriptMgr.Push(L, petDrawLine.maxPoints);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lineWidth(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		PetDrawLine petDrawLine = (PetDrawLine)obj;
		bool flag = petDrawLine == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name lineWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lineWidth on a nil value");
			}
		}
		LuaScriptMgr.Push(L, petDrawLine.lineWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_minPixelMove(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		PetDrawLine petDrawLine = (PetDrawLine)obj;
		bool flag = petDrawLine == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name minPixelMove");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index minPixelMove on a nil value");
			}
		}
		LuaScriptMgr.Push(L, petDrawLine.minPixelMove);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lineRoot(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		PetDrawLine petDrawLine = (PetDrawLine)obj;
		bool flag = petDrawLine == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name lineRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lineRoot on a nil value");
			}
		}
		LuaScriptMgr.Push(L, petDrawLine.lineRoot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lineMaterial(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		PetDrawLine petDrawLine = (PetDrawLine)obj;
		bool flag = petDrawLine == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name lineMaterial");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lineMaterial on a nil value");
			}
		}
		// Slot 1 holds the object and slot 3 the assigned value; slot 2 is not read. The value
		// must resolve to a Material.
		petDrawLine.lineMaterial = (Material)LuaScriptMgr.GetUnityObject(L, 3, typeof(Material));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxPoints(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		PetDrawLine petDrawLine = (PetDrawLine)obj;
		bool flag = petDrawLine == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name maxPoints");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxPoints on a nil value");
			}
		}
		// Lua numbers are doubles, and the cast truncates toward zero: assigning 12.9 stores 12,
		// and -0.5 stores 0.
		petDrawLine.maxPoints = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lineWidth(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		PetDrawLine petDrawLine = (PetDrawLine)obj;
		bool flag = petDrawLine == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name lineWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lineWidth on a nil value");
			}
		}
		// The value is narrowed from double to float, so very precise Lua values lose digits.
		petDrawLine.lineWidth = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_minPixelMove(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		PetDrawLine petDrawLine = (PetDrawLine)obj;
		bool flag = petDrawLine == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name minPixelMove");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index minPixelMove on a nil value");
			}
		}
		// Truncated the same way as maxPoints: 3.7 becomes 3.
		petDrawLine.minPixelMove = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lineRoot(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		PetDrawLine petDrawLine = (PetDrawLine)obj;
		bool flag = petDrawLine == null;
		if (flag)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			bool flag2 = luaTypes == LuaTypes.LUA_TTABLE;
			if (flag2)
			{
				LuaDLL.luaL_error(L, "unknown member name lineRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lineRoot on a nil value");
			}
		}
		// Read from slot 3 as a Transform, following the same slot layout as lineMaterial.
		petDrawLine.lineRoot = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitControlPoint(IntPtr L)
	{
		// The count of five includes the component itself: a Lua call written
		// pet:InitControlPoint(level, parent, t, index) puts pet in slot 1 and the four arguments
		// in slots 2 to 5.
		LuaScriptMgr.CheckArgsCount(L, 5);
		PetDrawLine petDrawLine = (PetDrawLine)LuaScriptMgr.GetUnityObject(L, 1, typeof(PetDrawLine));
		// level and mainLevelIndex are truncated to int, so 2.9 becomes 2.
		int level = (int)LuaScriptMgr.GetNumber(L, 2);
		Transform parent = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
		Transform luaTransform = (Transform)LuaScriptMgr.GetUnityObject(L, 4, typeof(Transform));
		int mainLevelIndex = (int)LuaScriptMgr.GetNumber(L, 5);
		petDrawLine.InitControlPoint(level, parent, luaTransform, mainLevelIndex);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BeginDraw(IntPtr L)
	{
		// Two slots are expected: the component and the level.
		LuaScriptMgr.CheckArgsCount(L, 2);
		PetDrawLine petDrawLine = (PetDrawLine)LuaScriptMgr.GetUnityObject(L, 1, typeof(PetDrawLine));
		int level = (int)LuaScriptMgr.GetNumber(L, 2);
		petDrawLine.BeginDraw(level);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DoRotate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		PetDrawLine petDrawLine = (PetDrawLine)LuaScriptMgr.GetUnityObject(L, 1, typeof(PetDrawLine));
		// The four numbers arrive as doubles and are narrowed to float, in stack order: angle,
		// radius, speed, curveness.
		float destAngle = (float)LuaScriptMgr.GetNumber(L, 2);
		float radius = (float)LuaScriptMgr.GetNumber(L, 3);
		float roundSpeed = (float)LuaScriptMgr.GetNumber(L, 4);
		float curveness = (float)LuaScriptMgr.GetNumber(L, 5);
		petDrawLine.DoRotate(destAngle, radius, roundSpeed, curveness);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CallLua(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PetDrawLine petDrawLine = (PetDrawLine)LuaScriptMgr.GetUnityObject(L, 1, typeof(PetDrawLine));
		// The string in slot 2 is forwarded unchanged to the component's CallLua.
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		petDrawLine.CallLua(luaString);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SkipRotate(IntPtr L)
	{
		// Takes the same five slots in the same order as DoRotate; only the component method
		// called differs.
		LuaScriptMgr.CheckArgsCount(L, 5);
		PetDrawLine petDrawLine = (PetDrawLine)LuaScriptMgr.GetUnityObject(L, 1, typeof(PetDrawLine));
		float destAngle = (float)LuaScriptMgr.GetNumber(L, 2);
		float radius = (float)LuaScriptMgr.GetNumber(L, 3);
		float roundSpeed = (float)LuaScriptMgr.GetNumber(L, 4);
		float curveness = (float)LuaScriptMgr.GetNumber(L, 5);
		petDrawLine.SkipRotate(destAngle, radius, roundSpeed, curveness);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Each operand is cast with as, so any value that is not a UnityEngine.Object becomes
		// null.
		Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as Object;
		Object @object = LuaScriptMgr.GetVarObject(L, 2) as Object;
		// Unity's overloaded == compares instances and treats a destroyed object as equal to null;
		// two non-Unity values therefore both become null and compare true.
		bool b = arg0 == @object;
		LuaScriptMgr.Push(L, b);
		return 1;
	}
}
