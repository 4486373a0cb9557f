/*
 * Serializable root object that CfgTool deserializes; it carries the scene's lightmap data.
 */
using UnityEngine;
using System;

[Serializable]
public class SceneData 
{
    public PrefabLightData light;
}
