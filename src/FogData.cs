/*
 * Serializable fog settings: colour kept as four floats behind a Color property, plus fog mode,
 * density, an on/off flag, and start and end distances. ArtToolLogicApi sets RenderSettings.fog
 * from its own flag, not from useFog.
 */
using UnityEngine;
using System;

[Serializable]
public class FogData
{
    public float r;
    public float g;
    public float b;
    public float a;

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

    public FogMode mode;
    public float density;
    public bool useFog;

    public float startDistance;
    public float endDistance;
}
