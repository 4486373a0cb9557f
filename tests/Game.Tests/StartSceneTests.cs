using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;
using static TestData;

/// <summary>
/// A job on the objects of the start scene that the host loads before GameMain, run from Lua on
/// prefab data that gives the tags and field values of a level.
/// </summary>
[Collection("Engine")]
public class StartSceneTests : StartChain
{
    [Fact]
    public void LuaLightsALevelPrefabByItsTagAndFieldsThroughTheStartScenesMainCamera()
    {
        // A level in a bundle that the asset tables name: its root tagged for the light maps, one
        // part with its own offset switched off; the art config and the light map it names.
        string res = Path.Combine(Application.dataPath, "Resources");
        AssetTables("scene/level/dock", "scene/level/dock.ga", "dock");
        Bundle("scene/level/dock.ga", "dock.prefab",
            "dock #LightmapRootObj\n  rock: MeshRenderer\n  pier: MeshRenderer, SceneOffsetEnable(enabled=false)\n  bridge: MeshRenderer, SceneOffsetEnable\n");
        File.WriteAllBytes(MakeDir(Path.Combine(res, "scene", "lm", "dock_far.png")), new Texture2D(1, 1).EncodeToPNG());
        using (FileStream f = File.Create(MakeDir(Path.Combine(res, "Scene", "Output", "ArtCfg", "dock.txt"))))
            new BinaryFormatter().Serialize(f, new SceneData { light = new PrefabLightData
            {
                lightDatas = Enumerable.Range(1, 3).Select(i => new CellLightData { lightmapScaleOffset = new Vector4(i, i, 0, 0) }).ToArray(),
                fileNamePairs = new[] { new LightMapFilePair { farName = "Scene/LM/Dock_Far", nearName = "" } },
            } });

        Program.StartScene();
        Boot();
        Run(LuaScriptMgr.Instance, @"
            Dock = CheapUtil.Cheaper.CheaperPoolManager.Instance:SynGet('scene/level/dock', 0)
            ArtToolLogicApi.Load('dock')
            ArtToolLogicApi.ApplyLightMap()");

        Transform dock = GameObject.FindWithTag("LightmapRootObj").transform;
        Assert.Equal("dock_far", LightmapSettings.lightmaps[0].lightmapFar.name);
        Assert.Equal(new Vector4(3, 3, 0, 0), dock.Find("bridge").GetComponent<MeshRenderer>().lightmapScaleOffset);
        Assert.NotEqual(new Vector4(2, 2, 0, 0), dock.Find("pier").GetComponent<MeshRenderer>().lightmapScaleOffset);
        Assert.True(dock.gameObject.isStatic);
    }
}
