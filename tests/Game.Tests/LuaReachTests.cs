using UnityEngine;
using Xunit;
using static TestData;

/// <summary>
/// Lua, on the booted client, reaches the objects its jobs run on through the engine and ioo
/// wraps: a pooled prefab's component, GameMain's settings, and the object under a finger.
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

        Run(LuaScriptMgr.Instance, "ioo.gameMain:SetGameFrameRate(20) ShareSDKApi.InitShareSDK('wb-key', 'wb-secret', 'wx-id', 'wx-secret')");

        Assert.Equal(20, Application.targetFrameRate);
        Assert.Equal("wx-id", ((cn.sharesdk.unity3d.ShareSDK)Lua("ioo.gameMain:GetShareSDK()")).wechatAppId);
    }

    [Fact]
    public void AFingerOverABoxGivesItsObject()
    {
        Program.StartScene();
        Boot();
        var box = new GameObject("box");
        box.AddComponent<BoxCollider>().transform.position = new Vector3(0, 0, 10);
        Run(LuaScriptMgr.Instance, "CheapTouch = { OnFingerDown = function(f) f:GetHitInfo(100, nil) Hit = f.Cur3DGameObject end }");

        Input.mousePosition = new Vector3(640, 360, 0);
        Input.SetMouseButton(0, true);
        EngineLoop.RunFrame();
        Input.SetMouseButton(0, false);

        Assert.Same(box, Lua("Hit"));
    }
}
