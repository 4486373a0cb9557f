using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Forwards the events of a UI control to Lua: Bind names the Lua function and the key it is
/// called with, AddEvent chooses which events go. Each event calls func(key, eventName, ...).
/// </summary>
public class UIEventProxyBase : MonoBehaviour
{
	private string m_Key;

	private string m_LuaFunc;

	private readonly List<string> m_Events = new List<string>();

	public void Bind(string key, string luaFunc)
	{
		m_Key = key;
		m_LuaFunc = luaFunc;
	}

	public void Unbind()
	{
		m_Key = null;
		m_LuaFunc = null;
	}

	public void AddEvent(string eventName)
	{
		if (!m_Events.Contains(eventName))
		{
			m_Events.Add(eventName);
		}
	}

	public void RemoveEvent(string eventName)
	{
		m_Events.Remove(eventName);
	}

	public void ClearEvent()
	{
		m_Events.Clear();
	}

	protected void Send(string eventName, params object[] args)
	{
		if (string.IsNullOrEmpty(m_LuaFunc) || !m_Events.Contains(eventName) || LuaScriptMgr.Instance == null)
		{
			return;
		}
		object[] all = new object[args.Length + 2];
		all[0] = m_Key;
		all[1] = eventName;
		args.CopyTo(all, 2);
		LuaScriptMgr.Instance.CallLuaFunction(m_LuaFunc, all);
	}
}
