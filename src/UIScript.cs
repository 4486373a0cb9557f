/*
 * A serializable key/value pair, and a component holding a prefab, a script name and a list of
 * such pairs for other code to read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


    [Serializable]
    public class ElementItem
    {
        public string key;
        public string value;
    }
    public class UIScript : MonoBehaviour
    {
        public UnityEngine.GameObject Prefab;
        public string PrefabScriptName = string.Empty;

        public List<ElementItem> Element = new List<ElementItem>();
    }
