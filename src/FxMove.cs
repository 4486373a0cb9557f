/*
 * Component whose Start and static StartMove are both empty, doing nothing.
 */
using UnityEngine;

public class FxMove : MonoBehaviour {

	void Start () {
	
	}

	public static void StartMove()
	{

	}
}
