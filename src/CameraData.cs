/*
 * Serializable camera settings; the background colour is kept in a ColorData and exposed as a
 * Color through the property.
 */
using UnityEngine;
using System;
using System.Runtime.Serialization.Formatters.Binary;

[Serializable]
public class CameraData
{
    ColorData color = new ColorData();

    public Color backgroundColor
    {
        get
        {
            return color.color;
        }
        set
        {
            color.color = value;
        }
    }
}
