using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Proxy of a Toggle: its "OnValueChanged" event carries the new isOn.
/// </summary>
[RequireComponent(typeof(Toggle))]
public class UIToggleEventProxy : UIEventProxyBase
{
	private Toggle Toggle { get { return GetComponent<Toggle>(); } }

	public bool isOn
	{
		get { return Toggle.isOn; }
		set { Toggle.isOn = value; }
	}

	private void Awake()
	{
		Toggle.onValueChanged.AddListener(on => Send("OnValueChanged", on));
	}

	public void EnableToggle(bool enable)
	{
		Toggle.interactable = enable;
	}
}
