/*
 * Exposes the UnityEngine.UI.GraphicRaycaster component to Lua through static callbacks that read
 * arguments off the Lua stack and push results back. Register hands the method table regs and the
 * property table fields to LuaScriptMgr.RegisterLib under the full type name, with BaseRaycaster
 * as the base type. Property getters take the instance from stack slot 1, and setters take the new
 * value from slot 3. Each callback returns the number of values it pushed. Scripts cannot
 * construct instances, because New only raises a Lua error.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class GraphicRaycasterWrap
{
	/// <summary>
	/// Maps Lua-visible method names to callbacks; the __eq entry routes Lua's == on two wrapped
	/// raycasters to Lua_Eq.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Raycast", Raycast),
		new LuaMethod("New", _CreateGraphicRaycaster),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each entry pairs a getter with a setter, and a null setter makes the property read-only from
	/// Lua, as for sortOrderPriority, renderOrderPriority and eventCamera.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("sortOrderPriority", get_sortOrderPriority, null),
		new LuaField("renderOrderPriority", get_renderOrderPriority, null),
		new LuaField("ignoreReversedGraphics", get_ignoreReversedGraphics, set_ignoreReversedGraphics),
		new LuaField("blockingObjects", get_blockingObjects, set_blockingObjects),
		new LuaField("eventCamera", get_eventCamera, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGraphicRaycaster(IntPtr L)
	{
		// luaL_error raises a Lua error, so a script calling New gets this message instead of an
		// instance.
		LuaDLL.luaL_error(L, "GraphicRaycaster class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type itself so Lua code can obtain the reflected type, and reports one
		// return value.
		LuaScriptMgr.Push(L, typeof(UnityEngine.UI.GraphicRaycaster));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// Must run against the Lua state before any script uses the name; the base type argument
		// links this class to BaseRaycaster's registration.
		LuaScriptMgr.RegisterLib(L, "UnityEngine.UI.GraphicRaycaster", typeof(UnityEngine.UI.GraphicRaycaster), regs, fields, typeof(UnityEngine.EventSystems.BaseRaycaster));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sortOrderPriority(IntPtr L)
	{
		// Slot 1 holds the receiver; the cast throws if it maps to an object of another type,
		// while a null result goes to the error branch below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means the lookup was made on a plain Lua table rather than a
			// wrapped instance, so the message names an unknown member; anything else is reported
			// as indexing nil.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sortOrderPriority");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sortOrderPriority on a nil value");
			}
		}

		// Reached only with a non-null obj, because luaL_error does not return to this code.
		LuaScriptMgr.Push(L, obj.sortOrderPriority);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_renderOrderPriority(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name renderOrderPriority");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index renderOrderPriority on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.renderOrderPriority);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ignoreReversedGraphics(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ignoreReversedGraphics");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ignoreReversedGraphics on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ignoreReversedGraphics);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_blockingObjects(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blockingObjects");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blockingObjects on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.blockingObjects);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_eventCamera(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name eventCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index eventCamera on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.eventCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ignoreReversedGraphics(IntPtr L)
	{
		// Shares the getter's receiver check; setters do not read slot 2 and take the new value
		// from slot 3.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ignoreReversedGraphics");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ignoreReversedGraphics on a nil value");
			}
		}

		obj.ignoreReversedGraphics = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_blockingObjects(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		UnityEngine.UI.GraphicRaycaster obj = (UnityEngine.UI.GraphicRaycaster)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name blockingObjects");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index blockingObjects on a nil value");
			}
		}

		// The value is read as a wrapped .NET object and cast to the BlockingObjects enum before
		// assignment.
		obj.blockingObjects = (UnityEngine.UI.GraphicRaycaster.BlockingObjects)LuaScriptMgr.GetNetObject<UnityEngine.UI.GraphicRaycaster.BlockingObjects>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Raycast(IntPtr L)
	{
		// Expects exactly three arguments: the raycaster, the pointer event data and the result
		// list.
		LuaScriptMgr.CheckArgsCount(L, 3);
		UnityEngine.UI.GraphicRaycaster obj = LuaScriptMgr.GetUnityObject<UnityEngine.UI.GraphicRaycaster>(L, 1);
		UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)LuaScriptMgr.GetNetObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
		List<UnityEngine.EventSystems.RaycastResult> arg1 = (List<UnityEngine.EventSystems.RaycastResult>)LuaScriptMgr.GetNetObject<List<UnityEngine.EventSystems.RaycastResult>>(L, 3);
		// Nothing is pushed; hits are appended into the List passed from Lua, so the caller reads
		// them from its own list afterwards.
		obj.Raycast(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object become null through as, so two such values
		// compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's == operator, which also treats a destroyed object as equal to
		// null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
