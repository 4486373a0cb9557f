/*
 * Exposes the Body component to Lua as a library named "Body", with read and write access to
 * fourteen Transform-valued members through paired getter and setter callbacks. Register hands the
 * method table and the field table to LuaScriptMgr. After that, each member access from Lua calls
 * one of the static callbacks below with the Lua state pointer. Every accessor first turns stack
 * slot 1 back into a Body and reports a Lua error if that gives no object, then reads or writes
 * the member. Lua cannot construct a Body here: "New" only raises an error, and equality compares
 * wrapped Unity objects.
 */
using System;
using LuaInterface;
using UnityEngine;

public class BodyWrap
{
	/// <summary>
	/// Method table for the library: each entry binds a Lua-visible name to a static callback.
	/// "__eq" is Lua's equality metamethod key, mapped here to Lua_Eq.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]{
	new LuaMethod("New", _CreateBody),
	new LuaMethod("GetClassType", GetClassType),
	new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Field table: each entry pairs a Lua member name with the getter and setter for the Body
	/// member of the same name. Adding a member needs a new entry here plus both callbacks below,
	/// and the string is the exact name Lua code must use.
	/// </summary>
	static LuaField[] fields =new LuaField[]
	{
		new LuaField("Bottom", get_Bottom, set_Bottom),
		new LuaField("Lefthand", get_Lefthand, set_Lefthand),
		new LuaField("Righthand", get_Righthand, set_Righthand),
		new LuaField("Top", get_Top, set_Top),
		new LuaField("Center", get_Center, set_Center),
		new LuaField("Weapon", get_Weapon, set_Weapon),
		new LuaField("TopText", get_TopText, set_TopText),
		new LuaField("Ride", get_Ride, set_Ride),
		new LuaField("BlackShadow", get_BlackShadow, set_BlackShadow),
		new LuaField("Foot", get_Foot, set_Foot),
		new LuaField("Follow", get_Follow, set_Follow),
		new LuaField("MultiFollow", get_MultiFollow, set_MultiFollow),
		new LuaField("Weapon_Plus", get_Weapon_Plus, set_Weapon_Plus),
		new LuaField("Follow_Plus", get_Follow_Plus, set_Follow_Plus),
	};

	/// <summary>
	/// MonoPInvokeCallback marks the method as a native callback, so it can be handed to Lua under
	/// ahead-of-time compilation. Every Lua callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBody(IntPtr L)
	{
		// Reports a Lua error instead of building an object, so Lua code cannot construct a Body
		// through this table.
		LuaDLL.luaL_error(L, "Body class does not have a constructor function");
		// The return value is the number of results pushed onto the Lua stack, as in every
		// callback here.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type of Body rather than an instance; the 1 tells Lua that one value
		// was pushed.
		LuaScriptMgr.Push(L, typeof(Body));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		// Registers under the global name "Body" with MonoBehaviour passed as the base type. It
		// must run on a live Lua state before Lua code can use the Body name.
		LuaScriptMgr.RegisterLib(L, "Body", typeof(Body), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Bottom(IntPtr L)
	{
		// Slot 1 holds the value being indexed; GetLuaObject maps it back to the C# object it
		// wraps.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		// A null result means slot 1 gave no object. The Lua type of slot 1 picks the message: a
		// table gets "unknown member name Bottom", while nil or any other value gets "attempt to
		// index Bottom on a nil value". The same two-way check opens every accessor below.
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Bottom");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Bottom on a nil value");
			}
		}
		// The static type of Body.Bottom selects the Push overload. Exactly one value is pushed,
		// hence the return of 1.
		LuaScriptMgr.Push(L, v.Bottom);
		return 1;
	}

	/// <summary>
	/// Getter for Lefthand: resolves slot 1, reports an error naming Lefthand if that gives no
	/// object, then pushes Body.Lefthand as its single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Lefthand(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Lefthand");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Lefthand on a nil value");
			}
		}
		LuaScriptMgr.Push(L, v.Lefthand);
		return 1;
	}

	/// <summary>
	/// Getter for Righthand: same slot 1 check as get_Bottom, then pushes Body.Righthand as one
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Righthand(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Righthand");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Righthand on a nil value");
			}
		}
		LuaScriptMgr.Push(L, v.Righthand);
		return 1;
	}

	/// <summary>
	/// Getter for Top: same slot 1 check, then pushes Body.Top as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Top(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Top");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Top on a nil value");
			}
		}
		LuaScriptMgr.Push(L, v.Top);
		return 1;
	}

	/// <summary>
	/// Getter for Center: same slot 1 check, then pushes Body.Center as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Center(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Center");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Center on a nil value");
			}
		}
		LuaScriptMgr.Push(L, v.Center);
		return 1;
	}

	/// <summary>
	/// Getter for Weapon: same slot 1 check, then pushes Body.Weapon as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Weapon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Weapon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Weapon on a nil value");
			}
		}
		LuaScriptMgr.Push(L, v.Weapon);
		return 1;
	}

	/// <summary>
	/// Getter for TopText: same slot 1 check, then pushes Body.TopText as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TopText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TopText");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TopText on a nil value");
			}
		}
		LuaScriptMgr.Push(L, v.TopText);
		return 1;
	}

	/// <summary>
	/// Getter for Ride: same slot 1 check, then pushes Body.Ride as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Ride(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Ride");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Ride on a nil value");
			}
		}
		LuaScriptMgr.Push(L, v.Ride);
		return 1;
	}

	/// <summary>
	/// Getter for BlackShadow: same slot 1 check, then pushes Body.BlackShadow as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BlackShadow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BlackShadow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BlackShadow on a nil value");
			}
		}
		LuaScriptMgr.Push(L, v.BlackShadow);
		return 1;
	}

	/// <summary>
	/// Getter for Foot: same slot 1 check, then pushes Body.Foot as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Foot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Foot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Foot on a nil value");
			}
		}
		LuaScriptMgr.Push(L, v.Foot);
		return 1;
	}

	/// <summary>
	/// Getter for Follow: same slot 1 check, then pushes Body.Follow as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Follow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Follow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Follow on a nil value");
			}
		}
		LuaScriptMgr.Push(L, v.Follow);
		return 1;
	}

	/// <summary>
	/// Getter for MultiFollow: same slot 1 check, then pushes Body.MultiFollow as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MultiFollow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MultiFollow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MultiFollow on a nil value");
			}
		}
		LuaScriptMgr.Push(L, v.MultiFollow);
		return 1;
	}

	/// <summary>
	/// Getter for Weapon_Plus: same slot 1 check, then pushes Body.Weapon_Plus as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Weapon_Plus(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Weapon_Plus");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Weapon_Plus on a nil value");
			}
		}
		LuaScriptMgr.Push(L, v.Weapon_Plus);
		return 1;
	}

	/// <summary>
	/// Getter for Follow_Plus: same slot 1 check, then pushes Body.Follow_Plus as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Follow_Plus(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Follow_Plus");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Follow_Plus on a nil value");
			}
		}
		LuaScriptMgr.Push(L, v.Follow_Plus);
		return 1;
	}

	/// <summary>
	/// Setter for Bottom. Slot 1 is the Body and slot 2 is not read. The new value comes from slot
	/// 3, so the three-slot layout must be kept if the calling convention changes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Bottom(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Bottom");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Bottom on a nil value");
			}
		}
		// GetUnityObject converts slot 3 to a UnityEngine.Transform, the type every setter in this
		// class reads. Nothing is pushed, so the method returns 0.
		v.Bottom =LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for Lefthand: same slot 1 check as set_Bottom, then assigns the Transform from slot
	/// 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Lefthand(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Lefthand");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Lefthand on a nil value");
			}
		}
		v.Lefthand =LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for Righthand: same slot 1 check, then assigns the Transform from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Righthand(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Righthand");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Righthand on a nil value");
			}
		}
		v.Righthand =LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for Top: same slot 1 check, then assigns the Transform from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Top(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Top");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Top on a nil value");
			}
		}
		v.Top =LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for Center: same slot 1 check, then assigns the Transform from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Center(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Center");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Center on a nil value");
			}
		}
		v.Center =LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for Weapon: same slot 1 check, then assigns the Transform from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Weapon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Weapon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Weapon on a nil value");
			}
		}
		v.Weapon =LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for TopText: same slot 1 check, then assigns the Transform from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_TopText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TopText");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TopText on a nil value");
			}
		}
		v.TopText =LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for Ride: same slot 1 check, then assigns the Transform from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Ride(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Ride");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Ride on a nil value");
			}
		}
		v.Ride =LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for BlackShadow: same slot 1 check, then assigns the Transform from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_BlackShadow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BlackShadow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BlackShadow on a nil value");
			}
		}
		v.BlackShadow =LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for Foot: same slot 1 check, then assigns the Transform from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Foot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Foot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Foot on a nil value");
			}
		}
		v.Foot =LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for Follow: same slot 1 check, then assigns the Transform from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Follow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Follow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Follow on a nil value");
			}
		}
		v.Follow =LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for MultiFollow: same slot 1 check, then assigns the Transform from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_MultiFollow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MultiFollow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MultiFollow on a nil value");
			}
		}
		v.MultiFollow =LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for Weapon_Plus: same slot 1 check, then assigns the Transform from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Weapon_Plus(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Weapon_Plus");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Weapon_Plus on a nil value");
			}
		}
		v.Weapon_Plus =LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for Follow_Plus: same slot 1 check, then assigns the Transform from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Follow_Plus(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Body v = (Body)o;
		if (v==null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Follow_Plus");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Follow_Plus on a nil value");
			}
		}
		v.Follow_Plus =LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Both operands are read only after the count is checked to be exactly two.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any operand that is not a UnityEngine.Object into null instead of
		// throwing.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, which treats a destroyed object as equal
		// to null. For example, a destroyed Body compared with nil yields true, and so do two
		// values that are not Unity objects, since both become null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
