/*
 * Exposes the pooling manager CheaperPoolManager to Lua as the library
 * "CheapUtil.Cheaper.CheaperPoolManager". Register hands the method table regs and the read-only
 * field table fields to LuaScriptMgr.RegisterLib. Each static callback reads its arguments from
 * the Lua stack, calls the matching instance method and returns how many results it pushed back.
 * Argument 1 is always the manager itself, which Lua passes as self when called with colon syntax.
 */
using System;
using LuaInterface;
using TalnoRa.Cheaper;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CheaperPoolManagerWrap
{
	public CheaperPoolManagerWrap()
	{
	}

	/// <summary>
	/// Lua-visible method names mapped to the callbacks below; "New" goes to the constructor
	/// wrapper.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Get", Get),
		new LuaMethod("SynGet", SynGet),
		new LuaMethod("Tick", Tick),
		new LuaMethod("RecycleAndDestroy", RecycleAndDestroy),
		new LuaMethod("Recycle", Recycle),
		new LuaMethod("CheckDisposePool", CheckDisposePool),
		new LuaMethod("Destroy", Destroy),
		new LuaMethod("HoldPoolData", HoldPoolData),
		new LuaMethod("UnHoldPoolData", UnHoldPoolData),
		new LuaMethod("ClearBattleEffect", ClearBattleEffect),
		new LuaMethod("RecycleCollect", RecycleCollect),
		new LuaMethod("OnReceiveMemoryWarning", OnReceiveMemoryWarning),
		new LuaMethod("New", _CreateCheaperPoolManager),
		new LuaMethod("GetClassType", GetClassType),
	};


	/// <summary>
	/// Both fields have a null setter, so Lua can read Instance and isHoldEffect but gets no setter
	/// for them.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("Instance", get_Instance, null),
		new LuaField("isHoldEffect", get_isHoldEffect, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCheaperPoolManager(IntPtr L)
	{
		// New is called with no arguments, so any value on the stack is treated as a misuse.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			TalnoRa.Cheaper.CheaperPoolManager obj = new TalnoRa.Cheaper.CheaperPoolManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return, so the return below is not
			// reached.
			LuaDLL.luaL_error(L, "invalid arguments to method: CheaperPoolManager.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(TalnoRa.Cheaper.CheaperPoolManager));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "CheapUtil.Cheaper.CheaperPoolManager", typeof(TalnoRa.Cheaper.CheaperPoolManager), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, TalnoRa.Cheaper.CheaperPoolManager.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isHoldEffect(IntPtr L)
	{
		// Fetches the object at stack slot 1 and casts it, so a non-manager value fails with an
		// invalid cast.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		TalnoRa.Cheaper.CheaperPoolManager obj = (TalnoRa.Cheaper.CheaperPoolManager)o;

		if (obj == null)
		{
			// Chooses the error text: a table means Lua asked a plain table for this member, and
			// anything else is reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isHoldEffect");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isHoldEffect on a nil value");
			}
		}

		// Not reached with a null manager, because luaL_error above does not return.
		LuaScriptMgr.Push(L, obj.isHoldEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		// The count includes self, so mgr:Get(ab, cb, t) gives 4 and mgr:Get(ab, name, s, t) gives
		// 5.
		int count = LuaDLL.lua_gettop(L);

		if (count == 4)
		{
			// Callback form: the loaded object is delivered through cb, and the asset type arrives
			// as a wrapped enum value rather than a number.
			TalnoRa.Cheaper.CheaperPoolManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.CheaperPoolManager>(L, 1);
			string abName = LuaScriptMgr.GetLuaString(L, 2);
			System.Action<UnityEngine.Object> cb = LuaScriptMgr.GetNetObject<System.Action<UnityEngine.Object>>(L, 3);
			TalnoRa.Cheaper.GameAssetType gameAssetType1 = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.GameAssetType>(L, 4);
			obj.Get(abName, cb, gameAssetType1);
			return 0;
		}
		else if (count == 5)
		{
			TalnoRa.Cheaper.CheaperPoolManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.CheaperPoolManager>(L, 1);
			string abName = LuaScriptMgr.GetLuaString(L, 2);
			string name = LuaScriptMgr.GetLuaString(L, 3);
			// Lua numbers are doubles, and the int cast truncates them, so 2.7 becomes 2.
			int scriptType1 = (int)LuaScriptMgr.GetNumber(L, 4);
			int gameAssetType1 = (int)LuaScriptMgr.GetNumber(L, 5);
			obj.Get(abName, name, scriptType1, gameAssetType1);
			return 0;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: CheaperPoolManager.Get");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SynGet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		TalnoRa.Cheaper.CheaperPoolManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.CheaperPoolManager>(L, 1);
		string abName = LuaScriptMgr.GetLuaString(L, 2);
		int gameAssetType1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// Synchronous load; the result is pushed as this call's single return value.
		UnityEngine.Object o = obj.SynGet(abName, gameAssetType1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Tick(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.Cheaper.CheaperPoolManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.CheaperPoolManager>(L, 1);
		// The Lua double is narrowed to float before being passed on as the frame delta.
		float dt = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.Tick(dt);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecycleAndDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.Cheaper.CheaperPoolManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.CheaperPoolManager>(L, 1);
		UnityEngine.Object go = LuaScriptMgr.GetUnityObject<UnityEngine.Object>(L, 2);
		obj.RecycleAndDestroy(go);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Recycle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.Cheaper.CheaperPoolManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.CheaperPoolManager>(L, 1);
		UnityEngine.Object go = LuaScriptMgr.GetUnityObject<UnityEngine.Object>(L, 2);
		obj.Recycle(go);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckDisposePool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.Cheaper.CheaperPoolManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.CheaperPoolManager>(L, 1);
		// Same narrowing to float as in Tick.
		float dt = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.CheckDisposePool(dt);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.Cheaper.CheaperPoolManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.CheaperPoolManager>(L, 1);
		string abName = LuaScriptMgr.GetLuaString(L, 2);
		obj.Destroy(abName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HoldPoolData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.Cheaper.CheaperPoolManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.CheaperPoolManager>(L, 1);
		// Unlike the numeric asset types in Get and SynGet, this reads the type as a wrapped enum
		// object.
		TalnoRa.Cheaper.GameAssetType gameAssetType1 = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.GameAssetType>(L, 2);
		obj.HoldPoolData(gameAssetType1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnHoldPoolData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.Cheaper.CheaperPoolManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.CheaperPoolManager>(L, 1);
		TalnoRa.Cheaper.GameAssetType gameAssetType1 = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.GameAssetType>(L, 2);
		obj.UnHoldPoolData(gameAssetType1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearBattleEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TalnoRa.Cheaper.CheaperPoolManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.CheaperPoolManager>(L, 1);
		obj.ClearBattleEffect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RecycleCollect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		TalnoRa.Cheaper.CheaperPoolManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.CheaperPoolManager>(L, 1);
		// Fractional values are truncated by the int cast.
		int maxDurationByAssetType = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.RecycleCollect(maxDurationByAssetType);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnReceiveMemoryWarning(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		TalnoRa.Cheaper.CheaperPoolManager obj = LuaScriptMgr.GetNetObject<TalnoRa.Cheaper.CheaperPoolManager>(L, 1);
		obj.OnReceiveMemoryWarning();
		return 0;
	}

}
