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
    [Fact]
    public void LuaPlaysAPooledEffectThroughItsComponent()
    {
        AssetTables("effect/prefab/hit", "effect/hit.ga", "Hit");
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
