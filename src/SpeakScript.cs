using UnityEngine;

/// <summary>
/// Marks the voice button; Lua keeps the touch that holds it in touchIndex.
/// </summary>
public class SpeakScript : MonoBehaviour
{
	public int touchIndex;
}
