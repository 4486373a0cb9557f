/*
 * Loads the lightmap textures listed in a PrefabLightData, applies per-renderer lightmap settings
 * to a prefab instance, and releases the textures again. Load builds a LightmapData array, one
 * entry per file pair, into a static field and records every texture it fetched. ApplyInfos then
 * installs that stored array globally, so Load must run before it. UnLoad clears the global
 * lightmaps before handing each recorded texture back to UnBundledLoadManager.
 */
using UnityEngine;
using System.Collections.Generic;
using TalnoRa.Cheaper;

/// <summary>
/// 光照贴图加载器
/// </summary>

public class LightMapLoader
{
	/// <summary>
	/// Holds the array built by the last Load that got data. A Load with null leaves it unchanged.
	/// </summary>
	private static LightmapData[] lightmaps;
	public static void Load(PrefabLightData prefabLightData, out string errorInfo)//传null不阻断逻辑
	{
		if (prefabLightData == null)
		{
			errorInfo = "LightmapData null";
			return;
		}
		lightmaps = LoadFiles(prefabLightData, out errorInfo);
	}
    /// <summary>
    /// Holds every texture LoadFile fetched since the last UnLoad, so that UnLoad can recycle them.
    /// </summary>
    static List<UnityEngine.Object> lightmapObjs = new List<UnityEngine.Object>(8);
	public static void UnLoad()
	{
        LightmapSettings.lightmaps = null;//切换状态后会反射报错，先置空
        for (int i = 0; i < lightmapObjs.Count; i++)
        {
            UnBundledLoadManager.Instance.Recycle(lightmapObjs[i]);
        }
        lightmapObjs.Clear();
        lightmaps = null;
	}

	#region ApplyInfos
    public static void ApplyInfos(PrefabLightData prefabLightData, GameObject gameObject, bool needSetOffset = false)
	{

		MeshRenderer[] meshRderers = gameObject.GetComponentsInChildren<MeshRenderer>();


		CellLightData[] lightDatas = prefabLightData.lightDatas;
		// Renderers and light data are paired by index in GetComponentsInChildren order. For
		// example, with 5 renderers and 3 entries, only the first 3 renderers are set.
		int minLen = Mathf.Min(meshRderers.Length, lightDatas.Length);

		for (int i = 0; i < minLen; i++)
		{
			MeshRenderer meshRderer = meshRderers[i];
			CellLightData lightData = lightDatas[i];
			meshRderer.lightmapIndex = lightData.lightmapIndex;
            // Without needSetOffset, the scale and offset are copied only to renderers carrying an
            // enabled SceneOffsetEnable. The other renderers keep their own values.
            if (needSetOffset)
            {
                meshRderer.lightmapScaleOffset = lightData.lightmapScaleOffset;
            }
            else if (meshRderer.gameObject.GetComponent<SceneOffsetEnable>() != null && meshRderer.gameObject.GetComponent<SceneOffsetEnable>().enabled)
            {
                meshRderer.lightmapScaleOffset = lightData.lightmapScaleOffset;
            }
			meshRderer.gameObject.isStatic = true;
		}
		LightmapSettings.lightmapsMode = prefabLightData.lightmapsMode;
		gameObject.isStatic = true;
		LightmapSettings.lightmaps = lightmaps;
	}
	#endregion

	#region LoadFiles
    private static LightmapData[] LoadFiles(PrefabLightData prefabLightData, out string errorInfo)
	{
		errorInfo = string.Empty;
		LightMapFilePair[] fileInfos = prefabLightData.fileNamePairs;
        List<LightmapData> list = new List<LightmapData>(fileInfos.Length);
		int len = fileInfos.Length;
		for (int i = 0; i < len; i++)
		{
			LightMapFilePair fileInfo = fileInfos[i];
			LightmapData lightmapData = new LightmapData()
			{
				lightmapFar = LoadFile(fileInfo.farName),
				lightmapNear = LoadFile(fileInfo.nearName)
			};
			list.Add(lightmapData);

		}
		return list.ToArray();
	}
	#endregion 

	#region LoadFile

    private static Texture2D LoadFile(string srcFileName)
	{
		// A null or empty name gives a null texture and is not recorded. Names are lower-cased
		// before the lookup.
		if (srcFileName == null || srcFileName.Equals(string.Empty))
		{
			return null;
		}
        Texture2D texture2D = UnBundledLoadManager.Instance.GetAsset<Texture2D>(srcFileName.ToLower());
        lightmapObjs.Add(texture2D);
        return texture2D;
	}
	#endregion
}
