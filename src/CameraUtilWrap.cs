/// <summary>
/// Exposes CameraUtil to Lua under the name "CameraUtil" with object as the base type. New
/// constructs an instance only when it gets no arguments. Two static methods each take a Camera and
/// a float.
/// </summary>
public class CameraUtilWrap
{
	public CameraUtilWrap()
	{
	}
	public static LuaMethod[] regs = new LuaMethod[]{new LuaMethod("OpenCornersLineByCamera", new LuaInterface.LuaCSFunction(OpenCornersLineByCamera)), new LuaMethod("CalCornersByCamera", new LuaInterface.LuaCSFunction(CalCornersByCamera)), new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateCameraUtil)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType))};
	private static LuaField[] fields = new LuaField[0];
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateCameraUtil(nint L)
	{
		// Only an argument-free New creates an instance; any other argument count raises the error
		// below.
		int num = LuaInterface.LuaDLL.lua_gettop(L);
		if (num == 0)
		{
			var obj = new CameraUtil();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: CameraUtil.New");
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(nint L)
	{
		LuaScriptMgr.Push(L, typeof(CameraUtil));
		return 1;
	}
	public static void Register(nint L)
	{
		// No fields are registered, only the methods in regs.
		LuaScriptMgr.RegisterLib(L, "CameraUtil", typeof(CameraUtil), regs, fields, typeof(object));
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OpenCornersLineByCamera(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The Camera is read from position 1 and the number from position 2, then narrowed from
		// double to float.
		var arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Camera>(L, 1);
		var arg1 = (float)(LuaScriptMgr.GetNumber(L, 2));
		// Nothing is returned to Lua.
		CameraUtil.OpenCornersLineByCamera(arg0, arg1);
		return 0;
	}
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CalCornersByCamera(nint L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		var arg0 = LuaScriptMgr.GetUnityObject<UnityEngine.Camera>(L, 1);
		var arg1 = (float)(LuaScriptMgr.GetNumber(L, 2));
		// The returned array is converted into one Lua value by PushArray.
		var obj = CameraUtil.CalCornersByCamera(arg0, arg1);
		LuaScriptMgr.PushArray(L, obj);
		return 1;
	}
}
