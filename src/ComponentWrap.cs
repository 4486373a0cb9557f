/*
 * Binds UnityEngine.Component into Lua with Object as the base. Any component a script holds can
 * then expose its gameObject and transform and look up components on the same GameObject by name
 * or by Type. Construction is refused.
 */
using System;
using LuaInterface;

public class ComponentWrap
{
	public static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("GetComponent", GetComponent),
		new LuaMethod("New", _CreateComponent),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	static LuaField[] fields = new LuaField[]
	{
		new LuaField("gameObject", get_gameObject, null),
		new LuaField("transform", get_transform, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateComponent(IntPtr L)
	{
		LuaDLL.luaL_error(L, "Component class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, typeof(UnityEngine.Component));
		return 1;
	}

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.Component", typeof(UnityEngine.Component), regs, fields, typeof(UnityEngine.Object));
	}

	/// <summary>
	/// Both field getters fetch their receiving component through this helper and pass it the field
	/// name.
	/// </summary>
	static UnityEngine.Component Self(IntPtr L, string name)
	{
		return LuaWrapSelf.Get<UnityEngine.Component>(L, name);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameObject(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "gameObject").gameObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_transform(IntPtr L)
	{
		LuaScriptMgr.Push(L, Self(L, "transform").transform);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComponent(IntPtr L)
	{
		// The count includes the component itself, so a valid call carries exactly one more
		// argument.
		int count = LuaDLL.lua_gettop(L);

		// The string form is tried first. A second argument that matches neither string nor Type
		// falls through to the Lua error below.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Component), typeof(string)))
		{
			UnityEngine.Component obj = LuaScriptMgr.GetUnityObject<UnityEngine.Component>(L, 1);
			string arg0 = LuaScriptMgr.GetString(L, 2);
			UnityEngine.Component o = obj.GetComponent(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Component), typeof(Type)))
		{
			UnityEngine.Component obj = LuaScriptMgr.GetUnityObject<UnityEngine.Component>(L, 1);
			// Example: comp:GetComponent(UnityEngine.Camera.GetClassType()) takes this branch,
			// because GetClassType pushes a System.Type.
			Type arg0 = LuaScriptMgr.GetNetObject<Type>(L, 2);
			UnityEngine.Component o = obj.GetComponent(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: Component.GetComponent");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A non-object argument becomes null here, and Unity's == also treats a destroyed
		// component as equal to null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
