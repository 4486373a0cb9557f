/*
 * Publishes UnityEngine.Animator to Lua with Behaviour as its base and binds two of its calls,
 * Play and SetTrigger. Lua cannot construct an Animator, and __eq compares engine objects.
 */
using System;
using LuaInterface;

public class AnimatorWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Play", Play),
		new LuaMethod("SetTrigger", SetTrigger),
		new LuaMethod("New", _CreateAnimator),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAnimator(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Animator class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.Animator));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Animator", typeof(UnityEngine.Animator), regs, fields, typeof(UnityEngine.Behaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Play(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The stack count picks the overload and includes the Animator itself in slot 1.
		// anim:Play("Run") gives 2; anim:Play("Run", 0) gives 3 and adds the layer;
		// anim:Play("Run", 0, 0.5) gives 4 and adds the normalized time.
		if (count == 2)
		{
			UnityEngine.Animator obj = LuaScriptMgr.GetUnityObject<UnityEngine.Animator>(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			obj.Play(arg0);
			return 0;
		}
		else if (count == 3)
		{
			UnityEngine.Animator obj = LuaScriptMgr.GetUnityObject<UnityEngine.Animator>(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			// The layer arrives as a Lua number and is truncated to an int.
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.Play(arg0, arg1);
			return 0;
		}
		else if (count == 4)
		{
			UnityEngine.Animator obj = LuaScriptMgr.GetUnityObject<UnityEngine.Animator>(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
			obj.Play(arg0, arg1, arg2);
			return 0;
		}

		// Any other count ends in this Lua error, including a bare anim:Play(), which gives 1.
		LuaDLL.luaL_error(L, "invalid arguments to method: Animator.Play");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTrigger(IntPtr L)
	{
		// SetTrigger takes exactly the Animator and one trigger name, and CheckArgsCount holds the
		// count to 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Animator obj = LuaScriptMgr.GetUnityObject<UnityEngine.Animator>(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetTrigger(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
