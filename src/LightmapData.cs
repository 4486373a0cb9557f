/*
 * Serializable lightmap description: per-renderer CellLightData entries, pairs of far and near
 * lightmap file names, and the lightmaps mode. SceneData.light holds one of these.
 */
using UnityEngine;
using System;

[Serializable]
public class PrefabLightData
{
    public CellLightData[] lightDatas;

    public LightMapFilePair[] fileNamePairs;

    public LightmapsMode lightmapsMode;
}

[Serializable]
public class LightMapFilePair
{
    public string farName;
    public string nearName;
}
