/*
 * Click listeners are kept per button name so they can be removed again; MapUIChildren must run
 * before AddClick, which only listens to buttons already mapped.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Routes the clicks of the buttons under it to Lua: GameComponentClick.OnClick(cKey, buttonName).
/// MapUIChildren finds the buttons, AddClick listens to them, RemoveClick and ClearClick stop.
/// </summary>
public class GameComponentClick : MonoBehaviour
{
	public string cKey;

	private readonly Dictionary<string, Button> m_Buttons = new Dictionary<string, Button>();

	private readonly Dictionary<string, UnityAction> m_Clicks = new Dictionary<string, UnityAction>();

	public void MapUIChildren()
	{
		m_Buttons.Clear();
		foreach (Button button in GetComponentsInChildren<Button>(true))
		{
			// Inactive buttons are included, and buttons with the same name overwrite each other,
			// so only the last one found is kept.
			m_Buttons[button.name] = button;
		}
	}

	public void AddClick()
	{
		foreach (KeyValuePair<string, Button> pair in m_Buttons)
		{
			if (m_Clicks.ContainsKey(pair.Key))
			{
				continue;
			}
			string name = pair.Key;
			UnityAction click = () => OnClick(name);
			// The same delegate is stored because RemoveListener only removes the instance that
			// was added.
			m_Clicks[name] = click;
			pair.Value.onClick.AddListener(click);
		}
	}

	public void RemoveClick(string name)
	{
		UnityAction click;
		Button button;
		if (m_Clicks.TryGetValue(name, out click) && m_Buttons.TryGetValue(name, out button) && button != null)
		{
			button.onClick.RemoveListener(click);
		}
		m_Clicks.Remove(name);
	}

	public void ClearClick()
	{
		// Keys are copied first, since RemoveClick changes m_Clicks while the loop runs.
		foreach (string name in new List<string>(m_Clicks.Keys))
		{
			RemoveClick(name);
		}
	}

	private void OnClick(string name)
	{
		if (LuaScriptMgr.Instance != null)
		{
			LuaScriptMgr.Instance.CallLuaFunction("GameComponentClick.OnClick", cKey, name);
		}
	}
}
