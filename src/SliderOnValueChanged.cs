/*
 * Awake subscribes to the slider's onValueChanged, and each pointer handler sends its event name
 * through Call, which passes the data from SetCallBackData and the slider's current value.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Tells the Lua function named by SetCallbackName when its Slider changes or is dragged or
/// clicked: func(data, eventName, value).
/// </summary>
[RequireComponent(typeof(Slider))]
public class SliderOnValueChanged : MonoBehaviour, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
{
	private string m_CallbackName;

	private object m_CallBackData;

	/// <summary>
	/// Looked up on each access; RequireComponent keeps a Slider on the same object.
	/// </summary>
	private Slider Slider { get { return GetComponent<Slider>(); } }

	private void Awake()
	{
		Slider.onValueChanged.AddListener(value => Call("OnValueChanged"));
	}

	public void SetCallbackName(string name)
	{
		m_CallbackName = name;
	}

	public void SetCallBackData(object data)
	{
		m_CallBackData = data;
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		Call("OnPointerClick");
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		Call("OnBeginDrag");
	}

	public void OnDrag(PointerEventData eventData)
	{
		Call("OnDrag");
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		Call("OnEndDrag");
	}

	private void Call(string eventName)
	{
		// Nothing is sent until SetCallbackName has been given a non-empty name, or while no
		// LuaScriptMgr instance exists.
		if (!string.IsNullOrEmpty(m_CallbackName) && LuaScriptMgr.Instance != null)
		{
			LuaScriptMgr.Instance.CallLuaFunction(m_CallbackName, m_CallBackData, eventName, Slider.value);
		}
	}
}
