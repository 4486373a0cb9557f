using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Proxy of one Toggle of a group: its "OnValueChanged" event carries the index Lua gave it and
/// the new isOn.
/// </summary>
[RequireComponent(typeof(Toggle))]
public class UIToggleGroupEventProxy : UIEventProxyBase
{
	private int m_Index;

	private Toggle Toggle { get { return GetComponent<Toggle>(); } }

	private void Awake()
	{
		Toggle.onValueChanged.AddListener(on => Send("OnValueChanged", m_Index, on));
	}

	public void SetIndex(int index)
	{
		m_Index = index;
	}

	public void Select(bool isOn)
	{
		Toggle.isOn = isOn;
	}
}
