/*
 * Serializable bloom parameters that BloomTool copies onto a camera's BloomOptimized effect.
 */
using UnityEngine;
using System.Runtime.Serialization.Formatters.Binary;
using System;


[Serializable]
public class BloomData
{
    public float threshold;
    public float intensity;
    public float blurSize;
    public int blurIterations;
}
