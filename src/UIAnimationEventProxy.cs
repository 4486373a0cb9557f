using UnityEngine;

/// <summary>
/// An animation event names a Lua function; it is called with the data Lua set.
/// </summary>
public class UIAnimationEventProxy : MonoBehaviour
{
	private object m_CallBackData;

	public void SetCallBackData(object data)
	{
		m_CallBackData = data;
	}

	public void AnimCallBack(string luaFunc)
	{
		if (LuaScriptMgr.Instance != null)
		{
			LuaScriptMgr.Instance.CallLuaFunction(luaFunc, m_CallBackData);
		}
	}
}
