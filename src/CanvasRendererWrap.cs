/*
 * Exposes UnityEngine.CanvasRenderer to Lua: Register hands the method table regs and the property
 * table fields to LuaScriptMgr.RegisterLib under "UnityEngine.CanvasRenderer", with Component as
 * the base type. Each callback reads its arguments from the Lua stack of state L, where index 1
 * holds the instance for instance members. It then calls the matching CanvasRenderer member,
 * pushes any result and returns how many values it pushed. Property accessors share one pattern
 * that raises a Lua error for a missing instance before the member is touched. Overloaded members
 * pick a branch by argument count and, for SetMaterial, by argument types.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

public class CanvasRendererWrap {
	/// <summary>
	/// Maps each Lua-visible name to its callback; "New" is served by _CreateCanvasRenderer, and
	/// "__eq" is the Lua metamethod name used for the == operator, served by Lua_Eq.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[] {
		new LuaMethod("SetColor", SetColor),
		new LuaMethod("GetColor", GetColor),
		new LuaMethod("GetAlpha", GetAlpha),
		new LuaMethod("SetAlpha", SetAlpha),
		new LuaMethod("EnableRectClipping", EnableRectClipping),
		new LuaMethod("DisableRectClipping", DisableRectClipping),
		new LuaMethod("SetMaterial", SetMaterial),
		new LuaMethod("GetMaterial", GetMaterial),
		new LuaMethod("SetPopMaterial", SetPopMaterial),
		new LuaMethod("GetPopMaterial", GetPopMaterial),
		new LuaMethod("SetTexture", SetTexture),
		new LuaMethod("SetMesh", SetMesh),
		new LuaMethod("Clear", Clear),
		new LuaMethod("SplitUIVertexStreams", SplitUIVertexStreams),
		new LuaMethod("CreateUIVertexStream", CreateUIVertexStream),
		new LuaMethod("AddUIVertexStream", AddUIVertexStream),
		new LuaMethod("New", _CreateCanvasRenderer),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// Each entry pairs a property name with a getter and a setter; a null setter (hasRectClipping,
	/// relativeDepth, absoluteDepth, hasMoved) leaves that property without a write callback in
	/// this table.
	/// </summary>
	static LuaField[] fields = new LuaField[] {
		new LuaField("hasRectClipping", get_hasRectClipping, null),
		new LuaField("hasPopInstruction", get_hasPopInstruction, set_hasPopInstruction),
		new LuaField("materialCount", get_materialCount, set_materialCount),
		new LuaField("popMaterialCount", get_popMaterialCount, set_popMaterialCount),
		new LuaField("relativeDepth", get_relativeDepth, null),
		new LuaField("cull", get_cull, set_cull),
		new LuaField("absoluteDepth", get_absoluteDepth, null),
		new LuaField("hasMoved", get_hasMoved, null),
	};

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateCanvasRenderer(IntPtr L) {
		// lua_gettop gives the number of values on the stack, so only a call with no arguments
		// constructs an instance.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0) {
			CanvasRenderer obj = new CanvasRenderer();
			LuaScriptMgr.Push(L, obj);
			// Returns 1 because exactly one value, the new object, was pushed.
			return 1;
		} else {
			LuaDLL.luaL_error(L, "invalid arguments to method: CanvasRenderer.New");
		}

		// Reached only if luaL_error comes back to the caller.
		return 0;
	}

	/// <summary>
	/// Get instance of Class define here to used  for generic call
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		// Pushes the System.Type itself, not an instance, so scripts can pass it where a type is
		// expected.
		LuaScriptMgr.Push(L, typeof(CanvasRenderer));
		return 1;
	}

	/// <summary>
	/// Register this type into lua virtual machine
	/// </summary>
	public static void Register(IntPtr L) {
		LuaScriptMgr.RegisterLib(L, "UnityEngine.CanvasRenderer", typeof(CanvasRenderer), regs, fields, typeof(Component));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hasRectClipping(IntPtr L) {
		// Stack index 1 is the object being indexed; a non-null object of another type fails the
		// cast below with an InvalidCastException rather than reaching the null check.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CanvasRenderer obj = (CanvasRenderer)o;

		// The error text depends on what was indexed: a Lua table gets "unknown member name",
		// while nil or any other value gets "attempt to index ... on a nil value".
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name hasRectClipping");
			} else {
				LuaDLL.luaL_error(L, "attempt to index hasRectClipping on a nil value");
			}
		}

		// Booleans, numbers and other results go back through the LuaScriptMgr.Push overload
		// chosen by the member's C# type.
		LuaScriptMgr.Push(L, obj.hasRectClipping);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hasPopInstruction(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CanvasRenderer obj = (CanvasRenderer)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name hasPopInstruction");
			} else {
				LuaDLL.luaL_error(L, "attempt to index hasPopInstruction on a nil value");
			}
		}

		// Same lookup and error path as hasRectClipping; only the member name differs.
		LuaScriptMgr.Push(L, obj.hasPopInstruction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_materialCount(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CanvasRenderer obj = (CanvasRenderer)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name materialCount");
			} else {
				LuaDLL.luaL_error(L, "attempt to index materialCount on a nil value");
			}
		}

		// The int count is pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.materialCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_popMaterialCount(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CanvasRenderer obj = (CanvasRenderer)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name popMaterialCount");
			} else {
				LuaDLL.luaL_error(L, "attempt to index popMaterialCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.popMaterialCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_relativeDepth(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CanvasRenderer obj = (CanvasRenderer)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name relativeDepth");
			} else {
				LuaDLL.luaL_error(L, "attempt to index relativeDepth on a nil value");
			}
		}

		// Read-only from Lua, since fields gives relativeDepth no setter.
		LuaScriptMgr.Push(L, obj.relativeDepth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cull(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CanvasRenderer obj = (CanvasRenderer)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name cull");
			} else {
				LuaDLL.luaL_error(L, "attempt to index cull on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.cull);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_absoluteDepth(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CanvasRenderer obj = (CanvasRenderer)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name absoluteDepth");
			} else {
				LuaDLL.luaL_error(L, "attempt to index absoluteDepth on a nil value");
			}
		}

		// Read-only from Lua, like relativeDepth.
		LuaScriptMgr.Push(L, obj.absoluteDepth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_hasMoved(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CanvasRenderer obj = (CanvasRenderer)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name hasMoved");
			} else {
				LuaDLL.luaL_error(L, "attempt to index hasMoved on a nil value");
			}
		}

		// Read-only from Lua; no setter is listed for hasMoved.
		LuaScriptMgr.Push(L, obj.hasMoved);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_hasPopInstruction(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CanvasRenderer obj = (CanvasRenderer)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name hasPopInstruction");
			} else {
				LuaDLL.luaL_error(L, "attempt to index hasPopInstruction on a nil value");
			}
		}

		// A property write arrives with the arguments of __newindex (object, key, value), so the
		// value sits at index 3 and index 2 holds the property name.
		obj.hasPopInstruction = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_materialCount(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CanvasRenderer obj = (CanvasRenderer)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name materialCount");
			} else {
				LuaDLL.luaL_error(L, "attempt to index materialCount on a nil value");
			}
		}

		// GetNumber returns a double and the cast truncates toward zero, so 2.9 becomes 2 and -1.5
		// becomes -1.
		obj.materialCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_popMaterialCount(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CanvasRenderer obj = (CanvasRenderer)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name popMaterialCount");
			} else {
				LuaDLL.luaL_error(L, "attempt to index popMaterialCount on a nil value");
			}
		}

		// Same truncation as materialCount; a Lua value of 3.7 stores 3.
		obj.popMaterialCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cull(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CanvasRenderer obj = (CanvasRenderer)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name cull");
			} else {
				LuaDLL.luaL_error(L, "attempt to index cull on a nil value");
			}
		}

		// Value is at index 3 for the same __newindex reason as hasPopInstruction.
		obj.cull = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetColor(IntPtr L) {
		// Two arguments means the instance plus the color, as a Lua call with colon syntax,
		// obj:SetColor(c), supplies.
		LuaScriptMgr.CheckArgsCount(L, 2);
		CanvasRenderer obj = LuaScriptMgr.GetUnityObject<CanvasRenderer>(L, 1);
		Color arg0 = LuaScriptMgr.GetColor(L, 2);
		obj.SetColor(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetColor(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		CanvasRenderer obj = LuaScriptMgr.GetUnityObject<CanvasRenderer>(L, 1);
		// The Color struct is pushed as the call's single result.
		Color o = obj.GetColor();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAlpha(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		CanvasRenderer obj = LuaScriptMgr.GetUnityObject<CanvasRenderer>(L, 1);
		// GetAlpha pushes a float, which Lua receives as a number.
		float o = obj.GetAlpha();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAlpha(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CanvasRenderer obj = LuaScriptMgr.GetUnityObject<CanvasRenderer>(L, 1);
		// The Lua number is a double and is narrowed to float before SetAlpha.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetAlpha(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableRectClipping(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CanvasRenderer obj = LuaScriptMgr.GetUnityObject<CanvasRenderer>(L, 1);
		// Rect is a struct, so it is fetched as a .NET object through GetNetObject rather than
		// GetUnityObject.
		Rect arg0 = LuaScriptMgr.GetNetObject<Rect>(L, 2);
		obj.EnableRectClipping(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisableRectClipping(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		CanvasRenderer obj = LuaScriptMgr.GetUnityObject<CanvasRenderer>(L, 1);
		// Takes only the instance, hence the count of one.
		obj.DisableRectClipping();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMaterial(IntPtr L) {
		// Both overloads take three values, so the count alone cannot choose between them and the
		// type checks below decide.
		int count = LuaDLL.lua_gettop(L);

		// Branches are tried in order: a Texture third argument takes this one, an int third
		// argument falls through to the next, and any other count or mix of types reaches the
		// error.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(CanvasRenderer), typeof(Material), typeof(Texture))) {
			CanvasRenderer obj = LuaScriptMgr.GetUnityObject<CanvasRenderer>(L, 1);
			Material arg0 = LuaScriptMgr.GetUnityObject<Material>(L, 2);
			Texture arg1 = LuaScriptMgr.GetUnityObject<Texture>(L, 3);
			obj.SetMaterial(arg0, arg1);
			return 0;
		} else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(CanvasRenderer), typeof(Material), typeof(int))) {
			CanvasRenderer obj = LuaScriptMgr.GetUnityObject<CanvasRenderer>(L, 1);
			Material arg0 = LuaScriptMgr.GetUnityObject<Material>(L, 2);
			// The index is truncated the same way as the property setters, so 1.8 selects 1.
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.SetMaterial(arg0, arg1);
			return 0;
		} else {
			LuaDLL.luaL_error(L, "invalid arguments to method: CanvasRenderer.SetMaterial");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMaterial(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		// Unlike SetMaterial, the overload is chosen by count only; with two values the second is
		// read as a number without a type check.
		if (count == 1) {
			CanvasRenderer obj = LuaScriptMgr.GetUnityObject<CanvasRenderer>(L, 1);
			Material o = obj.GetMaterial();
			LuaScriptMgr.Push(L, o);
			return 1;
		} else if (count == 2) {
			CanvasRenderer obj = LuaScriptMgr.GetUnityObject<CanvasRenderer>(L, 1);
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			Material o = obj.GetMaterial(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		} else {
			LuaDLL.luaL_error(L, "invalid arguments to method: CanvasRenderer.GetMaterial");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPopMaterial(IntPtr L) {
		// Three values are required: the instance, the material and an integer index truncated
		// from the Lua number.
		LuaScriptMgr.CheckArgsCount(L, 3);
		CanvasRenderer obj = LuaScriptMgr.GetUnityObject<CanvasRenderer>(L, 1);
		Material arg0 = LuaScriptMgr.GetUnityObject<Material>(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetPopMaterial(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPopMaterial(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CanvasRenderer obj = LuaScriptMgr.GetUnityObject<CanvasRenderer>(L, 1);
		// Index 2 is truncated to int before the lookup; the returned Material is pushed even when
		// it is null.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		Material o = obj.GetPopMaterial(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTexture(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CanvasRenderer obj = LuaScriptMgr.GetUnityObject<CanvasRenderer>(L, 1);
		// Texture is fetched as a Unity object, the same way as the instance at index 1.
		Texture arg0 = LuaScriptMgr.GetUnityObject<Texture>(L, 2);
		obj.SetTexture(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMesh(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		CanvasRenderer obj = LuaScriptMgr.GetUnityObject<CanvasRenderer>(L, 1);
		// The mesh is fetched from index 2 as a Unity object and passed on unchanged.
		Mesh arg0 = LuaScriptMgr.GetUnityObject<Mesh>(L, 2);
		obj.SetMesh(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		CanvasRenderer obj = LuaScriptMgr.GetUnityObject<CanvasRenderer>(L, 1);
		// Takes only the instance; nothing is pushed, so the call returns 0.
		obj.Clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SplitUIVertexStreams(IntPtr L) {
		// This is a static member, so no instance is on the stack and the eight lists occupy
		// indices 1 to 8; a colon-style call on the class table would add one value, giving nine,
		// which fails this check.
		LuaScriptMgr.CheckArgsCount(L, 8);
		List<UIVertex> arg0 = LuaScriptMgr.GetNetObject<List<UIVertex>>(L, 1);
		List<Vector3> arg1 = LuaScriptMgr.GetNetObject<List<Vector3>>(L, 2);
		List<Color32> arg2 = LuaScriptMgr.GetNetObject<List<Color32>>(L, 3);
		List<Vector2> arg3 = LuaScriptMgr.GetNetObject<List<Vector2>>(L, 4);
		List<Vector2> arg4 = LuaScriptMgr.GetNetObject<List<Vector2>>(L, 5);
		List<Vector3> arg5 = LuaScriptMgr.GetNetObject<List<Vector3>>(L, 6);
		List<Vector4> arg6 = LuaScriptMgr.GetNetObject<List<Vector4>>(L, 7);
		// The final List<int> is the eighth argument; every slot must hold a .NET list of the
		// stated element type.
		List<int> arg7 = LuaScriptMgr.GetNetObject<List<int>>(L, 8);
		CanvasRenderer.SplitUIVertexStreams(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateUIVertexStream(IntPtr L) {
		// Same eight-list layout as SplitUIVertexStreams, passed in the same order to the static
		// CreateUIVertexStream.
		LuaScriptMgr.CheckArgsCount(L, 8);
		List<UIVertex> arg0 = LuaScriptMgr.GetNetObject<List<UIVertex>>(L, 1);
		List<Vector3> arg1 = LuaScriptMgr.GetNetObject<List<Vector3>>(L, 2);
		List<Color32> arg2 = LuaScriptMgr.GetNetObject<List<Color32>>(L, 3);
		List<Vector2> arg3 = LuaScriptMgr.GetNetObject<List<Vector2>>(L, 4);
		List<Vector2> arg4 = LuaScriptMgr.GetNetObject<List<Vector2>>(L, 5);
		List<Vector3> arg5 = LuaScriptMgr.GetNetObject<List<Vector3>>(L, 6);
		List<Vector4> arg6 = LuaScriptMgr.GetNetObject<List<Vector4>>(L, 7);
		List<int> arg7 = LuaScriptMgr.GetNetObject<List<int>>(L, 8);
		CanvasRenderer.CreateUIVertexStream(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddUIVertexStream(IntPtr L) {
		// Seven lists only: this static overload takes no List<int>, so the check is for seven
		// values.
		LuaScriptMgr.CheckArgsCount(L, 7);
		List<UIVertex> arg0 = LuaScriptMgr.GetNetObject<List<UIVertex>>(L, 1);
		List<Vector3> arg1 = LuaScriptMgr.GetNetObject<List<Vector3>>(L, 2);
		List<Color32> arg2 = LuaScriptMgr.GetNetObject<List<Color32>>(L, 3);
		List<Vector2> arg3 = LuaScriptMgr.GetNetObject<List<Vector2>>(L, 4);
		List<Vector2> arg4 = LuaScriptMgr.GetNetObject<List<Vector2>>(L, 5);
		List<Vector3> arg5 = LuaScriptMgr.GetNetObject<List<Vector3>>(L, 6);
		List<Vector4> arg6 = LuaScriptMgr.GetNetObject<List<Vector4>>(L, 7);
		CanvasRenderer.AddUIVertexStream(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-casts turn any value that is not a UnityEngine.Object into null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded ==, so two non-Unity values both become null
		// and compare true, and a destroyed Unity object compares equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
