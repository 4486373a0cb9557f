using UnityEngine;

public class MeshSortOrderChange : MonoBehaviour
{
	public int order = 0;

	// Use this for initialization
	void Start ()
	{
		_ChangeSortOrder();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	[ContextMenu("ChangeSortOrder")]
	public void ChangeSortOrder()
	{
		_ChangeSortOrder();
	}

	private void _ChangeSortOrder()
	{
		// Covers this object and its active children; inactive children keep their order until
		// ChangeSortOrder runs again.
		Renderer[] renders = GetComponentsInChildren<Renderer>();
        for(int i =0; i < renders.Length; i++)
		{
			renders [i].sortingOrder = order;
		}
	}
}
