/*
 * Binds the DynamicBone component to Lua through the LuaInterface stack API. Register hands
 * LuaScriptMgr.RegisterLib a class name, the regs method table, the fields accessor table and
 * MonoBehaviour as the parent type. Each method callback reads the target object from Lua stack
 * slot 1 and any further arguments from later slots. It then forwards the call to the component,
 * pushes any result and returns how many values it left for Lua. Field getters and setters share
 * one null guard that raises a Lua error before the member is touched, and setters take their new
 * value from slot 3.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds only static members; apart from the callbacks themselves, its only state is the two tables
/// declared at the end, which Register passes on.
/// </summary>
public class DynamicBoneWrap
{
	/// <summary>
	/// Must run for a given Lua state before scripts use DynamicBone; L is the native lua_State
	/// pointer that every callback below later receives.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The last argument names MonoBehaviour as the parent type of the registered class; names
		// absent from regs and fields are not bound by this class.
		LuaScriptMgr.RegisterLib(L, "DynamicBone", typeof(DynamicBone), regs, fields, typeof(MonoBehaviour));
	}

	/// <summary>
	/// The attribute marks the method as a native callback, which ahead-of-time compiled Unity
	/// targets need for methods handed to Lua as LuaCSFunction delegates. This one forwards a Lua
	/// call such as obj:DoUpdate() to the component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoUpdate(IntPtr L)
	{
		// Exactly one Lua argument is expected, the component itself as self, so a call with
		// missing or extra arguments is rejected before any conversion.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 is converted to the DynamicBone it wraps, and the call below runs synchronously
		// on that instance.
		DynamicBone obj = LuaScriptMgr.GetUnityObject<DynamicBone>(L, 1);
		obj.DoUpdate();
		// The return value is the number of results left on the Lua stack; zero means the Lua call
		// evaluates to nothing.
		return 0;
	}

	/// <summary>
	/// Same shape as DoUpdate but forwards to DoLateUpdate; this wrapper enforces no order between
	/// the two, so any order is up to the Lua caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoLateUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DynamicBone obj = LuaScriptMgr.GetUnityObject<DynamicBone>(L, 1);
		obj.DoLateUpdate();
		return 0;
	}

	/// <summary>
	/// Takes only self and hands the component's CheckEnable result back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckEnable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DynamicBone obj = LuaScriptMgr.GetUnityObject<DynamicBone>(L, 1);
		bool o = obj.CheckEnable();
		// The C# bool is pushed so Lua sees a real true or false, not a number.
		LuaScriptMgr.Push(L, o);
		// One value was pushed, so the count returned is 1.
		return 1;
	}

	/// <summary>
	/// Takes self in slot 1 and the new weight in slot 2, which is why two arguments are required.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWeight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		DynamicBone obj = LuaScriptMgr.GetUnityObject<DynamicBone>(L, 1);
		// The Lua number is narrowed to float, so a value such as 0.1 arrives as the nearest
		// single-precision value rather than the exact double.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetWeight(arg0);
		return 0;
	}

	/// <summary>
	/// Takes only self and pushes the component's current weight as a single Lua number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWeight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DynamicBone obj = LuaScriptMgr.GetUnityObject<DynamicBone>(L, 1);
		float o = obj.GetWeight();
		// A float widens to a Lua number without loss, so the value Lua reads is exactly the float
		// that GetWeight returned.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Forwards ResetParticlesPosition with no arguments besides self and returns no values to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetParticlesPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		DynamicBone obj = LuaScriptMgr.GetUnityObject<DynamicBone>(L, 1);
		obj.ResetParticlesPosition();
		return 0;
	}

	/// <summary>
	/// Registered under the name New in regs. It always raises a Lua error, so Lua scripts cannot
	/// construct a DynamicBone and must obtain an existing instance instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDynamicBone(IntPtr L)
	{
		LuaDLL.luaL_error(L, "DynamicBone class does not have a constructor function");
		// luaL_error raises a Lua error and, per the Lua C API, does not return to its caller;
		// this line only satisfies the C# signature.
		return 0;
	}

	/// <summary>
	/// Takes no arguments and pushes the System.Type for DynamicBone as its single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(DynamicBone));
		return 1;
	}

	/// <summary>
	/// Bound to the __eq metamethod in regs, so Lua's == between two wrapped values is decided
	/// here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null instead of
		// throwing, so mixed comparisons never fail with a cast error.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == is used here: two values that were not Unity objects both became
		// null and compare equal, and a destroyed component compares equal to a null side.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Getter for the m_BodyRoot Transform. Every getter below follows this pattern: slot 1 holds
	/// the indexed value, and only the member's current value is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_BodyRoot(IntPtr L)
	{
		// The null check below covers the case where slot 1 yields no C# object.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast rather than as, so a non-null object of another type throws
		// InvalidCastException instead of reaching the null branch.
		DynamicBone v = (DynamicBone)o;

		// A null here means slot 1 held no component, and the Lua type of that slot decides which
		// message is raised.
		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means a member name was looked up on something with no C# object
			// behind it, which is reported as an unknown member.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_BodyRoot");
			}
			else
			{
				// Every non-table type, nil included, gets the nil-index message.
				LuaDLL.luaL_error(L, "attempt to index m_BodyRoot on a nil value");
			}
		}

		// Reached only with a non-null v, since luaL_error does not return; the Transform goes
		// through the Push overload for its static type.
		LuaScriptMgr.Push(L, v.m_BodyRoot);
		return 1;
	}

	/// <summary>
	/// Same guarded pattern as get_m_BodyRoot, pushing the m_Root Transform instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Root(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Root");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Root on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_Root);
		return 1;
	}

	/// <summary>
	/// Pushes m_EnabledOfAction with Push; its setter reads the value as a
	/// DynamicBone.ActionControll, so both directions must agree on that type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_EnabledOfAction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_EnabledOfAction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_EnabledOfAction on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_EnabledOfAction);
		return 1;
	}

	/// <summary>
	/// Pushes m_UpdateRate as a Lua number; set_m_UpdateRate narrows incoming numbers back to
	/// float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_UpdateRate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_UpdateRate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_UpdateRate on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_UpdateRate);
		return 1;
	}

	/// <summary>
	/// Pushes the scalar m_Damping; its curve counterpart is m_DampingDistrib just below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Damping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Damping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Damping on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_Damping);
		return 1;
	}

	/// <summary>
	/// Curve-valued members such as m_DampingDistrib go through PushObject, unlike the scalar
	/// getters, which use Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_DampingDistrib(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_DampingDistrib");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_DampingDistrib on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.m_DampingDistrib);
		return 1;
	}

	/// <summary>
	/// Scalar getter for m_Elasticity, guarded like the others.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Elasticity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Elasticity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Elasticity on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_Elasticity);
		return 1;
	}

	/// <summary>
	/// Pushes the m_ElasticityDistrib curve through PushObject, as with the other curve members.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_ElasticityDistrib(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_ElasticityDistrib");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_ElasticityDistrib on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.m_ElasticityDistrib);
		return 1;
	}

	/// <summary>
	/// Scalar getter for m_Stiffness; a float pushes to Lua without loss.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Stiffness(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Stiffness");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Stiffness on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_Stiffness);
		return 1;
	}

	/// <summary>
	/// Curve getter for m_StiffnessDistrib, pushed through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_StiffnessDistrib(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_StiffnessDistrib");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_StiffnessDistrib on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.m_StiffnessDistrib);
		return 1;
	}

	/// <summary>
	/// Scalar getter for m_Inert.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Inert(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Inert");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Inert on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_Inert);
		return 1;
	}

	/// <summary>
	/// Curve getter for m_InertDistrib; the setter reads an AnimationCurve from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_InertDistrib(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_InertDistrib");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_InertDistrib on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.m_InertDistrib);
		return 1;
	}

	/// <summary>
	/// Scalar getter for m_Radius.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Radius on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_Radius);
		return 1;
	}

	/// <summary>
	/// Curve getter for m_RadiusDistrib, pushed through PushObject like the other curves.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_RadiusDistrib(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_RadiusDistrib");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_RadiusDistrib on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.m_RadiusDistrib);
		return 1;
	}

	/// <summary>
	/// Scalar getter for m_EndLength.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_EndLength(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_EndLength");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_EndLength on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_EndLength);
		return 1;
	}

	/// <summary>
	/// Pushes m_EndOffset; its setter reads it with GetVector3, so it is a vector member like
	/// m_Gravity, m_Force and m_RunForce below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_EndOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_EndOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_EndOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_EndOffset);
		return 1;
	}

	/// <summary>
	/// Vector getter for m_Gravity, using the Push overload for the member's type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Gravity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Gravity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Gravity on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_Gravity);
		return 1;
	}

	/// <summary>
	/// Vector getter for m_Force.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Force(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Force");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Force on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_Force);
		return 1;
	}

	/// <summary>
	/// Vector getter for m_RunForce; its setter also reads a Vector3 from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_RunForce(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_RunForce");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_RunForce on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_RunForce);
		return 1;
	}

	/// <summary>
	/// Pushes the m_Colliders list through PushObject; the setter expects a List of
	/// DynamicBoneCollider.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Colliders(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Colliders");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Colliders on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.m_Colliders);
		return 1;
	}

	/// <summary>
	/// Pushes the m_Exclusions list through PushObject; the setter expects a List of Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_Exclusions(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Exclusions");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Exclusions on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.m_Exclusions);
		return 1;
	}

	/// <summary>
	/// Pushes m_FreezeAxis with Push; its setter reads a DynamicBone.FreezeAxis value with
	/// GetNetObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_FreezeAxis(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_FreezeAxis");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_FreezeAxis on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_FreezeAxis);
		return 1;
	}

	/// <summary>
	/// Pushes the m_DistantDisable flag, which its setter reads back with GetBoolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_DistantDisable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_DistantDisable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_DistantDisable on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_DistantDisable);
		return 1;
	}

	/// <summary>
	/// Pushes the m_ReferenceObject Transform, the same way m_BodyRoot and m_Root are pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_ReferenceObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_ReferenceObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_ReferenceObject on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_ReferenceObject);
		return 1;
	}

	/// <summary>
	/// Scalar getter for m_DistanceToObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_DistanceToObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_DistanceToObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_DistanceToObject on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.m_DistanceToObject);
		return 1;
	}

	/// <summary>
	/// Pushes CurActionNameHash; the setter stores it as a 32-bit integer.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurActionNameHash(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurActionNameHash");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurActionNameHash on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.CurActionNameHash);
		return 1;
	}

	/// <summary>
	/// Setter for m_BodyRoot. Slot 1 holds the object and slot 3 the new value, and slot 2 is not
	/// read. The null guard matches the getters, so nothing is assigned when the receiver is
	/// missing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_BodyRoot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_BodyRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_BodyRoot on a nil value");
			}
		}

		// The Transform is taken from slot 3 only after the guard has passed, and no values are
		// returned to Lua.
		v.m_BodyRoot = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Same guarded setter shape, storing a Transform from slot 3 into m_Root.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Root(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Root");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Root on a nil value");
			}
		}

		v.m_Root = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores m_EnabledOfAction from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_EnabledOfAction(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_EnabledOfAction");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_EnabledOfAction on a nil value");
			}
		}

		// GetNetObject is asked for a DynamicBone.ActionControll, matching the type this member is
		// declared with.
		v.m_EnabledOfAction = LuaScriptMgr.GetNetObject<DynamicBone.ActionControll>(L, 3);
		return 0;
	}

	/// <summary>
	/// Numeric setter for m_UpdateRate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_UpdateRate(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_UpdateRate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_UpdateRate on a nil value");
			}
		}

		// The Lua number is narrowed to float, so 60 stores exactly 60.0f, while 0.3 stores the
		// closest float.
		v.m_UpdateRate = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Numeric setter for m_Damping, narrowed to float like the other scalar setters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Damping(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Damping");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Damping on a nil value");
			}
		}

		v.m_Damping = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Curve setter: slot 3 is read as an AnimationCurve and assigned to m_DampingDistrib.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_DampingDistrib(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_DampingDistrib");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_DampingDistrib on a nil value");
			}
		}

		v.m_DampingDistrib = LuaScriptMgr.GetNetObject<UnityEngine.AnimationCurve>(L, 3);
		return 0;
	}

	/// <summary>
	/// Numeric setter for m_Elasticity.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Elasticity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Elasticity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Elasticity on a nil value");
			}
		}

		v.m_Elasticity = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Curve setter for m_ElasticityDistrib, reading an AnimationCurve from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_ElasticityDistrib(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_ElasticityDistrib");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_ElasticityDistrib on a nil value");
			}
		}

		v.m_ElasticityDistrib = LuaScriptMgr.GetNetObject<UnityEngine.AnimationCurve>(L, 3);
		return 0;
	}

	/// <summary>
	/// Numeric setter for m_Stiffness.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Stiffness(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Stiffness");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Stiffness on a nil value");
			}
		}

		v.m_Stiffness = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Curve setter for m_StiffnessDistrib.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_StiffnessDistrib(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_StiffnessDistrib");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_StiffnessDistrib on a nil value");
			}
		}

		v.m_StiffnessDistrib = LuaScriptMgr.GetNetObject<UnityEngine.AnimationCurve>(L, 3);
		return 0;
	}

	/// <summary>
	/// Numeric setter for m_Inert, narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Inert(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Inert");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Inert on a nil value");
			}
		}

		v.m_Inert = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Curve setter for m_InertDistrib.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_InertDistrib(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_InertDistrib");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_InertDistrib on a nil value");
			}
		}

		v.m_InertDistrib = LuaScriptMgr.GetNetObject<UnityEngine.AnimationCurve>(L, 3);
		return 0;
	}

	/// <summary>
	/// Numeric setter for m_Radius.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Radius(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Radius");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Radius on a nil value");
			}
		}

		v.m_Radius = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Curve setter for m_RadiusDistrib.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_RadiusDistrib(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_RadiusDistrib");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_RadiusDistrib on a nil value");
			}
		}

		v.m_RadiusDistrib = LuaScriptMgr.GetNetObject<UnityEngine.AnimationCurve>(L, 3);
		return 0;
	}

	/// <summary>
	/// Numeric setter for m_EndLength.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_EndLength(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_EndLength");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_EndLength on a nil value");
			}
		}

		v.m_EndLength = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Vector setter: slot 3 is read with GetVector3 and stored in m_EndOffset.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_EndOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_EndOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_EndOffset on a nil value");
			}
		}

		v.m_EndOffset = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Vector setter for m_Gravity, reading slot 3 with GetVector3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Gravity(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Gravity");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Gravity on a nil value");
			}
		}

		v.m_Gravity = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Vector setter for m_Force.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Force(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Force");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Force on a nil value");
			}
		}

		v.m_Force = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// Vector setter for m_RunForce.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_RunForce(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_RunForce");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_RunForce on a nil value");
			}
		}

		v.m_RunForce = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	/// <summary>
	/// List setter: slot 3 is read as a List of DynamicBoneCollider and assigned to m_Colliders.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Colliders(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Colliders");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Colliders on a nil value");
			}
		}

		// The field is set to the list object that GetNetObject returns for slot 3.
		v.m_Colliders = LuaScriptMgr.GetNetObject<System.Collections.Generic.List<DynamicBoneCollider>>(L, 3);
		return 0;
	}

	/// <summary>
	/// List setter for m_Exclusions, expecting a List of Transform in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_Exclusions(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_Exclusions");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_Exclusions on a nil value");
			}
		}

		v.m_Exclusions = LuaScriptMgr.GetNetObject<System.Collections.Generic.List<UnityEngine.Transform>>(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores m_FreezeAxis, reading slot 3 as a DynamicBone.FreezeAxis through GetNetObject rather
	/// than as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_FreezeAxis(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_FreezeAxis");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_FreezeAxis on a nil value");
			}
		}

		v.m_FreezeAxis = LuaScriptMgr.GetNetObject<DynamicBone.FreezeAxis>(L, 3);
		return 0;
	}

	/// <summary>
	/// Flag setter; slot 3 is read with GetBoolean and stored in m_DistantDisable.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_DistantDisable(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_DistantDisable");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_DistantDisable on a nil value");
			}
		}

		v.m_DistantDisable = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores a Transform from slot 3 into m_ReferenceObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_ReferenceObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_ReferenceObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_ReferenceObject on a nil value");
			}
		}

		v.m_ReferenceObject = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 3);
		return 0;
	}

	/// <summary>
	/// Numeric setter for m_DistanceToObject, narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_DistanceToObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_DistanceToObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_DistanceToObject on a nil value");
			}
		}

		v.m_DistanceToObject = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Integer setter for CurActionNameHash.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CurActionNameHash(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		DynamicBone v = (DynamicBone)o;

		if (v == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurActionNameHash");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurActionNameHash on a nil value");
			}
		}

		// The cast to Int32 truncates toward zero, so 12.9 stores 12 and -12.9 stores -12.
		v.CurActionNameHash = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Method table handed to RegisterLib. Each entry binds a Lua name to one callback above; New
	/// maps to the constructor that always errors, and __eq maps to Lua_Eq.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("DoUpdate", DoUpdate),
		new LuaMethod("DoLateUpdate", DoLateUpdate),
		new LuaMethod("CheckEnable", CheckEnable),
		new LuaMethod("SetWeight", SetWeight),
		new LuaMethod("GetWeight", GetWeight),
		new LuaMethod("ResetParticlesPosition", ResetParticlesPosition),
		new LuaMethod("New", _CreateDynamicBone),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Accessor table: each entry pairs a member name with its getter and setter. Exposing another
	/// member needs a get_ and set_ pair plus a row here whose name matches the member and the text
	/// in its error messages.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("m_BodyRoot", get_m_BodyRoot, set_m_BodyRoot),
		new LuaField("m_Root", get_m_Root, set_m_Root),
		new LuaField("m_EnabledOfAction", get_m_EnabledOfAction, set_m_EnabledOfAction),
		new LuaField("m_UpdateRate", get_m_UpdateRate, set_m_UpdateRate),
		new LuaField("m_Damping", get_m_Damping, set_m_Damping),
		new LuaField("m_DampingDistrib", get_m_DampingDistrib, set_m_DampingDistrib),
		new LuaField("m_Elasticity", get_m_Elasticity, set_m_Elasticity),
		new LuaField("m_ElasticityDistrib", get_m_ElasticityDistrib, set_m_ElasticityDistrib),
		new LuaField("m_Stiffness", get_m_Stiffness, set_m_Stiffness),
		new LuaField("m_StiffnessDistrib", get_m_StiffnessDistrib, set_m_StiffnessDistrib),
		new LuaField("m_Inert", get_m_Inert, set_m_Inert),
		new LuaField("m_InertDistrib", get_m_InertDistrib, set_m_InertDistrib),
		new LuaField("m_Radius", get_m_Radius, set_m_Radius),
		new LuaField("m_RadiusDistrib", get_m_RadiusDistrib, set_m_RadiusDistrib),
		new LuaField("m_EndLength", get_m_EndLength, set_m_EndLength),
		new LuaField("m_EndOffset", get_m_EndOffset, set_m_EndOffset),
		new LuaField("m_Gravity", get_m_Gravity, set_m_Gravity),
		new LuaField("m_Force", get_m_Force, set_m_Force),
		new LuaField("m_RunForce", get_m_RunForce, set_m_RunForce),
		new LuaField("m_Colliders", get_m_Colliders, set_m_Colliders),
		new LuaField("m_Exclusions", get_m_Exclusions, set_m_Exclusions),
		new LuaField("m_FreezeAxis", get_m_FreezeAxis, set_m_FreezeAxis),
		new LuaField("m_DistantDisable", get_m_DistantDisable, set_m_DistantDisable),
		new LuaField("m_ReferenceObject", get_m_ReferenceObject, set_m_ReferenceObject),
		new LuaField("m_DistanceToObject", get_m_DistanceToObject, set_m_DistanceToObject),
		new LuaField("CurActionNameHash", get_CurActionNameHash, set_CurActionNameHash),
	};
}
