using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// An InputField that says when the keyboard is done with it (onKeyboardDone, when it loses the
/// selection) and can give back the text it had when selected (RevertKeyboard, if canRevert).
/// current is the field being edited.
/// </summary>
public class SubmitInputField : InputField
{
	public class KeyboardDoneEvent : UnityEvent
	{
	}

	public static SubmitInputField current;

	public bool canRevert = true;

	public KeyboardDoneEvent onKeyboardDone = new KeyboardDoneEvent();

	private string m_TextOnSelect = string.Empty;

	public override void OnSelect(BaseEventData eventData)
	{
		base.OnSelect(eventData);
		current = this;
		m_TextOnSelect = text;
	}

	public override void OnDeselect(BaseEventData eventData)
	{
		base.OnDeselect(eventData);
		if (current == this)
		{
			current = null;
		}
		onKeyboardDone.Invoke();
	}

	public void RevertKeyboard()
	{
		if (canRevert)
		{
			text = m_TextOnSelect;
		}
	}
}
