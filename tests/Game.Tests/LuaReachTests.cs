using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using static TestData;

/// <summary>
/// Lua, on the booted client, reaches the objects its jobs run on through the engine and ioo
/// wraps: a pooled prefab's component, and GameMain's settings.
/// </summary>
[Collection("Engine")]
public class LuaReachTests : StartChain
{
    static KeyValuePair<string, Action<BinaryWriter>> Pair(string key, string value)
    {
        return new KeyValuePair<string, Action<BinaryWriter>>(key, w => Str(w, value));
    }

    [Fact]
    public void LuaPlaysAPooledEffectThroughItsComponent()
    {
        string tables = Path.Combine(Application.dataPath, "Resources", "Config", "Assets");
        File.WriteAllBytes(Path.Combine(tables, "AssetCfg_id_byte.bytes"), Table(w => Class(w, new[] { Pair("1", "effect/hit.ga"), Pair("2", "Hit") })));
        File.WriteAllBytes(Path.Combine(tables, "AssetCfg_map_byte.bytes"), Table(w => TestData.Array(w, new Action<BinaryWriter>[]
            { x => Class(x, new[] { Pair("n", "effect/prefab/hit"), Pair("a", "2"), Pair("p", "1"), Pair("s", "0") }) })));
        Bundle("effect/hit.ga", "Hit.prefab", "Hit: SpriteRoot, SpriteDestroyBase\n");
        Boot();

        Run(LuaScriptMgr.Instance, @"
            SpriteAgent = { SpriteDestroy = function(key) Ended = key end }
            function OnPooled(key, go)
                local at = { x = 0, y = 0, z = 0 }
                go:GetComponent('SpriteRoot'):InitForCommon(key, nil, at, nil, at, false)
            end
            CheapUtil.Cheaper.CheaperPoolManager.Instance:Get('effect/prefab/hit.ga', 'OnPooled', 7, 3)");

        RunUntil(() => Lua("Ended") is double key && key == 7);
    }

    [Fact]
    public void LuaSetsTheFrameRateOnGameMain()
    {
        Boot();

        Run(LuaScriptMgr.Instance, "ioo.gameMain:SetGameFrameRate(20)");

        Assert.Equal(20, Application.targetFrameRate);
    }
}
