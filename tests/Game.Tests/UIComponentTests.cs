using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("Engine")]
public class UIComponentTests : IDisposable
{
	readonly LuaScriptMgr lua;

	public UIComponentTests()
	{
		lua = new LuaScriptMgr();
		lua.Start();
		object chunk = lua.CallLuaFunction("load", @"
			log = {}
			UIScratch = { OnMove = function() end, OnDrawEnd = function(done) log[#log + 1] = 'end ' .. tostring(done) end }
			FlyToBag = { ToActive = function(key) log[#log + 1] = 'fly ' .. key end }
			function Log() local s = table.concat(log, ';'); log = {}; return s end")[0];
		lua.CallLuaFunction("pcall", chunk);
	}

	public void Dispose()
	{
		Input.SetMouseButton(0, false);
		EngineLoop.Reset();
		lua.Destroy();
	}

	[Fact]
	public void ScratchedCardReportsItsEndOnce()
	{
		var gui = new GameObject("GUICamera").AddComponent<Camera>();
		var card = new GameObject("card", typeof(RectTransform)).AddComponent<UIScratch>();
		((RectTransform)card.transform).sizeDelta = new Vector2(64, 64);
		card.transform.position = new Vector3(0, 0, 10);
		card.m_sourceImage = new GameObject("source").AddComponent<Image>();
		card.m_targetImage = new GameObject("target").AddComponent<RawImage>();
		card.m_targetImage.texture = new Texture2D(64, 64);
		card.Reset();

		// One stroke at the centre of the card clears the four points it checks.
		Input.mousePosition = new Vector3(640, 360, 0);
		Input.SetMouseButton(0, true);
		EngineLoop.RunFrame();
		Input.mousePosition = new Vector3(650, 360, 0);
		for (int i = 0; i < 4; i++) EngineLoop.RunFrame();
		Input.SetMouseButton(0, false);
		for (int i = 0; i < 4; i++) EngineLoop.RunFrame();

		Assert.True(card.m_scratchEnd);
		Assert.Equal("end true", (string)lua.CallLuaFunction("Log")[0]);
	}

	[Fact]
	public void IconFliesAlongItsPathThenReportsItsKey()
	{
		var main = new GameObject("GameMain");
		main.SetActive(false);
		main.AddComponent<GameMain>().uluaMgr = lua;
		var fly = new GameObject("fly").AddComponent<UIFlyinto>();
		var icon = new GameObject("icon", typeof(RectTransform)).AddComponent<Image>();
		var goal = new GameObject("goal");
		fly.SetTime(0.1f, 0.2f);
		fly.SetFlyPath(new Vector3(0, 10, 0));
		fly.SetFlyPath(new Vector3(10, 10, 0));
		fly.FlyInToBag(icon.gameObject, goal, "item7");
		main.SetActive(true);

		for (int i = 0; i < 6; i++) EngineLoop.RunFrame(0.1f);

		Assert.Equal(new Vector3(0, 10, 0), goal.transform.position);
		Assert.Equal(new Vector3(10, 10, 0), icon.transform.position);
		Assert.Equal(0f, icon.color.a);
		Assert.Equal("fly item7", (string)lua.CallLuaFunction("Log")[0]);
	}
}
