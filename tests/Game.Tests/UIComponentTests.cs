/*
 * Checks single UI and platform scripts against a Lua state whose global tables (UIScratch,
 * FlyToBag, PlayerLocation, UIManager, CGLuaAgent) only record each call into the global log. The
 * constructor resets the engine loop, starts a LuaScriptMgr and gives it to a real GameMain before
 * defining those tables. Dispose releases the mouse button, resets the loop and destroys the Lua
 * state. Tests run frames with EngineLoop.RunFrame and read the log through Log, which also
 * empties it. WaitForLog keeps running frames until something is logged, which the location
 * lookups need because their replies arrive over HTTP.
 */
using System;
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

[Collection("Engine")]
public class UIComponentTests : IDisposable
{
	/// <summary>
	/// One Lua state per test, created in the constructor and destroyed in Dispose.
	/// </summary>
	readonly LuaScriptMgr lua;

	// The real GameMain (its start chain stops at the no-network window) hands the scripts its
	// Lua manager; the Lua functions they call record into the global log.
	public UIComponentTests()
	{
		EngineLoop.Reset();
		lua = new LuaScriptMgr();
		lua.Start();
		new GameObject("GameMain").AddComponent<GameMain>().uluaMgr = lua;
		// Each recorder appends one string to log; Log joins the entries with ';' and resets the
		// table, so every read sees only the calls made since the previous read.
		Lua(@"
			log = {}
			UIScratch = { OnMove = function() end, OnDrawEnd = function(done) log[#log + 1] = 'end ' .. tostring(done) end }
			FlyToBag = { ToActive = function(key) log[#log + 1] = 'fly ' .. key end }
			PlayerLocation = {
				GetLocationSuccess = function(region) log[#log + 1] = region end,
				GetLocationFaild = function() log[#log + 1] = 'failed' end }
			UIManager = { OnDestroyImageTransform = function(key) log[#log + 1] = 'gone ' .. key end }
			CGLuaAgent = { PlayIOSCG = function() log[#log + 1] = 'cg' end }
			function Log() local s = table.concat(log, ';'); log = {}; return s end");
	}

	public void Dispose()
	{
		// Input is static, so a button left down here would still be down in the next test.
		Input.SetMouseButton(0, false);
		EngineLoop.Reset();
		lua.Destroy();
	}

	object Lua(string code)
	{
		object[] r = TestData.Run(lua, code);
		// A chunk that returns nothing gives null.
		return r.Length > 0 ? r[0] : null;
	}

	string Log() { return (string)lua.CallLuaFunction("Log")[0]; }

	// Frames run (GameMain's Update ticks the coroutine manager) until Lua logs a call.
	string WaitForLog()
	{
		var clock = Stopwatch.StartNew();
		string s = "";
		// Stops at the first non-empty log or after ten seconds; on a timeout it returns the empty
		// string, which the caller's assertion then rejects.
		while (s == "" && clock.ElapsedMilliseconds < 10000)
		{
			EngineLoop.RunFrame();
			s = Log();
		}
		return s;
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
		// Reset is called only after both images and the target texture are set on the 64 by 64
		// card at depth 10.
		card.Reset();

		// One stroke at the centre of the card clears the four points it checks.
		Input.mousePosition = new Vector3(640, 360, 0);
		// The mouse goes down at the screen centre (640, 360) for one frame and moves 10 pixels
		// right for four frames; after release, four more frames let the end be reported.
		Input.SetMouseButton(0, true);
		EngineLoop.RunFrame();
		Input.mousePosition = new Vector3(650, 360, 0);
		for (int i = 0; i < 4; i++) EngineLoop.RunFrame();
		Input.SetMouseButton(0, false);
		for (int i = 0; i < 4; i++) EngineLoop.RunFrame();

		// Exactly one 'end true' entry: a second report of the end would have logged 'end true;end
		// true'.
		Assert.True(card.m_scratchEnd);
		Assert.Equal("end true", Log());
	}

	[Fact]
	public void IconFliesAlongItsPathThenReportsItsKey()
	{
		var fly = new GameObject("fly").AddComponent<UIFlyinto>();
		var icon = new GameObject("icon", typeof(RectTransform)).AddComponent<Image>();
		var goal = new GameObject("goal");
		fly.SetTime(0.1f, 0.2f);
		fly.SetFlyPath(new Vector3(0, 10, 0));
		fly.SetFlyPath(new Vector3(10, 10, 0));
		fly.FlyInToBag(icon.gameObject, goal, "item7");

		// Six frames of 0.1 s each, 0.6 s in all, are run so that a flight with the times set
		// above can end within them.
		for (int i = 0; i < 6; i++) EngineLoop.RunFrame(0.1f);

		// goal ends at the first SetFlyPath point, and the icon ends at the last point, faded to
		// alpha 0.
		Assert.Equal(new Vector3(0, 10, 0), goal.transform.position);
		Assert.Equal(new Vector3(10, 10, 0), icon.transform.position);
		Assert.Equal(0f, icon.color.a);
		Assert.Equal("fly item7", Log());
	}

	[Fact]
	public void KeyedImageTellsLuaWhenDestroyed()
	{
		var image = new GameObject("icon").AddComponent<Image>();
		image.sprite = Sprite.Create(new Texture2D(4, 4), new Rect(0, 0, 4, 4), Vector2.zero);
		var plain = new GameObject("plain").AddComponent<Image>().gameObject.AddComponent<UISetImageScript>();
		object chunk = lua.CallLuaFunction("load", "local script = ...; script:SetKey('bag3')")[0];
		// SetKey is called through Lua, and pcall must return true; the plain script never gets a
		// key.
		Assert.Equal(true, lua.CallLuaFunction("pcall", chunk, image.gameObject.AddComponent<UISetImageScript>())[0]);

		UnityEngine.Object.Destroy(plain.gameObject);
		UnityEngine.Object.Destroy(image.gameObject);
		// Destroy is carried out at the end of the frame, so the log is read only after RunFrame.
		EngineLoop.RunFrame();

		Assert.Null(image.sprite);
		// Only the keyed script tells Lua, once; destroying plain adds nothing to the log.
		Assert.Equal("gone bag3", Log());
	}

	[Fact]
	public void RegionComesFromEachLookupService()
	{
		using (var server = new LoopbackHttp())
		{
			server.Put("ip138", "{\"ret\":\"ok\",\"data\":[\"中国\",\"浙江\",\"杭州\",\"\"]}");
			server.Put("sina", "{\"ret\":1,\"country\":\"\",\"province\":\"\"}");
			server.Put("taobao", "{\"code\":0,\"data\":{\"country\":\"日本\",\"region\":\"\"}}");
			Lua(@"Region = LocationControl.Instance
				Region:Set138Url('" + server.Root + @"ip138')
				Region:SetSinaUrl('" + server.Root + @"sina?format=json')
				Region:SetTaoBaoUrl('" + server.Root + @"taobao?ip=')
				Region:SetHaiWaiStr('abroad')
				Region:UnknowStr('unknown')");

			// '0' is answered from the ip138 reply's data array; '1' gets sina's empty fields and
			// the unknown string; a dotted address goes to taobao, whose country gives the abroad
			// string.
			Lua("Region:GetLocationByIP('0')");
			Assert.Equal("浙江", WaitForLog());
			Lua("Region:GetLocationByIP('1')");
			Assert.Equal("unknown", WaitForLog());
			Lua("Region:GetLocationByIP('10.1.2.3')");
			Assert.Equal("abroad", WaitForLog());
			// taobao is asked exactly once, for the dotted address only.
			Assert.Equal(1, server.Count("GET", "taobao"));
		}
	}

	[Fact]
	public void UnusableLookupRepliesReportFailure()
	{
		using (var server = new LoopbackHttp())
		{
			// Here data is a string rather than an array, and taobao's country equals the LAN
			// string set below, so neither reply yields a region.
			server.Put("ip138", "{\"ret\":\"ok\",\"data\":\"none\"}");
			server.Put("taobao", "{\"code\":0,\"data\":{\"country\":\"LAN\",\"region\":\"\"}}");
			Lua(@"Region = LocationControl.Instance
				Region:Set138Url('" + server.Root + @"ip138')
				Region:SetTaoBaoUrl('" + server.Root + @"taobao?ip=')
				Region:NeiWangStr('LAN')");

			Lua("Region:GetLocationByIP('0')");
			Assert.Equal("failed", WaitForLog());
			Lua("Region:GetLocationByIP('192.168.0.2')");
			Assert.Equal("failed", WaitForLog());
			// The server holds no reply for this name, so the sina lookup cannot succeed.
			Lua("Region:SetSinaUrl('" + server.Root + "missing')");
			Lua("Region:GetLocationByIP('1')");
			Assert.Equal("failed", WaitForLog());
		}
	}

	[Fact]
	public void CGHandOffReachesLuaAtTheEndOfTheFrame()
	{
		Lua("CGProxy.TriggerPlayCG()");
		// TriggerPlayCG does not reach Lua at once: nothing is logged until a frame has run.
		Assert.Equal("", Log());
		EngineLoop.RunFrame();
		Assert.Equal("cg", Log());
	}

	[Fact]
	public void InputtingOnlyWhileAFieldHasFocus()
	{
		var events = new GameObject("EventSystem").AddComponent<EventSystem>();
		var field = new GameObject("field").AddComponent<InputField>();
		var button = new GameObject("button").AddComponent<Button>();
		// isInputting follows the EventSystem's selection and is true only while the selected
		// object is the InputField.
		Assert.Equal(false, Lua("return InputUtil.isInputting"));

		events.SetSelectedGameObject(field.gameObject);
		Assert.Equal(true, Lua("return InputUtil.isInputting"));

		events.SetSelectedGameObject(button.gameObject);
		Assert.Equal(false, Lua("return InputUtil.isInputting"));
	}

	[Fact]
	public void FpsLabelShowsFramesPerSecondFromTheScreenCorner()
	{
		new GameObject("fps").AddComponent<FPSCounter>();
		// Frames at least 40 ms apart: more than half a second of them gives at most 25 a second.
		for (int i = 0; i < 20; i++)
		{
			System.Threading.Thread.Sleep(40);
			EngineLoop.RunFrame();
		}

		// Exactly one label is drawn, 800 pixels from the right edge and 30 from the bottom.
		var label = GUI.labels.Single();
		Assert.Equal(new Vector2(Screen.width - 800, Screen.height - 30), label.Key.position);
		Assert.StartsWith("FPS: ", label.Value);
		// The invariant culture makes the decimal point parse the same under any machine locale.
		float fps = float.Parse(label.Value.Substring(5), System.Globalization.CultureInfo.InvariantCulture);
		// The lower bound of 1 shows that frames were counted; the upper bound of 25 follows from
		// the 40 ms sleeps.
		Assert.InRange(fps, 1f, 25f);
	}
}
