/*
 * Holds two unrelated types. One is a component that keeps a step root object and a list of step
 * objects. The other is a set of serializable wind settings: distances, frequencies and shadow
 * strength, a wind Vector4 stored as four floats, and a translucency colour kept in a ColorData.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace TalnoRa
{
    public class StepsObj : MonoBehaviour
    {
        [SerializeField]
        public GameObject stepRoot;
        [SerializeField]
        public List<GameObject> steps;
    }
}

[Serializable]
public class WindDataSetData
{
    public float shadowStrength;
    public float windFrequency;
    public float grassWindFrequency;
    public float treeDistance;
    public float mediumDetailsDistance;

    public float x;
    public float y;
    public float z;
    public float w;

    public Vector4 wind
    {
        get
        {
            return new Vector4(x, y, z, w);
        }
        set
        {
            x = value.x;
            y = value.y;
            z = value.z;
            w = value.w;
        }
    }

    /// <summary>
    /// Initialized on construction, so a new instance starts with colour (0, 0, 0, 0) instead of
    /// null.
    /// </summary>
    public ColorData vetexLitTranslucency = new ColorData();
}
