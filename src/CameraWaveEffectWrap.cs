/// <summary>
/// Binds the CameraWaveEffect MonoBehaviour to Lua with six fields, an instance method ReSet, and
/// an __eq metamethod. Each field has a getter and a setter. Each accessor takes the instance from
/// stack position 1 and raises a Lua error when it is not a CameraWaveEffect. Getters push one
/// value; setters read the new value from position 3 and push nothing. New always raises an error,
/// so instances must come from elsewhere.
/// </summary>
public class CameraWaveEffectWrap
{
	public CameraWaveEffectWrap()
	{
	}
	public static LuaMethod[] regs = new LuaMethod[]{new LuaMethod("ReSet", new LuaInterface.LuaCSFunction(ReSet)), new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateCameraWaveEffect)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)), new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq))};
	/// <summary>
	/// The six names are what Lua uses for indexing. Each pairs a get_ callback with a set_
	/// callback, and adding a field needs both plus an entry here.
	/// </summary>
	private static LuaField[] fields = new LuaField[]{new LuaField("waveform", new LuaInterface.LuaCSFunction(get_waveform), new LuaInterface.LuaCSFunction(set_waveform)), new LuaField("refractionStrength", new LuaInterface.LuaCSFunction(get_refractionStrength), new LuaInterface.LuaCSFunction(set_refractionStrength)), new LuaField("reflectionColor", new LuaInterface.LuaCSFunction(get_reflectionColor), new LuaInterface.LuaCSFunction(set_reflectionColor)), new LuaField("reflectionStrength", new LuaInterface.LuaCSFunction(get_reflectionStrength), new LuaInterface.LuaCSFunction(set_reflectionStrength)), new LuaField("waveSpeed", new LuaInterface.LuaCSFunction(get_waveSpeed), new LuaInterface.LuaCSFunction(set_waveSpeed)), new LuaField("dropInterval", new LuaInterface.LuaCSFunction(get_dropInterval), new LuaInterface.LuaCSFunction(set_dropInterval))};
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCameraWaveEffect(nint L)
	{
		// Raises a Lua error on every call, so Lua cannot construct this component.
		LuaInterface.LuaDLL.luaL_error(L, "CameraWaveEffect class does not have a constructor function");
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(nint L)
	{
		LuaScriptMgr.Push(L, typeof(CameraWaveEffect));
		return 1;
	}
	public static void Register(nint L)
	{
		// The base type MonoBehaviour lets Lua reach inherited members through that type's
		// registration.
		LuaScriptMgr.RegisterLib(L, "CameraWaveEffect", typeof(CameraWaveEffect), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_waveform(nint L)
	{
		// The first stack value is the instance. A failed lookup leaves self null and leads to the
		// error branch.
		var obj = LuaScriptMgr.GetLuaObject(L, 1);
		CameraWaveEffect self = (CameraWaveEffect)obj;
		if (self == null)
		{
			var type = LuaInterface.LuaDLL.lua_type(L, 1);
			// A table at position 1 gets the "unknown member" message, while any other value,
			// including nil, gets the nil-index message.
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name waveform");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index waveform on a nil value");
			}
		}
		// The waveform AnimationCurve is pushed with PushObject, unlike the numeric and colour
		// getters, which use Push.
		LuaScriptMgr.PushObject(L, self.waveform);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_refractionStrength(nint L)
	{
		var obj = LuaScriptMgr.GetLuaObject(L, 1);
		CameraWaveEffect self = (CameraWaveEffect)obj;
		if (self == null)
		{
			var type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name refractionStrength");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index refractionStrength on a nil value");
			}
		}
		// The float field is pushed as a Lua number.
		LuaScriptMgr.Push(L, self.refractionStrength);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_reflectionColor(nint L)
	{
		var obj = LuaScriptMgr.GetLuaObject(L, 1);
		CameraWaveEffect self = (CameraWaveEffect)obj;
		if (self == null)
		{
			var type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name reflectionColor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index reflectionColor on a nil value");
			}
		}
		// The Color value is pushed through the Color overload of Push.
		LuaScriptMgr.Push(L, self.reflectionColor);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_reflectionStrength(nint L)
	{
		var obj = LuaScriptMgr.GetLuaObject(L, 1);
		CameraWaveEffect self = (CameraWaveEffect)obj;
		if (self == null)
		{
			var type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name reflectionStrength");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index reflectionStrength on a nil value");
			}
		}
		// The getter pushes one float, the same way as refractionStrength.
		LuaScriptMgr.Push(L, self.reflectionStrength);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_waveSpeed(nint L)
	{
		var obj = LuaScriptMgr.GetLuaObject(L, 1);
		CameraWaveEffect self = (CameraWaveEffect)obj;
		if (self == null)
		{
			var type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name waveSpeed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index waveSpeed on a nil value");
			}
		}
		// Pushes waveSpeed as a Lua number.
		LuaScriptMgr.Push(L, self.waveSpeed);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_dropInterval(nint L)
	{
		var obj = LuaScriptMgr.GetLuaObject(L, 1);
		CameraWaveEffect self = (CameraWaveEffect)obj;
		if (self == null)
		{
			var type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name dropInterval");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index dropInterval on a nil value");
			}
		}
		// Pushes dropInterval as a Lua number.
		LuaScriptMgr.Push(L, self.dropInterval);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_waveform(nint L)
	{
		var obj = LuaScriptMgr.GetLuaObject(L, 1);
		CameraWaveEffect self = (CameraWaveEffect)obj;
		if (self == null)
		{
			var type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name waveform");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index waveform on a nil value");
			}
		}
		// AnimationCurve does not derive from UnityEngine.Object, so it is read with GetNetObject
		// rather than GetUnityObject.
		self.waveform = LuaScriptMgr.GetNetObject<UnityEngine.AnimationCurve>(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_refractionStrength(nint L)
	{
		var obj = LuaScriptMgr.GetLuaObject(L, 1);
		CameraWaveEffect self = (CameraWaveEffect)obj;
		if (self == null)
		{
			var type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name refractionStrength");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index refractionStrength on a nil value");
			}
		}
		// The Lua double is narrowed to float; for example, 0.25 stays exactly 0.25f.
		self.refractionStrength = (float)(LuaScriptMgr.GetNumber(L, 3));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_reflectionColor(nint L)
	{
		var obj = LuaScriptMgr.GetLuaObject(L, 1);
		CameraWaveEffect self = (CameraWaveEffect)obj;
		if (self == null)
		{
			var type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name reflectionColor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index reflectionColor on a nil value");
			}
		}
		// The Lua value at position 3 is converted to a Color and assigned.
		self.reflectionColor = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_reflectionStrength(nint L)
	{
		var obj = LuaScriptMgr.GetLuaObject(L, 1);
		CameraWaveEffect self = (CameraWaveEffect)obj;
		if (self == null)
		{
			var type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name reflectionStrength");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index reflectionStrength on a nil value");
			}
		}
		// As with refractionStrength, the number is narrowed to float before it is stored.
		self.reflectionStrength = (float)(LuaScriptMgr.GetNumber(L, 3));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_waveSpeed(nint L)
	{
		var obj = LuaScriptMgr.GetLuaObject(L, 1);
		CameraWaveEffect self = (CameraWaveEffect)obj;
		if (self == null)
		{
			var type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name waveSpeed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index waveSpeed on a nil value");
			}
		}
		// The new speed comes from position 3 as a float.
		self.waveSpeed = (float)(LuaScriptMgr.GetNumber(L, 3));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_dropInterval(nint L)
	{
		var obj = LuaScriptMgr.GetLuaObject(L, 1);
		CameraWaveEffect self = (CameraWaveEffect)obj;
		if (self == null)
		{
			var type = LuaInterface.LuaDLL.lua_type(L, 1);
			if (type == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name dropInterval");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index dropInterval on a nil value");
			}
		}
		// The new interval comes from position 3 as a float.
		self.dropInterval = (float)(LuaScriptMgr.GetNumber(L, 3));
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ReSet(nint L)
	{
		// ReSet is an instance method, so the one required argument is the component itself and
		// not a parameter.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CameraWaveEffect obj = (CameraWaveEffect)(LuaScriptMgr.GetUnityObject<CameraWaveEffect>(L, 1));
		// Calls ReSet on that component; nothing is returned to Lua.
		obj.ReSet();
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not Unity objects become null through the as-cast.
		UnityEngine.Object obj1 = LuaScriptMgr.GetVarObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetVarObject(L, 2) as UnityEngine.Object;
		// Unity's == treats two nulls as equal and a destroyed object as equal to null, so Lua
		// sees true in both cases.
		var o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
