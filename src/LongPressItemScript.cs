using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Tells Lua when the item is pressed for a while: LongPressItemScript.OnLongPress(cKey) once the
/// press has lasted PressTime seconds, and LongPressItemScript.OnLongPressEnd(cKey) when that
/// press ends. A shorter press says nothing.
/// </summary>
public class LongPressItemScript : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
{
	private const float PressTime = 0.5f;

	public string cKey;

	private bool m_Pressing;

	private bool m_LongPressed;

	private float m_PressedTime;

	public void OnPointerDown(PointerEventData eventData)
	{
		m_Pressing = true;
		m_LongPressed = false;
		m_PressedTime = 0f;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		EndPress();
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		EndPress();
	}

	private void Update()
	{
		if (!m_Pressing || m_LongPressed)
		{
			return;
		}
		m_PressedTime += Time.deltaTime;
		if (m_PressedTime >= PressTime)
		{
			m_LongPressed = true;
			Call("LongPressItemScript.OnLongPress");
		}
	}

	private void EndPress()
	{
		if (m_Pressing && m_LongPressed)
		{
			Call("LongPressItemScript.OnLongPressEnd");
		}
		m_Pressing = false;
		m_LongPressed = false;
	}

	private void Call(string luaFunc)
	{
		if (LuaScriptMgr.Instance != null)
		{
			LuaScriptMgr.Instance.CallLuaFunction(luaFunc, cKey);
		}
	}
}
