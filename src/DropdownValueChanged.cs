/*
 * Lua drives a UI Dropdown through this component and hears back on each value change; until
 * SetKey runs, the key sent to Lua is null.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills a Dropdown from Lua and tells Lua when its value changes:
/// DropdownValueChanged.OnValueChanged(key, index).
/// </summary>
[RequireComponent(typeof(Dropdown))]
public class DropdownValueChanged : MonoBehaviour
{
	private string m_Key;

	/// <summary>
	/// Looked up with GetComponent on every access; RequireComponent keeps a Dropdown on the
	/// object.
	/// </summary>
	private Dropdown Dropdown { get { return GetComponent<Dropdown>(); } }

	private void Awake()
	{
		Dropdown.onValueChanged.AddListener(OnValueChanged);
	}

	private void OnValueChanged(int index)
	{
		if (LuaScriptMgr.Instance != null)
		{
			// Skipped when no LuaScriptMgr instance exists, so changes then go unreported.
			LuaScriptMgr.Instance.CallLuaFunction("DropdownValueChanged.OnValueChanged", m_Key, index);
		}
	}

	public void SetKey(string key)
	{
		m_Key = key;
	}

	public void SetIndex(int index)
	{
		// Setting value to a different index fires onValueChanged, so this also reaches Lua.
		Dropdown.value = index;
	}

	public void RefreshShownValue()
	{
		Dropdown.RefreshShownValue();
	}

	public void OpenItems()
	{
		Dropdown.Show();
	}

	public void SetCaptionText(string text)
	{
		if (Dropdown.captionText != null)
		{
			Dropdown.captionText.text = text;
		}
	}

	public void InitDropDownItem(string text)
	{
		// Adding to options does not update the caption; RefreshShownValue does.
		Dropdown.options.Add(new Dropdown.OptionData(text));
	}

	public void InitDropDownItem_Name_Image(string text, Sprite image)
	{
		Dropdown.options.Add(new Dropdown.OptionData(text, image));
	}

	public void InitDropDownItemImage(int index, Sprite image)
	{
		if (index >= 0 && index < Dropdown.options.Count)
		{
			Dropdown.options[index].image = image;
		}
	}

	public void ClearDropDownItem()
	{
		Dropdown.ClearOptions();
	}
}
