using System;
using System.Collections.Generic;
using UnityEngine;
using TalnoRa.Cheaper;

/// <summary>
/// Lightmap slots of a streamed scene (SceneLoader): each NodeLightmap fills the slot of its index
/// with its far and near textures, loaded unbundled by lower-cased name as LightMapLoader does, and
/// frees it again when no loaded node uses it.
/// </summary>
public class NewLightMapLoader
{
    static LightmapData[] slots = new LightmapData[0];
    static Dictionary<int, Texture2D[]> loaded = new Dictionary<int, Texture2D[]>();

    public static void InitLightmaps(int count)
    {
        UnLoad();
        slots = new LightmapData[count];
        for (int i = 0; i < count; i++)
        {
            slots[i] = new LightmapData();
        }
        LightmapSettings.lightmaps = slots;
    }

    /// <summary>
    /// Loads what is not loaded yet, then calls done; the loads are synchronous, so done runs
    /// before Load returns.
    /// </summary>
    public void Load(List<NodeLightmap> lightmaps, Action done)
    {
        for (int i = 0; i < lightmaps.Count; i++)
        {
            NodeLightmap lightmap = lightmaps[i];
            if (lightmap == null || loaded.ContainsKey(lightmap.index) || lightmap.index < 0 || lightmap.index >= slots.Length)
            {
                continue;
            }
            Texture2D far = LoadFile(lightmap.farName);
            Texture2D near = LoadFile(lightmap.nearName);
            loaded[lightmap.index] = new Texture2D[] { far, near };
            slots[lightmap.index].lightmapFar = far;
            slots[lightmap.index].lightmapNear = near;
        }
        LightmapSettings.lightmaps = slots;
        if (done != null)
        {
            done();
        }
    }

    public static void ApplyInfos(Vector4 scaleOffset, GameObject gameObject, int lightmapIndex, bool setOffset)
    {
        MeshRenderer renderer = gameObject.GetComponent<MeshRenderer>();
        if (renderer == null)
        {
            return;
        }
        renderer.lightmapIndex = lightmapIndex;
        if (setOffset)
        {
            renderer.lightmapScaleOffset = scaleOffset;
        }
        gameObject.isStatic = true;
    }

    public static void UnLoadLightmaps(List<NodeLightmap> lightmaps)
    {
        for (int i = 0; i < lightmaps.Count; i++)
        {
            if (lightmaps[i] == null || !loaded.ContainsKey(lightmaps[i].index))
            {
                continue;
            }
            Recycle(loaded[lightmaps[i].index]);
            loaded.Remove(lightmaps[i].index);
            slots[lightmaps[i].index] = new LightmapData();
        }
        LightmapSettings.lightmaps = slots;
    }

    public static void UnLoad()
    {
        foreach (Texture2D[] textures in loaded.Values)
        {
            Recycle(textures);
        }
        loaded.Clear();
        slots = new LightmapData[0];
        LightmapSettings.lightmaps = null;
    }

    static Texture2D LoadFile(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        return UnBundledLoadManager.Instance.GetAsset<Texture2D>(name.ToLower());
    }

    static void Recycle(Texture2D[] textures)
    {
        for (int i = 0; i < textures.Length; i++)
        {
            if (textures[i] != null)
            {
                UnBundledLoadManager.Instance.Recycle(textures[i]);
            }
        }
    }
}
