/*
 * Forwards the InputField's value changes and finished edits to two fixed Lua function names,
 * passing the key last given to SetKey along with the text.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tells Lua about its InputField: InputFieldEvent.OnValueChanged(key, text) and
/// InputFieldEvent.OnEndEdit(key, text).
/// </summary>
[RequireComponent(typeof(InputField))]
public class InputFieldEvent : MonoBehaviour
{
	private string m_Key;

	private void Awake()
	{
		InputField field = GetComponent<InputField>();
		// The lambdas read m_Key when an event fires, not when they are added, so SetKey may come
		// after Awake; before it, the key sent is null.
		field.onValueChanged.AddListener(text => Call("InputFieldEvent.OnValueChanged", text));
		field.onEndEdit.AddListener(text => Call("InputFieldEvent.OnEndEdit", text));
	}

	public void SetKey(string key)
	{
		m_Key = key;
	}

	private void Call(string luaFunc, string text)
	{
		// With no LuaScriptMgr instance the event is dropped without any error.
		if (LuaScriptMgr.Instance != null)
		{
			LuaScriptMgr.Instance.CallLuaFunction(luaFunc, m_Key, text);
		}
	}
}
