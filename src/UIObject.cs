/*
 * Holds an inspector-filled list of Unity object references for other code to read.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIObject:MonoBehaviour {
    public List<UnityEngine.Object> ObjList;
}
