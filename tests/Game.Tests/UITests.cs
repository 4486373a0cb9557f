/*
 * Tests touch handling (CheapTouch, CheapFinger, TouchScreen), style-driven components, and the
 * scripts that report UI events to Lua. The constructor builds a record helper that turns each
 * call into 'name arg arg', writing 'finger' for any userdata argument. It sets CheapTouch's Lua
 * callbacks to recorders, and tables such as ToggleOnValueChanged answer any method name with a
 * recorder through __index. Mouse sets the pointer and button 0 and runs one frame, so each call
 * is one frame of input. Dispose puts back dpi, the input state, CheapTouch's static finger lists
 * and OnFingerDown, since these outlive a test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalnoRa;
using UIAssistant;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

[Collection("Engine")]
public class UITests : IDisposable
{
	/// <summary>
	/// Saved at construction because tests set dpi to 200 and Dispose restores it.
	/// </summary>
	readonly float dpi = Screen.dpi;
	readonly LuaScriptMgr lua;

	// Lua functions named by the scripts record their calls in the global log.
	public UITests()
	{
		EngineLoop.Reset();
		lua = new LuaScriptMgr();
		lua.Start();
		// Log drains the table, so each assertion sees only the calls made since the previous Log.
		Lua(@"
			log = {}
			local function record(name)
				return function(...)
					local parts = { name }
					for i = 1, select('#', ...) do
						local v = select(i, ...)
						parts[#parts + 1] = type(v) == 'userdata' and 'finger' or tostring(v)
					end
					log[#log + 1] = table.concat(parts, ' ')
				end
			end
			function Log() local s = table.concat(log, ';'); log = {}; return s end
			CheapTouch = {}
			for _, n in ipairs({ 'OnFingerTap', 'OnMultiTap', 'OnDragStart', 'OnDragEnd', 'OnPinchStart', 'OnPinchEnd', 'OnFingerSwipe', 'OnFingerHeldDown' }) do
				CheapTouch[n] = record(n)
			end
			for _, t in ipairs({ 'ToggleOnValueChanged', 'ToggleGroupEvent', 'DropdownValueChanged', 'InputFieldEvent', 'GameComponentClick', 'LongPressItemScript' }) do
				_G[t] = setmetatable({}, { __index = function(tab, n) return record(t .. '.' .. n) end })
			end
			OnUI = record('OnUI')");
	}

	public void Dispose()
	{
		Input.SetMouseButton(0, false);
		Input.SetKey(KeyCode.LeftControl, false);
		Input.touches = new Touch[0];
		Screen.dpi = dpi;
		// Fingers and InactiveFingers are static lists; clearing them keeps one test's fingers out
		// of the next.
		CheapTouch.Fingers.Clear();
		CheapTouch.InactiveFingers.Clear();
		CheapTouch.OnFingerDown = null;
		EngineLoop.Reset();
		lua.Destroy();
	}

	void Lua(string code)
	{
		object chunk = lua.CallLuaFunction("load", code)[0];
		object[] r = lua.CallLuaFunction("pcall", chunk);
		// A failed pcall fails the test, with Lua's error message as the assertion text.
		Assert.True((bool)r[0], r.Length > 1 ? r[1] as string : null);
	}

	string Log()
	{
		return (string)lua.CallLuaFunction("Log")[0];
	}

	static void Mouse(float x, float y, bool down)
	{
		Input.mousePosition = new Vector3(x, y, 0f);
		Input.SetMouseButton(0, down);
		EngineLoop.RunFrame();
	}

	[Fact]
	public void TouchGesturesReachTheirEventsAndLua()
	{
		Screen.dpi = 200f;
		new GameObject("GameMain").AddComponent<CheapTouch>();
		var downs = new List<Vector2>();
		// The C# event collects each finger-down position, and the Lua function of the same name,
		// set below, stores what UI lies under the finger.
		CheapTouch.OnFingerDown = f => downs.Add(f.ScreenPosition);
		new GameObject("EventSystem").AddComponent<EventSystem>();
		var canvas = new GameObject("canvas").AddComponent<Canvas>();
		canvas.gameObject.AddComponent<GraphicRaycaster>();
		var button = Control<Image>("button");
		button.transform.SetParent(canvas.transform);
		button.rectTransform.sizeDelta = new Vector2(50, 50);
		button.rectTransform.position = new Vector3(100, 100, 0);
		Lua("function CheapTouch.OnFingerDown(f) Over = { f.IsOverUI, f.CurUIGameObject } end");

		// Two quick taps: a tap each, the second also a multi-tap. They land on the button, which
		// Lua reads from the finger.
		Mouse(100, 100, true);
		// The press at (100, 100) is inside the 50 by 50 button centred there, so the finger
		// reports being over UI and names the button.
		Assert.Equal(new object[] { true, button.gameObject }, TestData.Run(lua, "return Over[1], Over[2]"));
		Mouse(100, 100, false);
		Mouse(100, 100, true);
		Mouse(100, 100, false);
		Assert.Equal("OnFingerTap finger;OnFingerTap finger;OnMultiTap 2", Log());
		// The C# OnFingerDown fired once for each press, alongside the Lua handler.
		Assert.Equal(2, downs.Count);

		// A drag: the finger's movement is the frame's drag delta, solo with one finger; moved
		// that fast, it is also a swipe.
		Mouse(100, 100, true);
		Mouse(160, 100, true);
		// A move of 60 pixels in one frame gives a drag delta of (60, 0); with one finger all of
		// it is solo and the multi-finger delta stays zero.
		Assert.Equal(new Vector2(60, 0), CheapTouch.DragDelta);
		Assert.Equal(new Vector2(60, 0), CheapTouch.SoloDragDelta);
		Assert.Equal(Vector2.zero, CheapTouch.MultiDragDelta);
		Mouse(160, 100, false);
		EngineLoop.RunFrame();
		// After the release and one extra frame, no finger remains in Fingers.
		Assert.Empty(CheapTouch.Fingers);
		Assert.Equal("OnDragStart finger;OnFingerSwipe finger;OnDragEnd", Log());

		// A pinch: the key adds a finger mirrored about the screen's centre (640, 360).
		Input.SetKey(KeyCode.LeftControl, true);
		Mouse(540, 360, true);
		Assert.Equal(2, CheapTouch.Fingers.Count);
		// 540 mirrored about 640 is 740.
		Assert.Equal(new Vector2(740, 360), CheapTouch.Fingers[1].ScreenPosition);
		Mouse(440, 360, true);
		// The fingers start 200 apart (540 and 740); moving the first to 440 mirrors the second to
		// 840, 400 apart, so the scale is 400 / 200 = 2, and each finger is 200 from the centre at
		// 640.
		Assert.Equal(2f, CheapTouch.PinchScale, 3);
		Assert.Equal(200f, CheapTouch.GetAverageFingerDistance(CheapTouch.GetCenterOfFingers()), 3);
		// The centre of the two fingers does not move, and the drag delta stays zero.
		Assert.Equal(Vector2.zero, CheapTouch.DragDelta);
		Mouse(440, 360, false);
		// Both fingers moved, so two OnFingerSwipe entries sit between the pinch start and the
		// pinch end.
		Assert.Equal("OnDragStart finger;OnPinchStart;OnFingerSwipe finger;OnFingerSwipe finger;OnPinchEnd;OnDragEnd", Log());
	}

	[Fact]
	public void SlowPressIsHeldAndFastStrokeIsASwipe()
	{
		Screen.dpi = 200f;
		new GameObject("GameMain").AddComponent<CheapTouch>();

		Mouse(100, 100, true);
		// Held still at one point for 33 more frames, the press logs only OnFingerHeldDown, with
		// no tap.
		for (int i = 0; i < 32; i++) Mouse(100, 100, true);
		Mouse(100, 100, false);
		Assert.Equal("OnFingerHeldDown finger", Log());

		// Long enough not to be a tap; the last tap threshold's movement makes the swipe.
		for (int i = 0; i < 10; i++) Mouse(300, 100, true);
		// The last two frames move 40 and then 60 pixels.
		Mouse(340, 100, true);
		Mouse(400, 100, true);
		Mouse(400, 100, false);
		string log = Log();
		Assert.Contains("OnFingerSwipe finger", log);
		Assert.DoesNotContain("OnFingerTap", log);
	}

	[Fact]
	public void FingerWorldPositionsAndUIGoThroughTheCamera()
	{
		var camera = new GameObject("Main Camera").AddComponent<Camera>();
		camera.tag = "MainCamera";
		var cube = new GameObject("cube");
		cube.AddComponent<BoxCollider>();
		cube.transform.position = new Vector3(0, 0, 10);
		var finger = new CheapFinger { ScreenPosition = new Vector2(640, 360), LastScreenPosition = new Vector2(640, 360) };

		// With null passed, the centre pixel at depth 5 comes out at (0, 0, 5).
		Near(new Vector3(0, 0, 5), finger.GetWorldPosition(5, null));
		// With 100 the cube at z 10 is hit; with 5 and the camera it is not, and Cur3DGameObject
		// becomes null.
		finger.GetHitInfo(100, null);
		Assert.Same(cube, finger.Cur3DGameObject);
		Assert.False(finger.IsOverUI);
		finger.GetHitInfo(5, camera);
		Assert.Null(finger.Cur3DGameObject);

		// One tap on the screen through the ray camera hits the cube.
		var screen = new TouchScreen();
		screen.SetRayCamera(camera);
		Input.touches = new[] { new Touch { fingerId = 0, position = new Vector2(640, 360), phase = TouchPhase.Began } };
		screen.Tick(0f);
		// Only the tick with the Began touch gives a hit; the Stationary touch in the next tick
		// gives none.
		Assert.Equal(new[] { cube }, screen.GetRayCastHit().Select(h => h.collider.gameObject));
		Input.touches = new[] { new Touch { fingerId = 0, position = new Vector2(640, 360), phase = TouchPhase.Stationary } };
		screen.Tick(0f);
		Assert.Empty(screen.GetRayCastHit());
	}

	static UIA_StyleData Styles(string json)
	{
		IEnumerator<UIA_StyleData> e = UIA_StyleDataFactory.JsonToStyleData(json);
		// The style is read only after two MoveNext calls on the enumerator JsonToStyleData
		// returns.
		e.MoveNext();
		e.MoveNext();
		return e.Current;
	}

	[Fact]
	public void ComponentsApplyTheStyleTheirIdNames()
	{
		var manager = new GameObject("styles").AddComponent<UIA_StyleManager>();
		UIA_StyleData main = Styles(@"{""Name"": ""Main"",
			""UIA_ComplexButton@ok"": {""Size"": ""[120,40]"", ""BTN_Tran"": 2, ""Tran_PR"": {""Color"": ""[1,0,0,1]""},
				""TXS_Nor"": {""Size"": 20}, ""TXS_Pre"": {""Size"": 30, ""Text"": ""[0,0,1,1]""}},
			""UIA_NormalImage@bg"": {""Color"": ""[0,1,0,1]""}}");
		// The manager finds a style by m_Name, here Main, which components give as m_StyleName;
		// m_StyleID picks the entry after the '@' in a JSON key.
		manager.m_Sytles = new Dictionary<string, UIA_StyleData> { { main.m_Name, main } };

		var go = new GameObject("button", typeof(RectTransform));
		var label = new GameObject("label").AddComponent<Text>();
		label.transform.SetParent(go.transform);
		var style = go.AddComponent<UIA_ComplexButton>();
		style.m_StyleName = "Main";
		style.m_StyleID = "ok";
		var image = new GameObject("bg").AddComponent<Image>();
		var imageStyle = image.gameObject.AddComponent<UIA_NormalImage>();
		imageStyle.m_StyleName = "Main";
		imageStyle.m_StyleID = "bg";
		// One frame lets both components look up and apply their styles.
		EngineLoop.RunFrame();

		var button = go.GetComponent<UIButton_Complex>();
		// Size, BTN_Tran 2 as SpriteSwap, the Tran_PR colour as the pressed colour and TXS_Nor's
		// font size apply at once; TXS_Pre's size and text colour show only after the pointer goes
		// down and a frame runs.
		Assert.Equal(new Vector2(120, 40), ((RectTransform)go.transform).sizeDelta);
		Assert.Equal(Selectable.Transition.SpriteSwap, button.transition);
		Assert.Equal(Color.red, button.colors.pressedColor);
		Assert.Equal(20, label.fontSize);
		button.OnPointerDown(new PointerEventData(null));
		EngineLoop.RunFrame();
		Assert.Equal(30, label.fontSize);
		Assert.Equal(Color.blue, label.color);
		Assert.Equal(Color.green, image.color);
	}

	static T Control<T>(string name) where T : Component
	{
		// Made with a RectTransform so that UI components needing one can be added.
		return new GameObject(name, typeof(RectTransform)).AddComponent<T>();
	}

	[Fact]
	public void ToggleScriptsTellLuaOfTheirChanges()
	{
		var a = Control<Toggle>("a");
		var script = a.gameObject.AddComponent<ToggleOnValueChanged>();
		script.SetToggleName("music");
		// Select reports the value to Lua as true; ResetIson then leaves the toggle off without a
		// second report.
		script.Select();
		script.ResetIson();
		Assert.False(a.isOn);

		var b = Control<Toggle>("b");
		var label = new GameObject("label").AddComponent<Text>();
		label.transform.SetParent(b.transform);
		var tab = b.gameObject.AddComponent<ToggleGroupEvent>();
		tab.SetKey("bag");
		tab.SetIndex(2);
		tab.SetType(1);
		tab.SetColor("#FF0000", "#00FF00FF");
		// The second colour of SetColor shows while unselected and the first after Select; Select
		// also logs key, index and type as 'bag 2 1'.
		Assert.Equal(Color.green, label.color);
		tab.Select();
		Assert.Equal(Color.red, label.color);

		var c = Control<Toggle>("c");
		var proxy = c.gameObject.AddComponent<UIToggleGroupEventProxy>();
		proxy.Bind("shop", "OnUI");
		proxy.SetIndex(3);
		// Only Select(false), made after AddEvent and before Unbind, reaches Lua; the selects
		// before AddEvent and after Unbind log nothing.
		proxy.Select(true);
		proxy.AddEvent("OnValueChanged");
		proxy.Select(false);
		proxy.Unbind();
		proxy.Select(true);

		var d = Control<Toggle>("d").gameObject.AddComponent<UIToggleEventProxy>();
		d.Bind("mail", "OnUI");
		d.AddEvent("OnValueChanged");
		d.isOn = true;
		d.ClearEvent();
		// After ClearEvent, changing isOn logs nothing; only the first change is reported.
		d.isOn = false;

		Assert.Equal("ToggleOnValueChanged.OnValueChanged music true;ToggleGroupEvent.OnSelect bag 2 1;" +
			"OnUI shop OnValueChanged 3 false;OnUI mail OnValueChanged true", Log());
	}

	[Fact]
	public void FieldScriptsTellLuaOfTheirValues()
	{
		var dropdown = Control<Dropdown>("dropdown");
		var items = dropdown.gameObject.AddComponent<DropdownValueChanged>();
		items.SetKey("server");
		items.InitDropDownItem("one");
		items.InitDropDownItem_Name_Image("two", null);
		// Only SetIndex reports to Lua, giving 'server 1'; adding and clearing items logs nothing.
		items.SetIndex(1);
		items.ClearDropDownItem();

		var field = Control<InputField>("field");
		field.gameObject.AddComponent<InputFieldNoSpace>();
		field.gameObject.AddComponent<InputFieldEvent>().SetKey("name");
		field.ActivateInputField();
		field.text = "a b";
		field.DeactivateInputField();
		// Spaces are removed once editing ends: the log shows 'a b' and then 'ab' as value
		// changes, while OnEndEdit still carries 'a b'.
		Assert.Equal("ab", field.text);

		var slider = Control<Slider>("slider");
		var drag = slider.gameObject.AddComponent<SliderOnValueChanged>();
		drag.SetCallbackName("OnUI");
		drag.SetCallBackData("volume");
		slider.value = 0.5f;
		// The value change was reported already; OnEndDrag reports the same value again under its
		// own event name.
		drag.OnEndDrag(null);

		Assert.Equal("DropdownValueChanged.OnValueChanged server 1;" +
			"InputFieldEvent.OnValueChanged name a b;InputFieldEvent.OnValueChanged name ab;InputFieldEvent.OnEndEdit name a b;" +
			"OnUI volume OnValueChanged 0.5;OnUI volume OnEndDrag 0.5", Log());
	}

	[Fact]
	public void ClickScriptsTellLuaWhatWasPressed()
	{
		var panel = new GameObject("panel").AddComponent<GameComponentClick>();
		panel.cKey = "login";
		var ok = Control<Button>("ok");
		var cancel = Control<Button>("cancel");
		ok.transform.SetParent(panel.transform);
		cancel.transform.SetParent(panel.transform);
		panel.MapUIChildren();
		panel.AddClick();
		// AddClick is called twice, yet one click on ok is logged only once.
		panel.AddClick();
		ok.onClick.Invoke();
		panel.RemoveClick("ok");
		ok.onClick.Invoke();
		cancel.onClick.Invoke();
		panel.ClearClick();
		// After RemoveClick('ok') ok's clicks log nothing, and after ClearClick neither do
		// cancel's.
		cancel.onClick.Invoke();

		var item = new GameObject("item").AddComponent<LongPressItemScript>();
		item.cKey = "sword";
		item.OnPointerDown(null);
		EngineLoop.RunFrame(0.3f);
		// A 0.3 s press that is released logs nothing; the next press, held for 0.9 s, logs
		// OnLongPress, and leaving the item logs OnLongPressEnd.
		item.OnPointerUp(null);
		item.OnPointerDown(null);
		EngineLoop.RunFrame(0.3f);
		EngineLoop.RunFrame(0.3f);
		EngineLoop.RunFrame(0.3f);
		item.OnPointerExit(null);

		var anim = new GameObject("anim").AddComponent<UIAnimationEventProxy>();
		anim.SetCallBackData("shown");
		// Calls the named Lua function with the stored data as its argument.
		anim.AnimCallBack("OnUI");

		Assert.Equal("GameComponentClick.OnClick login ok;GameComponentClick.OnClick login cancel;" +
			"LongPressItemScript.OnLongPress sword;LongPressItemScript.OnLongPressEnd sword;OnUI shown", Log());
	}

	[Fact]
	public void PressSqueezesTheButtonAndReleaseRestoresIt()
	{
		var button = new GameObject("button").AddComponent<ButtonAnimation>();
		button.pointerDownScaleX = 0.5f;
		button.pointerDownScaleY = 0.8f;
		button.pointerDownCurve = DG.Tweening.Ease.Linear;
		button.OnPointerDown(null);
		EngineLoop.RunFrame(0.05f);
		// With the linear ease the press takes 0.1 s; halfway, at 0.05 s, x is 1 - 0.5 × 0.5 =
		// 0.75 and y is 1 - 0.2 × 0.5 = 0.9.
		Near(new Vector3(0.75f, 0.9f, 1f), button.transform.localScale);
		EngineLoop.RunFrame(0.05f);
		Near(new Vector3(0.5f, 0.8f, 1f), button.transform.localScale);

		// Half the release time along the (symmetric) release curve is half the way back.
		button.OnPointerUp(null);
		EngineLoop.RunFrame(0.1f);
		Near(new Vector3(0.75f, 0.9f, 1f), button.transform.localScale);
		button.ResetTween();
		EngineLoop.RunFrame(0.1f);
		// After ResetTween and one more 0.1 s frame, the scale is back to one.
		Near(Vector3.one, button.transform.localScale);
	}

	static void Near(Vector3 expected, Vector3 actual)
	{
		// Tweened values are compared within a distance of 0.001.
		Assert.True(Vector3.Distance(expected, actual) < 1e-3f, expected + " != " + actual);
	}

	[Fact]
	public void GradientColoursBottomToTop()
	{
		var text = Control<Text>("text");
		var gradient = text.gameObject.AddComponent<SimpleGradient>();
		gradient.TopColor = Color.red;
		gradient.BottomColor = Color.blue;
		gradient.ColorMode = SimpleGradient.ColorBlendMode.Multiply;
		var vh = new VertexHelper();
		// The vertices lie at heights 0, 10 and 5, so the third one is halfway between bottom and
		// top.
		foreach (float y in new[] { 0f, 10f, 5f })
			vh.AddVert(new UIVertex { position = new Vector3(0, y, 0), color = new Color32(255, 255, 255, 128) });

		gradient.ModifyMesh(vh);

		var colors = new List<Color32>();
		var v = new UIVertex();
		for (int i = 0; i < 3; i++) { vh.PopulateUIVertex(ref v, i); colors.Add(v.color); }
		// Multiplying white by the blend gives pure blue at y 0 and pure red at y 10; at y 5, red
		// and blue each come out near half (127 or 128 after rounding), and the half alpha is kept
		// on every vertex.
		Assert.Equal(new[] { 0, 0, 255 }, new[] { (int)colors[0].r, colors[0].g, colors[0].b });
		Assert.Equal(new[] { 255, 0, 0 }, new[] { (int)colors[1].r, colors[1].g, colors[1].b });
		Assert.InRange(colors[2].r, 127, 128);
		Assert.InRange(colors[2].b, 127, 128);
		Assert.All(colors, c => Assert.InRange(c.a, 127, 128));
	}
}
