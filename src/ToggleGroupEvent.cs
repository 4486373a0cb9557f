using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A toggle of a tab group: when it turns on it tells Lua
/// ToggleGroupEvent.OnSelect(key, index, type); its label shows the "on" colour while on and the
/// "off" colour while off (colours as HTML strings, "#RRGGBB" or "#RRGGBBAA").
/// </summary>
[RequireComponent(typeof(Toggle))]
public class ToggleGroupEvent : MonoBehaviour
{
	private string m_Key;

	private int m_Index;

	private int m_Type;

	private Color? m_OnColor;

	private Color? m_OffColor;

	private Toggle Toggle { get { return GetComponent<Toggle>(); } }

	private void Awake()
	{
		Toggle.onValueChanged.AddListener(OnValueChanged);
	}

	private void OnValueChanged(bool isOn)
	{
		ShowColor();
		if (isOn && LuaScriptMgr.Instance != null)
		{
			LuaScriptMgr.Instance.CallLuaFunction("ToggleGroupEvent.OnSelect", m_Key, m_Index, m_Type);
		}
	}

	public void SetKey(string key)
	{
		m_Key = key;
	}

	public void SetIndex(int index)
	{
		m_Index = index;
	}

	public void SetType(int type)
	{
		m_Type = type;
	}

	public void SetColor(string onColor, string offColor)
	{
		Color color;
		m_OnColor = ColorUtility.TryParseHtmlString(onColor, out color) ? color : (Color?)null;
		m_OffColor = ColorUtility.TryParseHtmlString(offColor, out color) ? color : (Color?)null;
		ShowColor();
	}

	public void Select()
	{
		Toggle.isOn = true;
	}

	private void ShowColor()
	{
		Text label = GetComponentInChildren<Text>();
		Color? color = Toggle.isOn ? m_OnColor : m_OffColor;
		if (label != null && color.HasValue)
		{
			label.color = color.Value;
		}
	}
}
