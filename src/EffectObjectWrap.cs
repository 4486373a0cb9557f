/*
 * Exposes the EffectObject component to Lua scripts through the LuaInterface bridge. The regs
 * table maps Lua method names to static callbacks, the fields table maps member names to getter
 * and setter callbacks, and Register hands both to LuaScriptMgr.RegisterLib under the name
 * "EffectObject". Each callback receives the Lua state pointer, reads its inputs from the Lua
 * stack by position, then calls or touches the C# object. It pushes any result and returns how
 * many values it pushed. Every field accessor shares one guard: it takes the object from stack
 * slot 1 and raises a Lua error if there is none, before any read or write.
 */
using System;
using UnityEngine;
using LuaInterface;
public class EffectObjectWrap
{
	/// <summary>
	/// Method table handed to RegisterLib. "New" leads to a callback that only raises an error, so
	/// Lua cannot create an EffectObject through this binding. "__eq" supplies the metamethod Lua
	/// uses when == compares two wrapped objects. Unlike fields, this array is public.
	/// </summary>
	public static LuaMethod[] regs =
	{
		new LuaMethod("Start", Start),
		new LuaMethod("GetTransform", GetTransform),
		new LuaMethod("SetEleKey", SetEleKey),
		new LuaMethod("GetTriggerStiff", GetTriggerStiff),
		new LuaMethod("GetOffVector", GetOffVector),
		new LuaMethod("GetNeedRotate", GetNeedRotate),
		new LuaMethod("GetMaxDelayTime", GetMaxDelayTime),
		new LuaMethod("GetHangPointType", GetHangPointType),
		new LuaMethod("GetRotateOffsetType", GetRotateOffsetType),
		new LuaMethod("GetRotateOffVec", GetRotateOffVec),
		new LuaMethod("IsHang", IsHang),
		new LuaMethod("SetBody", SetBody),
		new LuaMethod("SetTriggerCollider", SetTriggerCollider),
		new LuaMethod("OnTriggerEnter", OnTriggerEnter),
		new LuaMethod("New", _CreateEffectObject),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Member table: each of the 21 entries pairs a name with both a getter and a setter, so every
	/// listed member is readable and writable from Lua. A name left out here cannot be reached
	/// through this binding.
	/// </summary>
	static LuaField[] fields = {
		new LuaField("desType", get_desType, set_desType),
		new LuaField("hPointType", get_hPointType, set_hPointType),
		new LuaField("emt", get_emt, set_emt),
		new LuaField("bType", get_bType, set_bType),
		new LuaField("triggerStiff", get_triggerStiff, set_triggerStiff),
		new LuaField("isHang", get_isHang, set_isHang),
		new LuaField("uId", get_uId, set_uId),
		new LuaField("delayTime", get_delayTime, set_delayTime),
		new LuaField("intervalTime", get_intervalTime, set_intervalTime),
		new LuaField("maxTime", get_maxTime, set_maxTime),
		new LuaField("offVec3", get_offVec3, set_offVec3),
		new LuaField("maxLoopCount", get_maxLoopCount, set_maxLoopCount),
		new LuaField("currentCount", get_currentCount, set_currentCount),
		new LuaField("speedX", get_speedX, set_speedX),
		new LuaField("owner", get_owner, set_owner),
		new LuaField("isTriggerCollider", get_isTriggerCollider, set_isTriggerCollider),
		new LuaField("canDes", get_canDes, set_canDes),
		new LuaField("eleKey", get_eleKey, set_eleKey),
		new LuaField("needRotate", get_needRotate, set_needRotate),
		new LuaField("spriteRotateOffsetType", get_spriteRotateOffsetType, set_spriteRotateOffsetType),
		new LuaField("rotateOffVec3", get_rotateOffVec3, set_rotateOffVec3),
	};

	/// <summary>
	/// Bound to "New" in regs, so a Lua call to EffectObject.New fails with this message instead of
	/// building an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateEffectObject(IntPtr L)
	{
		// luaL_error raises a Lua error carrying the message, which unwinds out of this callback.
		LuaDLL.luaL_error(L, "EffectObject class does not have a constructor function");
		// Zero results; this matches the callback signature.
		return 0;
	}

	/// <summary>
	/// Pushes the System.Type for EffectObject as a single result, so Lua can get the C# type
	/// behind the wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(EffectObject));
		return 1;
	}

	/// <summary>
	/// Binds regs and fields to the global name "EffectObject" in the given Lua state, passing
	/// MonoBehaviour as the parent type argument. A state where this has not run has no
	/// EffectObject table.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "EffectObject", typeof(EffectObject), regs, fields, typeof(MonoBehaviour));
	}

	/// <summary>
	/// Template for every getter below: read the object from slot 1, report a Lua error when it is
	/// missing, otherwise push one field value and return 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_desType(IntPtr L)
	{
		// Slot 1 holds whatever Lua indexed. The direct cast lets a null result through to the
		// check below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		// A null here means slot 1 held no EffectObject, so there is nothing to read the field
		// from.
		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			// A plain Lua table in slot 1, not a wrapped object, gets the "unknown member"
			// message. Any other type, such as nil or a number, gets the nil-index message.
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name desType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index desType on a nil value");
			}
		}

		// Pushes the enum value as a single result, so the return count is 1.
		LuaScriptMgr.Push(L, v.desType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hPointType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hPointType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hPointType on a nil value");
			}
		}

		// hPointType is pushed as stored; the GetHangPointType method wrapper instead casts it to
		// int before pushing.
		LuaScriptMgr.Push(L, v.hPointType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_emt(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name emt");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index emt on a nil value");
			}
		}

		// Same guard as get_desType; only the member name in the messages and the pushed field
		// differ.
		LuaScriptMgr.Push(L, v.emt);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_bType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bType on a nil value");
			}
		}

		// One result pushed, matching the return value.
		LuaScriptMgr.Push(L, v.bType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_triggerStiff(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name triggerStiff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index triggerStiff on a nil value");
			}
		}

		// Pushes the bool field directly. The GetTriggerStiff method wrapper returns a value from
		// a method call instead.
		LuaScriptMgr.Push(L, v.triggerStiff);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isHang(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isHang");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isHang on a nil value");
			}
		}

		// Reads the isHang field; IsHang further down calls a method of the same name.
		LuaScriptMgr.Push(L, v.isHang);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uId on a nil value");
			}
		}

		// The int is pushed as a Lua number.
		LuaScriptMgr.Push(L, v.uId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_delayTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delayTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delayTime on a nil value");
			}
		}

		// Pushes the float field.
		LuaScriptMgr.Push(L, v.delayTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_intervalTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name intervalTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index intervalTime on a nil value");
			}
		}

		// Pushes the float field as a single result.
		LuaScriptMgr.Push(L, v.intervalTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxTime on a nil value");
			}
		}

		// Pushes the float field as a single result.
		LuaScriptMgr.Push(L, v.maxTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_offVec3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offVec3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offVec3 on a nil value");
			}
		}

		// Vector3 is a struct, so reading v.offVec3 hands Push a copy. Changing the field itself
		// takes set_offVec3.
		LuaScriptMgr.Push(L, v.offVec3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxLoopCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxLoopCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxLoopCount on a nil value");
			}
		}

		// The int is pushed as a Lua number.
		LuaScriptMgr.Push(L, v.maxLoopCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currentCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name currentCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index currentCount on a nil value");
			}
		}

		// Pushed as a number. Lua writes it back through set_currentCount, which truncates any
		// fraction.
		LuaScriptMgr.Push(L, v.currentCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speedX(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speedX");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speedX on a nil value");
			}
		}

		// Pushes the float field.
		LuaScriptMgr.Push(L, v.speedX);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_owner(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name owner");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index owner on a nil value");
			}
		}

		// Pushes the Body reference held by the field, which may be null if none was set.
		LuaScriptMgr.Push(L, v.owner);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isTriggerCollider(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isTriggerCollider");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isTriggerCollider on a nil value");
			}
		}

		// The bool field is pushed as a Lua boolean.
		LuaScriptMgr.Push(L, v.isTriggerCollider);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_canDes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name canDes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index canDes on a nil value");
			}
		}

		// One result pushed, matching the return value.
		LuaScriptMgr.Push(L, v.canDes);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_eleKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name eleKey");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index eleKey on a nil value");
			}
		}

		// Reads the eleKey field. SetEleKey writes through a method, while set_eleKey assigns the
		// field directly.
		LuaScriptMgr.Push(L, v.eleKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_needRotate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name needRotate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index needRotate on a nil value");
			}
		}

		// One result pushed, matching the return value.
		LuaScriptMgr.Push(L, v.needRotate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spriteRotateOffsetType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name spriteRotateOffsetType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index spriteRotateOffsetType on a nil value");
			}
		}

		// Pushes the field as stored. GetRotateOffsetType casts the value from its method to int
		// before pushing.
		LuaScriptMgr.Push(L, v.spriteRotateOffsetType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rotateOffVec3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotateOffVec3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotateOffVec3 on a nil value");
			}
		}

		// Also a struct, so Push receives a copy of the vector.
		LuaScriptMgr.Push(L, v.rotateOffVec3);
		return 1;
	}

	/// <summary>
	/// Template for every setter below: the same slot 1 guard and messages as the getters, then the
	/// new value is read from slot 3 and nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_desType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name desType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index desType on a nil value");
			}
		}

		// Only slot 3 is read for the value; slot 2 is not used here. GetNetObject converts it to
		// the DestoryType enum type.
		v.desType = LuaScriptMgr.GetNetObject<DestoryType>(L, 3);
		// Zero return: an assignment leaves no results on the stack.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hPointType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name hPointType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index hPointType on a nil value");
			}
		}

		// Reads slot 3 as a Hang_PointType.
		v.hPointType = LuaScriptMgr.GetNetObject<Hang_PointType>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_emt(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name emt");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index emt on a nil value");
			}
		}

		// Reads slot 3 as an Eff_Move_Type.
		v.emt = LuaScriptMgr.GetNetObject<Eff_Move_Type>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_bType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name bType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index bType on a nil value");
			}
		}

		// Reads slot 3 as a Pos_Type.
		v.bType = LuaScriptMgr.GetNetObject<Pos_Type>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_triggerStiff(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name triggerStiff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index triggerStiff on a nil value");
			}
		}

		// Reads slot 3 as a Lua boolean.
		v.triggerStiff = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isHang(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isHang");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isHang on a nil value");
			}
		}

		// Writes the field directly; the IsHang method is not involved.
		v.isHang = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uId on a nil value");
			}
		}

		// Lua numbers arrive as double, and the int cast truncates toward zero: 7.9 stores 7 and
		// -2.5 stores -2.
		v.uId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_delayTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name delayTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index delayTime on a nil value");
			}
		}

		// Narrowed from double to float, so values keep only float precision: 0.1 is stored as the
		// nearest float.
		v.delayTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_intervalTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name intervalTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index intervalTime on a nil value");
			}
		}

		// Narrowed from double to float, as with delayTime.
		v.intervalTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxTime on a nil value");
			}
		}

		// Narrowed from double to float, as with delayTime.
		v.maxTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_offVec3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name offVec3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index offVec3 on a nil value");
			}
		}

		// Reads slot 3 as a Vector3 and replaces the whole offVec3 field.
		v.offVec3 = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxLoopCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxLoopCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxLoopCount on a nil value");
			}
		}

		// Truncated toward zero by the int cast, so 3.6 stores 3.
		v.maxLoopCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_currentCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name currentCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index currentCount on a nil value");
			}
		}

		// Truncated the same way, so 4.2 stores 4.
		v.currentCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speedX(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name speedX");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index speedX on a nil value");
			}
		}

		// Narrowed from double to float.
		v.speedX = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_owner(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name owner");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index owner on a nil value");
			}
		}

		// Reads slot 3 as a Unity object of type Body. Assigning the field here bypasses the
		// SetBody method.
		v.owner = LuaScriptMgr.GetUnityObject<Body>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isTriggerCollider(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isTriggerCollider");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isTriggerCollider on a nil value");
			}
		}

		// Assigns the field directly; SetTriggerCollider reaches the object through its method
		// instead.
		v.isTriggerCollider = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_canDes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name canDes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index canDes on a nil value");
			}
		}

		// Reads slot 3 as a Lua boolean.
		v.canDes = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_eleKey(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name eleKey");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index eleKey on a nil value");
			}
		}

		// Field write with int truncation: 5.99 stores 5. SetEleKey passes its value through the
		// object's method instead.
		v.eleKey = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_needRotate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name needRotate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index needRotate on a nil value");
			}
		}

		// Reads slot 3 as a Lua boolean.
		v.needRotate = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_spriteRotateOffsetType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name spriteRotateOffsetType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index spriteRotateOffsetType on a nil value");
			}
		}

		// Reads slot 3 as a SpriteRotateOffsetType.
		v.spriteRotateOffsetType = LuaScriptMgr.GetNetObject<SpriteRotateOffsetType>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rotateOffVec3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		EffectObject v = (EffectObject)o;

		if (v == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rotateOffVec3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rotateOffVec3 on a nil value");
			}
		}

		// Reads slot 3 as a Vector3 and replaces the whole rotateOffVec3 field.
		v.rotateOffVec3 = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Template for the method wrappers: check the exact argument count, take the receiver from
	/// slot 1, call the method, then push its result if it has one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		// The receiver counts as an argument, so a colon call obj:Start() passes exactly 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		EffectObject obj = LuaScriptMgr.GetUnityObject<EffectObject>(L, 1);
		obj.Start();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTransform(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EffectObject obj = LuaScriptMgr.GetUnityObject<EffectObject>(L, 1);
		// The Transform from the method is pushed as the one result.
		UnityEngine.Transform o = obj.GetTransform();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEleKey(IntPtr L)
	{
		// Two arguments: the receiver and the key.
		LuaScriptMgr.CheckArgsCount(L, 2);
		EffectObject obj = LuaScriptMgr.GetUnityObject<EffectObject>(L, 1);
		// Truncated toward zero before the call, so 2.8 reaches SetEleKey as 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetEleKey(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTriggerStiff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EffectObject obj = LuaScriptMgr.GetUnityObject<EffectObject>(L, 1);
		// The bool comes from the method, not from the triggerStiff field.
		bool o = obj.GetTriggerStiff();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOffVector(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EffectObject obj = LuaScriptMgr.GetUnityObject<EffectObject>(L, 1);
		// A Vector3 from the method is pushed as one result.
		UnityEngine.Vector3 o = obj.GetOffVector();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNeedRotate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EffectObject obj = LuaScriptMgr.GetUnityObject<EffectObject>(L, 1);
		// The bool from the method is pushed as one result.
		bool o = obj.GetNeedRotate();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMaxDelayTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EffectObject obj = LuaScriptMgr.GetUnityObject<EffectObject>(L, 1);
		// The float from the method is pushed as one result.
		float o = obj.GetMaxDelayTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHangPointType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EffectObject obj = LuaScriptMgr.GetUnityObject<EffectObject>(L, 1);
		// The cast to int makes Lua receive a plain number here.
		int o = (int)obj.GetHangPointType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRotateOffsetType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EffectObject obj = LuaScriptMgr.GetUnityObject<EffectObject>(L, 1);
		// Cast to int, so Lua gets a number as with GetHangPointType.
		int o = (int)obj.GetRotateOffsetType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRotateOffVec(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EffectObject obj = LuaScriptMgr.GetUnityObject<EffectObject>(L, 1);
		// The method's vector is pushed as one result.
		UnityEngine.Vector3 o = obj.GetRotateOffVec();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHang(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EffectObject obj = LuaScriptMgr.GetUnityObject<EffectObject>(L, 1);
		// The bool from the method is pushed as one result.
		bool o = obj.IsHang();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBody(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		EffectObject obj = LuaScriptMgr.GetUnityObject<EffectObject>(L, 1);
		// Slot 2 is read as a Unity object of type Body and passed to the method.
		Body arg0 = LuaScriptMgr.GetUnityObject<Body>(L, 2);
		obj.SetBody(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTriggerCollider(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		EffectObject obj = LuaScriptMgr.GetUnityObject<EffectObject>(L, 1);
		// Slot 2 is read as a Lua boolean.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetTriggerCollider(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTriggerEnter(IntPtr L)
	{
		// Lets Lua invoke the object's OnTriggerEnter directly, passing the Collider from slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		EffectObject obj = LuaScriptMgr.GetUnityObject<EffectObject>(L, 1);
		UnityEngine.Collider arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Collider>(L, 2);
		obj.OnTriggerEnter(arg0);
		return 0;
	}

	/// <summary>
	/// The __eq metamethod: compares its two operands as Unity objects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null for any operand that is not a UnityEngine.Object.
		UnityEngine.Object a1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object a2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Uses Unity's overloaded == for UnityEngine.Object, so a destroyed object compares equal
		// to null. If neither operand is a Unity object, both sides are null and the result is
		// true.
		bool o = a1 == a2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
