/*
 * Boots the client through StartChain, runs Lua against it and checks the result on C# objects.
 * The cases are a pooled effect's destroy callback, a click on a button in a pooled panel,
 * GameMain's frame-rate setter and a touch ray hitting a collider. Tests register the assets they
 * need with AssetTables and Bundle before Boot. They wait on asynchronous pool results with
 * RunUntil.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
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

        // Get loads asynchronously and calls the global OnPooled with key 7; when the effect is
        // destroyed it reports that key through the SpriteAgent stub.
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
    public void ClickOnAPooledButtonShakesThePanelItsPrefabNames()
    {
        AssetTables("ui/prefab/panel", "ui/panel.ga", "Panel");
        // The root carries the shake script aimed at itself (m_ShakePfb=.), and the child button's
        // click calls its PfbShake.
        Bundle("ui/panel.ga", "Panel.prefab", "Panel: RectTransform, UIShakeScript(m_ShakePfb=.; m_Number=3)\n" +
            "  ok: RectTransform, Image, Button(onClick=[.>UIShakeScript.PfbShake])\n");
        Boot();

        Run(LuaScriptMgr.Instance, @"
            function OnPooled(key, go) Ok = go.transform:Find('ok'):GetComponent('Button') end
            CheapUtil.Cheaper.CheaperPoolManager.Instance:Get('ui/prefab/panel.ga', 'OnPooled', 1, 3)");
        RunUntil(() => Lua("Ok") is Button);

        var ok = (Button)Lua("Ok");
        ok.OnPointerClick(new PointerEventData(null));
        // Right after the click the panel is displaced, and it is expected back at zero within the
        // wait that follows.
        Assert.NotEqual(Vector2.zero, ((RectTransform)ok.transform.parent).anchoredPosition);
        RunUntil(() => ((RectTransform)ok.transform.parent).anchoredPosition == Vector2.zero, 3);
    }

    [Fact]
    public void LuaSetsTheFrameRateOnGameMain()
    {
        Boot();

        // GameMain is reached from Lua as ioo.gameMain; the ShareSDK call stores the WeChat id
        // checked below.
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

        // A press at screen point (640, 360) is expected to cast a ray that hits the box 10 units
        // along z.
        Input.mousePosition = new Vector3(640, 360, 0);
        Input.SetMouseButton(0, true);
        EngineLoop.RunFrame();
        Input.SetMouseButton(0, false);

        Assert.Same(box, Lua("Hit"));
    }
}
