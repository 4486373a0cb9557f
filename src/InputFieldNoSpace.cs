using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Takes the spaces out of its InputField's text when an edit ends.
/// </summary>
[RequireComponent(typeof(InputField))]
public class InputFieldNoSpace : MonoBehaviour
{
	private void Awake()
	{
		GetComponent<InputField>().onEndEdit.AddListener(text => OnEndEdit());
	}

	public void OnEndEdit()
	{
		InputField field = GetComponent<InputField>();
		field.text = field.text.Replace(" ", string.Empty);
	}
}
