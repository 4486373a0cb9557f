/*
 * Sets the layer on a root object and on its active descendants, since GetComponentsInChildren
 * includes the root itself.
 */
using UnityEngine;

public class GameObjectUtil : object
{

    public static void SetLayer(GameObject root,int layer)
    {
        Transform[] trans = root.GetComponentsInChildren<Transform>();
        for(int i = 0; i < trans.Length; i++)
        {
            trans[i].gameObject.layer = layer;
        }
    }
}
