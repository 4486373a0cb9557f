/*
 * Serializable colour stored as four float channels, with a Color property that converts in both
 * directions.
 */
using UnityEngine;
using System;

[Serializable]
public class ColorData
{
    public float a;
    public float b;
    public float g;
    public float r;

    public Color color
    {
        get
        {
            return new Color(r, g, b, a);
        }
        set
        {
            r = value.r;
            g = value.g;
            b = value.b;
            a = value.a;
        }
    }
}
