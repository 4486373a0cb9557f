/*
 * Bridges a UI Toggle to Lua. Awake subscribes OnValueChanged, which passes the name given through
 * SetToggleName and the new state to Lua whenever a LuaScriptMgr instance exists.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tells Lua when its Toggle changes: ToggleOnValueChanged.OnValueChanged(name, isOn).
/// </summary>
[RequireComponent(typeof(Toggle))]
public class ToggleOnValueChanged : MonoBehaviour
{
	/// <summary>
	/// Stays null until SetToggleName runs.
	/// </summary>
	private string m_ToggleName;

	private Toggle Toggle { get { return GetComponent<Toggle>(); } }

	private void Awake()
	{
		Toggle.onValueChanged.AddListener(OnValueChanged);
	}

	private void OnValueChanged(bool isOn)
	{
		if (LuaScriptMgr.Instance != null)
		{
			LuaScriptMgr.Instance.CallLuaFunction("ToggleOnValueChanged.OnValueChanged", m_ToggleName, isOn);
		}
	}

	public void SetToggleName(string name)
	{
		m_ToggleName = name;
	}

	public void SetInteractable(bool interactable)
	{
		Toggle.interactable = interactable;
	}

	public void Select()
	{
		Toggle.isOn = true;
	}

	/// <summary>Turns the toggle off without telling Lua.</summary>
	public void ResetIson()
	{
		// Removing the listener first keeps this isOn change from reaching Lua. Adding it back
		// afterwards lets later changes be forwarded again.
		Toggle.onValueChanged.RemoveListener(OnValueChanged);
		Toggle.isOn = false;
		Toggle.onValueChanged.AddListener(OnValueChanged);
	}
}
