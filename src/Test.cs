using UnityEngine;

/// <summary>
/// Pressing A sets the sortingOrder of every active Renderer below this object; inactive ones are
/// skipped by GetComponentsInChildren.
/// </summary>
public class Test : MonoBehaviour
{
	public int Order = 0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (Input.GetKeyDown(KeyCode.A))
		{
			Renderer[] objs = GetComponentsInChildren<Renderer>();
			foreach (Renderer obj in objs)
			{
				Debug.Log(obj.name);
				obj.sortingOrder = Order;
			}
		}
	}
}
