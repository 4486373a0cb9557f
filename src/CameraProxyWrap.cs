/// <summary>
/// Exposes the static camera-control methods of TalnoRa.Proxy.CameraProxy to Lua scripts,
/// registered under the Lua name "CheapUtil.Proxy.CameraProxy" with object as the base type and no
/// fields. Register must run on a Lua state before scripts can call any entry in regs. Most
/// callbacks first check the exact argument count with CheckArgsCount. They then read the arguments
/// from stack positions starting at 1, because these are static calls with no self, and forward
/// them to CameraProxy. Each callback returns the number of values it pushed back to Lua.
/// </summary>
public class CameraProxyWrap
{
	public CameraProxyWrap()
	{
	}
	/// <summary>
	/// Lua scripts call these methods by the quoted names, so changing a string changes the
	/// script-facing API. "New" routes to _CreateCameraProxy and "GetClassType" returns the wrapped
	/// type.
	/// </summary>
	public static LuaMethod[] regs = new LuaMethod[]{new LuaMethod("SetTarget", new LuaInterface.LuaCSFunction(SetTarget)), new LuaMethod("SetParam", new LuaInterface.LuaCSFunction(SetParam)), new LuaMethod("Lock", new LuaInterface.LuaCSFunction(Lock)), new LuaMethod("FixCameraPos", new LuaInterface.LuaCSFunction(FixCameraPos)), new LuaMethod("GetMainCamera", new LuaInterface.LuaCSFunction(GetMainCamera)), new LuaMethod("GetSceneViewCorners", new LuaInterface.LuaCSFunction(GetSceneViewCorners)), new LuaMethod("LeaveLimitArea", new LuaInterface.LuaCSFunction(LeaveLimitArea)), new LuaMethod("ChangeCameraOffset", new LuaInterface.LuaCSFunction(ChangeCameraOffset)), new LuaMethod("CameraParamGrowStart", new LuaInterface.LuaCSFunction(CameraParamGrowStart)), new LuaMethod("UseHostPlayerRealTimeShadow", new LuaInterface.LuaCSFunction(UseHostPlayerRealTimeShadow)), new LuaMethod("SetCamUpdateState", new LuaInterface.LuaCSFunction(SetCamUpdateState)), new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateCameraProxy)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType))};
	/// <summary>
	/// Empty, so Lua sees no readable or writable fields on CameraProxy.
	/// </summary>
	private static LuaField[] fields = new LuaField[0];
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCameraProxy(nint L)
	{
		// lua_gettop returns how many arguments Lua passed. Only a call with none constructs an
		// object; for example, CameraProxy.New(5) gives 1 and falls through to the error.
		int num = LuaInterface.LuaDLL.lua_gettop(L);
		if (num == 0)
		{
			var obj = new TalnoRa.Proxy.CameraProxy();
			// The new instance is pushed as the single return value, which matches the 1 returned
			// below.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// Any call that passes arguments raises a Lua error with this message.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: CameraProxy.New");
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(nint L)
	{
		LuaScriptMgr.Push(L, typeof(TalnoRa.Proxy.CameraProxy));
		return 1;
	}
	public static void Register(nint L)
	{
		// The Lua-side library name differs from the C# namespace, so scripts must use
		// "CheapUtil.Proxy.CameraProxy" even though the code calls TalnoRa.Proxy.CameraProxy.
		LuaScriptMgr.RegisterLib(L, "CheapUtil.Proxy.CameraProxy", typeof(TalnoRa.Proxy.CameraProxy), regs, fields, typeof(object));
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetTarget(nint L)
	{
		// Exactly three arguments are required: two Transforms followed by a Vector3, in that
		// order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		var arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 1);
		var arg1 = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 2);
		var arg2 = LuaScriptMgr.GetVector3(L, 3);
		// Returning 0 tells Lua the call produces no results.
		TalnoRa.Proxy.CameraProxy.SetTarget(arg0, arg1, arg2);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetParam(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		// Lua numbers arrive as double and are narrowed to float before the call, so precision
		// beyond float is lost.
		var arg0 = (float)(LuaScriptMgr.GetNumber(L, 1));
		var arg1 = (float)(LuaScriptMgr.GetNumber(L, 2));
		var arg2 = (float)(LuaScriptMgr.GetNumber(L, 3));
		var arg3 = LuaScriptMgr.GetVector3(L, 4);
		TalnoRa.Proxy.CameraProxy.SetParam(arg0, arg1, arg2, arg3);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lock(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single boolean argument is forwarded unchanged to CameraProxy.Lock.
		var arg0 = LuaScriptMgr.GetBoolean(L, 1);
		TalnoRa.Proxy.CameraProxy.Lock(arg0);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int FixCameraPos(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		var arg0 = LuaScriptMgr.GetBoolean(L, 1);
		TalnoRa.Proxy.CameraProxy.FixCameraPos(arg0);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetMainCamera(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments and pushes whatever GetMainCamera returns as the one result.
		var obj = TalnoRa.Proxy.CameraProxy.GetMainCamera();
		LuaScriptMgr.Push(L, obj);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetSceneViewCorners(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		var arg0 = (float)(LuaScriptMgr.GetNumber(L, 1));
		// The float argument is passed through, and the returned array is converted with PushArray
		// into a single Lua result.
		var obj = TalnoRa.Proxy.CameraProxy.GetSceneViewCorners(arg0);
		LuaScriptMgr.PushArray(L, obj);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LeaveLimitArea(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		TalnoRa.Proxy.CameraProxy.LeaveLimitArea();
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ChangeCameraOffset(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The argument order is the Vector3 at position 1, then the boolean at position 2.
		var arg0 = LuaScriptMgr.GetVector3(L, 1);
		var arg1 = LuaScriptMgr.GetBoolean(L, 2);
		TalnoRa.Proxy.CameraProxy.ChangeCameraOffset(arg0, arg1);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CameraParamGrowStart(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		var arg0 = (float)(LuaScriptMgr.GetNumber(L, 1));
		var arg1 = (float)(LuaScriptMgr.GetNumber(L, 2));
		// The two numbers come before the Vector3, which is at position 3.
		var arg2 = LuaScriptMgr.GetVector3(L, 3);
		TalnoRa.Proxy.CameraProxy.CameraParamGrowStart(arg0, arg1, arg2);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UseHostPlayerRealTimeShadow(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A Transform at position 1 and a boolean at position 2 are forwarded as one call.
		var arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Transform>(L, 1);
		var arg1 = LuaScriptMgr.GetBoolean(L, 2);
		TalnoRa.Proxy.CameraProxy.UseHostPlayerRealTimeShadow(arg0, arg1);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCamUpdateState(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The one boolean is forwarded to SetCamUpdateState, which returns nothing to Lua.
		var arg0 = LuaScriptMgr.GetBoolean(L, 1);
		TalnoRa.Proxy.CameraProxy.SetCamUpdateState(arg0);
		return 0;
	}
}
