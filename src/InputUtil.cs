/*
 * Reports whether the user is typing: true only when the current EventSystem's selected object has
 * a focused UI InputField, and false when there is no EventSystem or no selection.
 */
using UnityEngine;

public class InputUtil : MonoBehaviour
{  
	public static bool isInputting
	{
		get
		{
			if (!UnityEngine.EventSystems.EventSystem.current)
                return false;  
			
			if (!UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject)
				return false;
			
			UnityEngine.UI.InputField  inputField = UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.GetComponent<UnityEngine.UI.InputField>();
			
			if (inputField == null || !inputField.isFocused)
				return false;
		
			return true;
		}
	}
}
