/*
 * Plays real-time cutscenes from Lua against data that the class writes once into a temporary
 * asset root: binary asset config tables, pool config, a player prefab and asset bundles whose
 * prefabs are given as indented text. The constructor points the Application paths at that root,
 * replaces the pool manager, starts Lua with a stub RTALuaAssist table that records every call as
 * a string, and creates the main camera and the player; Dispose restores the paths, pool statics
 * and time scale. Tests step frames the way GameMain does, wait for recorded calls, and check the
 * stage, cameras, time scale, teardown and that no exception was logged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using RealTimeAnim;
using TalnoRa;
using TalnoRa.Cheaper;
using UnityEngine;
using Xunit;
using static TestData;

/// <summary>
/// Real-time cutscenes and the skill close-up camera, from Lua, on a cutscene prefab and a model
/// loaded from asset bundles through the pools.
/// </summary>
[Collection("Engine")]
public class CutsceneTests : IDisposable
{
	const string Intro = "Actor/Prefab/Cutscene/intro";
	/// <summary>
	/// A new GUID per run keeps the files of separate runs apart; being static, the root is shared
	/// by every test in the class.
	/// </summary>
	static readonly string Root = Path.Combine(Path.GetTempPath(), "i8-cutscene-" + Guid.NewGuid().ToString("N"));
	/// <summary>
	/// The data files and ResCfgTools.Init are done once, by the first test to construct the class;
	/// later tests reuse them.
	/// </summary>
	static bool written;

	// The cutscene prefab with the field values the editor saves; RESOURCES stands for its models.
	const string CutscenePrefab = @"
CUTSCENE: RealTimeAnim.RT_AnimController(m_USSeq=Sequence; m_NeedPlayerRole=true; m_PlayerAnimPath=[])
  Res: RealTimeAnim.RT_ResManager(m_GOResSettings=[RESOURCES])
  Stage: RealTimeAnim.RT_StageManager, RealTimeAnim.RT_StageConfig(m_InitGOs=[(m_ID=guard; m_InitPos=2, 0, 4); (m_ID=Player; m_InitPos=0, 0, 3)])
  Cameras: RealTimeAnim.RT_CamerasController(m_Cameras=[])
    CamA: Camera
    CamB: Camera
  Sequence: WellFired.USSequencer(duration=2)
    Track: WellFired.USTimelineContainer(affectedObject=Cameras)
      Timeline: WellFired.USTimelineEvent
        Sound: RT_SoundPlayer(firingTime=0.1; m_ID=7)
        Bubble: RT_BubbleEvent(firingTime=0.2; duration=0.3; m_CharID=guard; m_DialogID=11; m_Offset=0, 2, 0)
        Curtain: RT_CurtainEvent(firingTime=0.3; duration=0.1)
        Dialog: RT_DialogEvent(firingTime=0.6; m_DialogID=21; m_IsClickNext=true)
        Cut: RT_CameraCut(firingTime=0.7; m_CameraIndex=1)
        Shake: RT_CameraShakeEvent(firingTime=0.75)
        QTE: RT_QTEEvent(firingTime=0.8; duration=3; m_ID=3; m_TimeScale=0.25)
        Shadow: RT_ShadowEvent(firingTime=1; m_CharID=Player)
        Shadow1: RT_ShadowEvent(firingTime=1; m_CharID=Player1)
        Prefab: RT_ShowUIPrefab(firingTime=1.2; duration=0.2; m_PrefabID=5)
";
	/// <summary>
	/// The guard's resource entry without its closing bracket, so a bundle can close it at once or
	/// add fields first, as the broken bundle adds an add-on.
	/// </summary>
	const string Guard = "(m_ID=guard; m_ResPath=Actor/Prefab/Npc/guard";

	readonly string dataPath = Application.dataPath, streamingPath = Application.streamingAssetsPath;
	/// <summary>
	/// Field initializers run before the constructor body, so the pool manager and strategy are
	/// saved here before the constructor clears the instance.
	/// </summary>
	readonly object poolManager = PoolStatic("instance").GetValue(null), poolStrategy = PoolStatic("poolStrategy").GetValue(null);
	/// <summary>
	/// Messages of exceptions Unity logged during the test; tests assert it stays empty.
	/// </summary>
	readonly List<string> logged = new List<string>();
	readonly LuaScriptMgr mgr;
	readonly Camera mainCam;
	/// <summary>
	/// The real player's shadow, checked to show the stage copy's shadow event leaves it alone.
	/// </summary>
	readonly GameObject player, playerShadow;

	public CutsceneTests()
	{
		EngineLoop.Reset();
		Time.timeScale = 1;
		Application.dataPath = Path.Combine(Root, "Assets");
		Application.streamingAssetsPath = Path.Combine(Root, "Assets", "StreamingAssets");
		if (!written)
		{
			written = true;
			WriteData();
			ResCfgTools.Init();
		}
		// The reset above destroyed the pools' copies, which live through scene loads in the game;
		// each test starts with a new pool manager.
		PoolStatic("instance").SetValue(null, null);
		GameMain gameMain = new GameObject("GameMain").AddComponent<GameMain>();
		// Disabled so its own updates do not run alongside Frames, which does the same ticks
		// itself; the object still hands out the Lua manager.
		gameMain.enabled = false;
		// Taken off in Dispose, or this instance would keep collecting exceptions from later
		// tests.
		Application.logMessageReceived += OnLog;
		new GameObject("CheaperRoot");
		mgr = new LuaScriptMgr();
		mgr.Start();
		gameMain.uluaMgr = mgr;
		// log(name) builds a recorder: numbers go through %g, booleans and strings as text,
		// anything else by its type name, so a call reads like ShowDiaBox(21,1,1,false,true) or
		// ShowQTE(3,table). SetSceneLoaderCtrlCGCamera is then replaced to keep the camera objects
		// in Cameras instead of a string.
		Run(@"
			Calls = {}
			local function log(name)
				return function(...)
					local args = {}
					for i, v in ipairs({...}) do
						args[i] = type(v) == 'number' and string.format('%g', v) or type(v) == 'boolean' and tostring(v) or type(v) == 'string' and v or type(v)
					end
					Calls[#Calls + 1] = name .. '(' .. table.concat(args, ',') .. ')'
				end
			end
			RTALuaAssist = {}
			for _, n in ipairs({'PlaySound', 'HideUI', 'ShowUI', 'ShowDiaBox', 'ShowCurtain', 'ShowBubble', 'HideBubble',
				'SetCurtainState', 'SetWhitescreenState', 'ShowUIPrefab', 'ShowUITexture', 'ShowCVEffect', 'SetSceneLoaderCtrlCGCamera',
				'ShowCGDanmus', 'ShowQTE', 'HideQTE', 'ShowPlotSection', 'HidePlotSection'}) do
				RTALuaAssist[n] = log(n)
			end
			Cameras = {}
			function RTALuaAssist.SetSceneLoaderCtrlCGCamera(cam) Cameras[#Cameras + 1] = cam end
			function Preloaded(data) Calls[#Calls + 1] = 'Preloaded(' .. data .. ')' end");

		mainCam = new GameObject("Main Camera").AddComponent<Camera>();
		mainCam.tag = "MainCamera";
		mainCam.gameObject.AddComponent<AudioListener>();
		// The player prefab written by WriteData, with a Body/shadow child.
		player = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Actor/Prefab/Player/1_player"));
		playerShadow = player.transform.Find("Body/shadow").gameObject;
	}

	public void Dispose()
	{
		// Unsubscribes first so nothing logged during teardown lands in this test's list.
		Application.logMessageReceived -= OnLog;
		RT_ResManager.ClearAnimResource();
		mgr.Destroy();
		EngineLoop.Reset();
		Time.timeScale = 1;
		// The pool manager reads its pool config once; the next class goes on with its own.
		PoolStatic("instance").SetValue(null, poolManager);
		PoolStatic("poolStrategy").SetValue(null, poolStrategy);
		Application.dataPath = dataPath;
		Application.streamingAssetsPath = streamingPath;
	}

	/// <summary>
	/// Reads private static fields of the pool manager by reflection, used to save, clear and
	/// restore instance and poolStrategy.
	/// </summary>
	static FieldInfo PoolStatic(string name)
	{
		return typeof(CheaperPoolManager).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
	}

	void OnLog(string condition, string stackTrace, LogType type)
	{
		// Only exceptions count; errors and warnings are not collected.
		if (type == LogType.Exception) logged.Add(condition);
	}

	object[] Run(string code, params object[] args)
	{
		return TestData.Run(mgr, code, args);
	}

	string[] Calls()
	{
		// RemoveEmptyEntries turns an empty Calls table into an empty array rather than one empty
		// string.
		return Run("return table.concat(Calls, ';')")[0].ToString().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
	}

	// One frame as GameMain runs it: the loader and coroutine ticks, the engine's frame, the pool tick.
	static void Frames(int n = 1)
	{
		for (int i = 0; i < n; i++)
		{
			StreamingAssetLoader.Instance.Tick(Time.deltaTime);
			CoroutineManager.Instance.Tick(Time.deltaTime);
			EngineLoop.RunFrame();
			CheaperPoolManager.Instance.Tick(Time.deltaTime);
		}
	}

	void FramesUntil(Func<bool> done, int limit = 200)
	{
		// done is checked before each frame, so no frame runs when the condition already holds;
		// the message lists what Lua was told so far.
		for (int i = 0; i < limit && !done(); i++) Frames();
		Assert.True(done(), "timed out; Lua was told: " + string.Join(" ", Calls()));
	}

	/// <summary>
	/// Matches a whole recorded call, arguments included.
	/// </summary>
	bool Told(string call) { return Calls().Contains(call); }

	static void WriteData()
	{
		string config = Path.Combine(Application.dataPath, "Resources", "Config", "Assets");
		// String ids for the bundle files and asset names; each map row refers to a name id and a
		// bundle id from here.
		var strings = new Dictionary<int, string>
		{
			{ 101, "actor/cutscene/intro.ga" }, { 102, "intro" }, { 103, "actor/npc/guard.ga" }, { 104, "guard" },
			{ 105, "actor/cutscene/broken.ga" }, { 106, "broken" }, { 107, "actor/cutscene/nores.ga" }, { 108, "nores" },
			{ 109, "actor/cutscene/nostage.ga" }, { 110, "nostage" },
		};
		File.WriteAllBytes(MakeDir(Path.Combine(config, "AssetCfg_id_byte.bytes")),
			Table(w => Class(w, strings.Select(kv => new KeyValuePair<string, Action<BinaryWriter>>(kv.Key.ToString(), x => Str(x, kv.Value))))));
		File.WriteAllBytes(Path.Combine(config, "Assetbundle_loadcfg_byte.bytes"), Table(w => Array(w, new Action<BinaryWriter>[0])));
		File.WriteAllBytes(Path.Combine(config, "AssetCfg_map_byte.bytes"), Table(w => Array(w, new[]
		{
			Row("actor/prefab/cutscene/intro", 102, 101), Row("actor/prefab/npc/guard", 104, 103), Row("actor/prefab/cutscene/broken", 106, 105),
			Row("actor/prefab/cutscene/nores", 108, 107), Row("actor/prefab/cutscene/nostage", 110, 109),
		})));
		File.WriteAllText(Path.Combine(config, "AssetPreLoadCfg.json"), "[]");
		File.WriteAllText(Path.Combine(config, "AssetPool_mark.json"), "{}");
		// Four identical pool task entries, keyed "0" to "3".
		File.WriteAllText(Path.Combine(config, "PoolTaskConfig.txt"), "{" + string.Join(",", Enumerable.Range(0, 4).Select(i =>
			"\"" + i + "\":{\"InitMaxTimePerFrame\":0.02,\"FinalMaxTimePerFrame\":0.03,\"IncreaseTimePerFrame\":0.001,\"CheckStopCount\":4}")) + "}");
		// The intro cutscene loads the guard model; the broken one first lists a model with no
		// asset and gives the guard an add-on with none either.
		Bundle("actor/cutscene/intro.ga", "intro.prefab", CutscenePrefab.Replace("CUTSCENE", "intro").Replace("RESOURCES", Guard + ")"));
		Bundle("actor/cutscene/broken.ga", "broken.prefab", CutscenePrefab.Replace("CUTSCENE", "broken").Replace("RESOURCES",
			"(m_ID=nobody; m_ResPath=Actor/Prefab/Npc/nobody); " + Guard + "; m_AddOnes=[(m_ResPath=Effect/Prefab/none)])"));
		// No resource manager, and a camera controller whose text names no cameras.
		Bundle("actor/cutscene/nores.ga", "nores.prefab", "nores: RealTimeAnim.RT_AnimController(m_USSeq=Sequence)\n  Stage: RealTimeAnim.RT_StageManager, " +
			"RealTimeAnim.RT_StageConfig\n  Cameras: RealTimeAnim.RT_CamerasController\n  Sequence: WellFired.USSequencer(duration=0.5)\n    Track: WellFired.USTimelineContainer(affectedObject=Stage)\n" +
			"      Timeline: WellFired.USTimelineEvent\n        Sound: RT_SoundPlayer(firingTime=0.1; m_ID=7)\n");
		// Has a stage config and a sequencer but no stage manager, camera controller or timeline.
		Bundle("actor/cutscene/nostage.ga", "nostage.prefab", "nostage: RealTimeAnim.RT_AnimController(m_USSeq=Sequence)\n  Config: RealTimeAnim.RT_StageConfig\n" +
			"  Sequence: WellFired.USSequencer(duration=0.5)\n");
		Bundle("actor/npc/guard.ga", "guard.prefab", "guard: Animator\n  mesh: MeshRenderer\n  hand\n");
		// The player's Animator holds its controller asset, by its Resources path.
		string actor = Path.Combine(Application.dataPath, "Resources", "Actor");
		// An empty controller file at the Resources path the player prefab's Animator names.
		File.WriteAllText(MakeDir(Path.Combine(actor, "Anim", "1_player_normal.controller")), "");
		File.WriteAllText(MakeDir(Path.Combine(actor, "Prefab", "Player", "1_player.prefab")),
			"1_player: NavMeshAgent, Animator(runtimeAnimatorController=Actor/Anim/1_player_normal)\n  Body: Body(BlackShadow=Body/shadow)\n    shadow: MeshRenderer\n");
	}

	/// <summary>
	/// One map row: the prefab key under n, the asset name id under a, the bundle id under p and
	/// "0" under s.
	/// </summary>
	static Action<BinaryWriter> Row(string key, int asset, int bundle)
	{
		string[] names = { "n", "a", "p", "s" }, values = { key, asset.ToString(), bundle.ToString(), "0" };
		return w => Class(w, names.Select((n, i) => new KeyValuePair<string, Action<BinaryWriter>>(n, x => Str(x, values[i]))));
	}

	[Fact]
	public void CutscenePlaysItsTimelineOnTheStageAndTellsLua()
	{
		// A second camera, so the shake check can show it lands on the cutscene's camera and not
		// this one.
		Camera uiCam = new GameObject("GUICamera").AddComponent<Camera>();
		Run("RealTimeAnim.RT_Assist.PlayAnim(...)", Intro, player);
		FramesUntil(() => Told("ShowBubble(0,11)"));
		GameObject guard = GameObject.Find("guard");
		Camera camA = GameObject.Find("CamA").GetComponent<Camera>(), camB = camA.transform.parent.Find("CamB").GetComponent<Camera>();
		Assert.False(mainCam.enabled || mainCam.GetComponent<AudioListener>().enabled);
		// The guard and the stage's copy of the player stand at their configured m_InitPos values.
		Assert.Equal(new Vector3(2, 0, 4), guard.transform.position);
		Assert.Equal(LayerMask.NameToLayer("StoryCharacter"), guard.transform.Find("mesh").gameObject.layer);
		Assert.Equal(new Vector3(0, 0, 3), GameObject.Find("Player").transform.position);

		// Lua answers the bubble with its transform; the stage keeps it over the guard's head.
		Transform bubble = new GameObject("bubble").transform;
		Run("RealTimeAnim.RT_Assist.OnBubbleCreated(0, ...)", bubble);
		Frames();
		// The bubble follows the guard's head, the guard at (2,0,4) plus the offset (0,2,0),
		// through CamA's viewport centred on 0.5 and scaled to 960 by 640; a head at the view's
		// centre would give x and y of 0.
		Vector3 expected = camA.WorldToViewportPoint(new Vector3(2, 2, 4)) - Vector3.one * 0.5f;
		Assert.Equal(new Vector3(expected.x * 960, expected.y * 640, expected.z), bubble.localPosition);

		// The dialog holds the timeline until Lua closes it.
		FramesUntil(() => Told("ShowDiaBox(21,1,1,false,true)"));
		Frames(10);
		// Ten frames with the dialog open leave the cut at 0.7 s unreached: only one camera has
		// been handed to Lua.
		Assert.Equal(1.0, Run("return #Cameras")[0]);
		Assert.Equal(true, Run("return RealTimeAnim.RT_Assist.OnDialogBoxClose()")[0]);

		// The shake after the cut shakes the cutscene's camera; the QTE slows time until Lua reports the tap.
		FramesUntil(() => Told("ShowQTE(3,table)"));
		Assert.True(camB.GetComponent<CameraShake>() != null && uiCam.GetComponent<CameraShake>() == null);
		Frames(2);
		// While the QTE runs, time goes at its m_TimeScale of 0.25 until Lua reports the tap.
		Assert.Equal(0.25f, Time.timeScale);
		Run("RealTimeAnim.RT_Assist.QTEEnd_UI()");
		FramesUntil(() => Told("HideQTE()"));
		Assert.Equal(1f, Time.timeScale);

		FramesUntil(() => Told("ShowUI()"));
		Frames(2);
		// The curtain from 0.3 s ends at 0.4 s, before the bubble from 0.2 s ends at 0.5 s, so the
		// curtain's closing call comes before HideBubble(0).
		Assert.Equal(new[]
		{
			"HideUI()", "PlaySound(7)", "ShowBubble(0,11)", "SetCurtainState(true,0.1,1)",
			"SetCurtainState(false,0.1,0)", "HideBubble(0)", "ShowDiaBox(21,1,1,false,true)", "ShowQTE(3,table)", "HideQTE()",
		}, Calls().Take(9).ToArray());
		// Only the prefab id is checked; the rest of the call's arguments are not.
		Assert.StartsWith("ShowUIPrefab(5,", Calls()[9]);
		// CamA first, then CamB from the cut, in the order Lua received them.
		Assert.Equal(new object[] { camA, camB }, Run("return Cameras[1], Cameras[2]"));
		Assert.Equal("ShowUI()", Calls().Last());

		// Torn down: the camera is back, the real player stands where its copy ended, the copy is
		// gone, and the resources went back to the pools.
		Assert.True(mainCam.enabled && mainCam.GetComponent<AudioListener>().enabled, "camera back");
		// The stage copy of the player stood at (0,0,3), and the real player is moved there.
		Assert.Equal(new Vector3(0, 0, 3), player.transform.position);
		Assert.Null(GameObject.Find("Player"));
		Assert.Null(RT_ResManager.GetAnimResource(Intro));
		Assert.False(guard.activeSelf);
		// The shadow event hid the shadow of the player on the stage, not the real player's.
		Assert.True(playerShadow.activeSelf, "real player shadow");
		Assert.Empty(logged);
	}

	[Fact]
	public void ShadowEventHidesTheOtherPlayersStageCopyNotTheRealOne()
	{
		// A second player whose stage copy becomes Player1, the character the second shadow event
		// names.
		GameObject other = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Actor/Prefab/Player/1_player"));
		Run("local other, path, role = ... RealTimeAnim.RT_Assist.AddOtherPlayer(other) RealTimeAnim.RT_Assist.PlayAnim(path, role)", other, Intro, player);
		FramesUntil(() => Told("ShowDiaBox(21,1,1,false,true)"));
		GameObject copyShadow = GameObject.Find("Player1").transform.GetChild(0).Find("Body/shadow").gameObject;
		Run("RealTimeAnim.RT_Assist.OnDialogBoxClose()");
		// Closing the dialog lets the timeline reach the shadow events at 1 s.
		FramesUntil(() => !copyShadow.activeSelf);
		Assert.True(other.transform.Find("Body/shadow").gameObject.activeSelf);
	}

	[Fact]
	public void PreloadCallsLuaBackAndSkipEndsTheCutscene()
	{
		// A cutscene whose prefab, resource manager, model or add-on is missing still reports its
		// load as done.
		Run(@"
			RealTimeAnim.RT_Assist.PreLoadAnimResource('Actor/Prefab/Cutscene/missing', 'Preloaded', 'missing')
			RealTimeAnim.RT_Assist.PreLoadAnimResource('Actor/Prefab/Cutscene/nores', 'Preloaded', 'nores')
			RealTimeAnim.RT_Assist.PreLoadAnimResource('Actor/Prefab/Cutscene/broken', 'Preloaded', 'broken')
			RealTimeAnim.RT_Assist.PreLoadAnimResource(..., 'Preloaded', 'intro')", Intro);
		FramesUntil(() => Calls().Length == 4, 40);
		Assert.Equal(new[] { "Preloaded(broken)", "Preloaded(intro)", "Preloaded(missing)", "Preloaded(nores)" }, Calls().OrderBy(c => c));
		Run("Calls = {}");
		Assert.NotNull(RT_ResManager.GetAnimResource(Intro));
		// Unloading one entry leaves the other cached cutscenes in place.
		Run("RealTimeAnim.RT_Assist.UnloadAnimResource('Actor/Prefab/Cutscene/broken')");
		Assert.Null(RT_ResManager.GetAnimResource("Actor/Prefab/Cutscene/broken"));

		// Played from the cache; a skip at the dialog passes on to the end, where the QTE still
		// running is taken down with the scene.
		Run("RealTimeAnim.RT_Assist.PlayAnim(...)", Intro, player);
		FramesUntil(() => Told("ShowDiaBox(21,1,1,false,true)"));
		// A skip while the dialog holds the timeline must reach the end within ten frames.
		Run("RealTimeAnim.RT_Assist.SkipAnim()");
		FramesUntil(() => Told("ShowUI()"), 10);
		// The QTE is shown once and hidden once, though its 3 s span had not run out.
		Assert.Equal(new[] { "ShowQTE(3,table)", "HideQTE()" }, Calls().Where(c => c.Contains("QTE")));
		// A tap that reaches the QTE UI after it was taken down is ignored.
		Run("RealTimeAnim.RT_Assist.QTEEnd_UI()");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(mainCam.enabled);
		Assert.Empty(logged);

		// Clearing empties the cache of loaded cutscenes.
		Run("RealTimeAnim.RT_Assist.ClearAnimResource()");
		Assert.Empty(RT_ResManager.loadAnimResouces);
	}

	[Fact]
	public void CutsceneWithoutResourceManagerPlaysThroughAndShowsTheUIAgain()
	{
		Run("RealTimeAnim.RT_Assist.PlayAnim('Actor/Prefab/Cutscene/nores', ...)", player);
		FramesUntil(() => Told("ShowUI()"));
		// Without a resource manager the only calls are hiding the UI, the sound at 0.1 s and
		// showing the UI again.
		Assert.Equal(new[] { "HideUI()", "PlaySound(7)", "ShowUI()" }, Calls());
		Assert.Empty(logged);
	}

	[Fact]
	public void CutsceneWithoutStageManagerTearsDownAndShowsTheUIAgain()
	{
		Run("RealTimeAnim.RT_Assist.PlayAnim('Actor/Prefab/Cutscene/nostage', ...)", player);
		FramesUntil(() => Told("ShowUI()"));
		Assert.Empty(logged);
	}

	[Fact]
	public void CloseUpShowOrbitsTheTargetThenRestoresTheCameraAndCallsLua()
	{
		// Defines the callback the close-up show calls when done, so it is recorded in Calls.
		Run("SkillCloseUpLib = { OverShowCall = function() Calls[#Calls + 1] = 'OverShowCall' end }");
		GameObject cam = new GameObject("closeup cam");
		cam.transform.position = new Vector3(0, 10, -10);
		cam.AddComponent<Camera>();
		var show = cam.AddComponent<CameraAnimation.CameraAnimManager>();
		Transform target = new GameObject("target").transform;
		target.position = new Vector3(5, 0, 5);

		Run("local show, target = ... show:SetCameraData(1, 0.5, 0.5, target, nil) show:Show()", show, target);
		Frames(5);
		// After five frames the camera stands 5 units from the target at (5,0,5), and Lua has not
		// been called yet.
		Assert.Equal(5f, (cam.transform.position - target.position).magnitude, 3);
		Assert.Empty(Calls());
		Frames(15);
		// Fifteen frames later the show has called Lua once and put the camera back at its
		// starting (0,10,-10).
		Assert.Equal(new[] { "OverShowCall" }, Calls());
		Assert.Equal(new Vector3(0, 10, -10), cam.transform.position);
	}
}
