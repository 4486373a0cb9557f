/*
 * MonoBehaviour whose Start and Update are both empty, so it does nothing.
 */
using UnityEngine;

public class Launch : MonoBehaviour {
	void Start () {

	}

	void Update () {

	}
}
