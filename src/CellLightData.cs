/*
 * Serializable lightmap entry for one renderer: the lightmap index plus the scale-and-offset
 * vector, stored as four floats and exposed as a Vector4.
 */
using UnityEngine;
using System;

[Serializable]
public class CellLightData  
{
    public int lightmapIndex;

    public float x;
    public float y;
    public float z;
    public float w;

    public Vector4 lightmapScaleOffset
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
}
