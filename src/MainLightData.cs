/*
 * Serializable main-light direction stored as three floats and exposed as a Vector3 through
 * lighDirection.
 */
using UnityEngine;
using System;

[Serializable]
public class MainLightData 
{
    public float x;
    public float y;
    public float z;

    public Vector3 lighDirection
    {
        get
        {
            return new Vector3(x, y, z);
        }
        set
        {
            x = value.x;
            y = value.y;
            z = value.z;
        }
    }
}
