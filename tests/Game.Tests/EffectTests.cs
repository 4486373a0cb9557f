/*
 * Tests the game's effect, skill-step and sprite components by building small object trees in
 * code, driving them from Lua, and advancing the engine loop in fixed frames. EffectTests gives
 * each test a fresh LuaScriptMgr and resets the loop on both sides of the test, so no state
 * carries over. Tests that need step or sprite callbacks call StartGame first. StartGame adds a
 * GameMain and installs Lua stubs that append to a log, which Log reads back. PooledEffectTests
 * instead boots the whole client through StartChain and takes its effects from the asset pool.
 */
using System;
using System.IO;
using System.Linq;
using Assets.Src.Framework.CheapUtil.Pather;
using LuaInterface;
using UnityEngine;
using Xunit;
using static TestData;

/// <summary>
/// In the Engine collection, so these tests never overlap other tests that touch the engine's
/// static state.
/// </summary>
[Collection("Engine")]
public class EffectTests : IDisposable
{
	/// <summary>
	/// One Lua state per test, created in the constructor and destroyed in Dispose.
	/// </summary>
	readonly LuaScriptMgr mgr;

	public EffectTests()
	{
		EngineLoop.Reset();
		mgr = new LuaScriptMgr();
		mgr.Start();
	}

	public void Dispose()
	{
		// ClearAll returns any playing steps to their pool (see ClearAllReturnsEveryStepToThePool)
		// before the loop and the Lua state are torn down.
		ActionStepProxy.ClearAll();
		EngineLoop.Reset();
		mgr.Destroy();
	}

	// Runs a Lua chunk with arguments; answers its results, or throws with Lua's error.
	object[] Run(string code, params object[] args)
	{
		return TestData.Run(mgr, code, args);
	}

	/// <summary>
	/// Every frame passes 0.125 s to the loop, so 8 frames make one second of game time; the
	/// timings worked out in the tests below rest on this.
	/// </summary>
	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			EngineLoop.RunFrame(0.125f);
	}

	/// <summary>
	/// Makes a new child object under parent and adds T to it; Child&lt;Transform&gt; is used below
	/// just to get a positioned child.
	/// </summary>
	static T Child<T>(GameObject parent, string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform);
		return go.AddComponent<T>();
	}

	[Fact]
	public void ActionUnitDescribesItsStepsToLua()
	{
		GameObject root = new GameObject("Skill_1");
		ActionUnit unit = root.AddComponent<ActionUnit>();
		unit.actionUnitId = 7;
		unit.auCanMove = true;
		ActionStep first = Child<ActionStep>(root, "Attack");
		ActionStep second = Child<ActionStep>(root, "Hit");
		second.groupId = 2;
		StepEvent_Effect effect = Child<StepEvent_Effect>(second.gameObject, "Fx");
		effect.Id = 3;
		effect.path = "fx/hit";

		// Steps are expected to be numbered by their order under the unit (Attack 0, Hit 1), and
		// Hit's single event is its Fx child.
		object[] r = Run(@"
			local unit, first, second = ...
			local events = second:GetStepEvents()
			return unit:GetActionUnitId(), unit:GetCanMove(), unit:GetRecoverPos(), first:GetStepName(),
				first:GetActionStepIndex(), second:GetActionStepIndex(), second:GetActionGroupId(),
				events.Length, events[0]:GetId(), events[0].path", unit, first, second);

		// Lua numbers come back as doubles, hence 7.0 for the int id.
		Assert.Equal(new object[] { 7.0, true, true, "Attack", 0.0, 1.0, 2.0, 1.0, 3.0, "fx/hit" }, r);
		UnityEngine.Object.DestroyImmediate(root);
	}

	[Fact]
	public void EffectObjectHangsOnItsBodyAndReportsItsTrigger()
	{
		GameObject unit = new GameObject("unit");
		// The unit stays inactive while its Body is added and given a left hand, so the Body is
		// complete when the unit activates.
		unit.SetActive(false);
		Body body = Child<Body>(unit, "body");
		body.Lefthand = new GameObject("hand").transform;
		unit.SetActive(true);
		EffectObject effect = new GameObject("arrow").AddComponent<EffectObject>();
		// A trigger collider plus a Rigidbody lets the effect report overlaps; the target starts
		// 10 units away, so the first frame has none.
		effect.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		effect.gameObject.AddComponent<Rigidbody>();
		GameObject target = new GameObject("target");
		target.AddComponent<BoxCollider>();
		target.transform.position = new Vector3(10, 0, 0);

		// The stub SpriteManager stores the key set by SetEleKey in the global Hit, so Hit shows
		// whether the trigger fired.
		object[] r = Run(@"
			local e, body = ...
			SpriteManager = { GetTriggerByCollider = function(key) Hit = key end }
			e:SetBody(body)
			e:SetEleKey(9)
			e:SetTriggerCollider(true)
			return e:GetTransform()", effect, body);
		// With its body set, the effect's transform is expected to be the body's left hand.
		Assert.Same(body.Lefthand, r[0]);

		Frames(1);
		Assert.Null(Run("return Hit")[0]);
		// Moving the target onto the effect makes the colliders overlap, and the next frame
		// reports key 9.
		target.transform.position = Vector3.zero;
		Frames(1);
		Assert.Equal(9.0, Run("return Hit")[0]);
		foreach (GameObject go in new[] { unit, body.Lefthand.gameObject, effect.gameObject, target })
			UnityEngine.Object.DestroyImmediate(go);
	}

	[Fact]
	public void BlinkClosesThenOpensWithItsCallbacks()
	{
		BlinkEffect blink = new GameObject("camera").AddComponent<BlinkEffect>();
		string said = "";
		// Each callback records the frame it ran on, so it can be compared with start.
		Action closed = () => said += "closed@" + Time.frameCount + " ";
		Action opened = () => said += "opened@" + Time.frameCount;
		int start = Time.frameCount;

		Run(@"
			local b, closed, opened = ...
			b.time = 0.375
			b.fadeOutDelay = 0.25
			b:Blink(closed, opened)", blink, closed, opened);
		Frames(12);

		// The close callback comes 5 frames after start and the open callback 3 frames later,
		// which is the 0.375 s blink time at 0.125 s per frame.
		Assert.Equal("closed@" + (start + 5) + " opened@" + (start + 8), said);
		UnityEngine.Object.DestroyImmediate(blink.gameObject);
	}

	[Fact]
	public void MountPlaysItsTurnWhileTurning()
	{
		GameObject mount = new GameObject("mount");
		Animator animator = mount.AddComponent<Animator>();
		animator.runtimeAnimatorController = new RuntimeAnimatorController(
			new AnimationClip { name = "Run" }, new AnimationClip { name = "RunLeft" }, new AnimationClip { name = "RunRight" });
		RideTurnEffect turn = mount.AddComponent<RideTurnEffect>();

		// angularResponeseTime 0 makes the turn respond at once; a mount that has not turned
		// starts no transition.
		Run(@"
			local t = ...
			t.runActionName, t.runLeftActionName, t.runRightActionName = 'Run', 'RunLeft', 'RunRight'
			t.angularResponeseTime = 0
			t:Tick(0.1)", turn);
		Assert.False(animator.IsInTransition(0));

		// A 10 degree yaw since the last tick should start a transition into RunRight.
		mount.transform.eulerAngles = new Vector3(0, 10, 0);
		Run("local t = ... t:Tick(0.1)", turn);
		Assert.Equal(Animator.StringToHash("RunRight"), animator.GetNextAnimatorStateInfo(0).shortNameHash);
		UnityEngine.Object.DestroyImmediate(mount);
	}

	[Fact]
	public void PetLineEndsWhenDrawnThroughItsPoints()
	{
		PetDrawLine line = new GameObject("game").AddComponent<PetDrawLine>();
		GameObject points = new GameObject("points");
		Child<Transform>(points, "a").position = new Vector3(100, 100, 0);
		Child<Transform>(points, "b").position = new Vector3(200, 100, 0);
		// The stub OnDrawEnd stores the level it receives in the global Ended; both control-point
		// arguments name the same parent.
		Run(@"
			local line, points = ...
			function PetDrawLine.OnDrawEnd(level) Ended = level end
			line:InitControlPoint(2, points, points, 2)
			line:BeginDraw(2)", line, points.transform);

		// The held mouse sweeps x from 0 to 200 in steps of 20 along y 100, one frame per step,
		// passing point a at x 100 and point b at x 200.
		Input.SetMouseButton(0, true);
		for (int x = 0; x <= 200; x += 20)
		{
			Input.mousePosition = new Vector3(x, 100, 0);
			Frames(1);
			// Halfway through, only the first point has been passed, so the line has not ended.
			if (x == 100)
				Assert.Null(Run("return Ended")[0]);
		}
		Input.SetMouseButton(0, false);

		// Once b is reached, the line ends with level 2, the value given to BeginDraw.
		Assert.Equal(2.0, Run("return Ended")[0]);
		UnityEngine.Object.DestroyImmediate(line.gameObject);
		UnityEngine.Object.DestroyImmediate(points);
	}

	[Fact]
	public void ChapterEffectRunsItsMaterialBetweenItsTimes()
	{
		TaskChapterEffect effect = new GameObject("chapter").AddComponent<TaskChapterEffect>();
		Material material = new Material(Shader.Find("UI/Chapter"));

		Run(@"
			local e, m = ...
			e.EffectMat, e.StartTime, e.EndTime = m, 0.5, 1.5
			e:Play()", effect, material);
		Frames(8);
		// After 8 frames (1 s), progress is (1 − 0.5) / (1.5 − 0.5) = 0.5.
		Assert.Equal(0.5f, material.GetFloat("_Progress"));
		Frames(8);
		// At 2 s, past EndTime, progress stays at 1.
		Assert.Equal(1f, material.GetFloat("_Progress"));
		UnityEngine.Object.DestroyImmediate(effect.gameObject);
	}

	[Fact]
	public void ParticlesTakeTheSizeOfTheirEffect()
	{
		GameObject mount = new GameObject("mount");
		mount.transform.localScale = Vector3.one * 2;
		GameObject fx = new GameObject("fx");
		ParticleSystem sparks = Child<ParticleSystem>(fx, "sparks");
		sparks.startSize = 0.5f;
		ParticleSizeControl size = fx.AddComponent<ParticleSizeControl>();
		fx.transform.SetParent(mount.transform, false);

		// FitSize scales startSize 0.5 by the mount's scale of 2, giving 1.
		Run("local s = ... s:FitSize()", size);
		Assert.Equal(1f, sparks.startSize);
		// FitByProportion(3) gives 1.5, three times the original 0.5 rather than the fitted 1, so
		// it works from the original size.
		Run("local s = ... s:FitByProportion(3)", size);
		Assert.Equal(1.5f, sparks.startSize);
		UnityEngine.Object.DestroyImmediate(mount);
	}

	[Fact]
	public void AssetHelpersCloneInPlaceAndEvenOutUIScale()
	{
		GameObject canvas = new GameObject("canvas");
		// Unequal axes (2, 1, 4) make the scale fix visible.
		canvas.transform.localScale = new Vector3(2, 1, 4);
		GameObject model = new GameObject("model");
		model.transform.SetParent(canvas.transform, false);
		model.transform.localPosition = new Vector3(1, 2, 3);
		BoneRotationPatherAdjuster bones = model.AddComponent<BoneRotationPatherAdjuster>();

		// Clone with true is expected to put the copy under the same parent at the same local
		// position.
		object[] r = Run(@"
			local model, bones = ...
			bones:FixUIModelScale()
			return AssetManager.Clone(model, true)", model, bones);
		GameObject copy = (GameObject)r[0];
		Assert.Same(canvas.transform, copy.transform.parent);
		Assert.Equal(new Vector3(1, 2, 3), copy.transform.localPosition);
		// FixUIModelScale changes the model's local scale so that its world scale is equal on
		// every axis, 2 here.
		Assert.Equal(new Vector3(2, 2, 2), model.transform.lossyScale);

		// ReSetScale(false) puts the local scale back to one.
		Run("local bones = ... bones:ReSetScale(false)", bones);
		Assert.Equal(Vector3.one, model.transform.localScale);
		UnityEngine.Object.DestroyImmediate(canvas);
	}

	[Fact]
	public void SimpleParticleSheetStartsAtTheTopRow()
	{
		new GameObject("camera").AddComponent<Camera>();
		GameObject go = new GameObject("sheet");
		// Settings are filled in while the object is inactive, so the sheet starts from them when
		// it activates.
		go.SetActive(false);
		SimpleParticle particle = go.AddComponent<SimpleParticle>();
		particle.m_material = new Material(Shader.Find("Particles/Sheet"));
		particle.m_sample = new Vector2(2, 2);
		particle.m_frameAnimKey = true;
		particle.m_frameAnimSpeed = 4;
		go.SetActive(true);

		Frames(1);
		// On a 2 by 2 sheet each row is half the texture tall; the first frame shows the top row,
		// at offset y 0.5.
		Assert.Equal(new Vector2(0, 0.5f), particle.m_material.GetTextureOffset("_MainTex"));
		Frames(3);
		// After 0.5 s in all, at 4 cells per second, two cells have passed and the offset is the
		// lower row's first cell.
		Assert.Equal(new Vector2(0, 0), particle.m_material.GetTextureOffset("_MainTex"));
		UnityEngine.Object.DestroyImmediate(go);
	}

	// GameMain's Update ticks the steps; Lua's step and sprite agents log what C# tells them.
	void StartGame()
	{
		// GameMain is handed this test's manager, so its calls into Lua reach the stubs defined
		// below.
		new GameObject("GameMain").AddComponent<GameMain>().uluaMgr = mgr;
		// put builds a function that formats its two arguments into the log; callbacks that take
		// one argument fill only the first %d.
		Run(@"
			log = {}
			local function put(f) return function(a, b) log[#log + 1] = f:format(a, b) end end
			LActionStep = { TriggerProcessEvent = put('event %d %d'), TriggerEndFromCS = put('end %d %d') }
			SpriteAgent = { SpriteTrigger = put('trigger %d'), SpriteDestroy = put('destroy %d') }");
	}

	string Log()
	{
		// Reads and empties the log, so each assertion sees only the entries since the last read.
		return (string)Run("local s = table.concat(log, ';') log = {} return s")[0];
	}

	static Animator Attacker()
	{
		Animator animator = new GameObject("unit").AddComponent<Animator>();
		animator.runtimeAnimatorController = new RuntimeAnimatorController(new AnimationClip { name = "Attack" });
		return animator;
	}

	[Fact]
	public void StepFiresEachEventOnceThenEndsWhenItsClipLoops()
	{
		StartGame();
		// Step 5 gets event 1 at clip time 0.25 and event 2 at 0.5.
		Run(@"
			local animator = ...
			ActionStepProxy.PlayActionStep(animator, 0, 5)
			ActionStepProxy.AddStepEventData(5, 1, 0.25)
			ActionStepProxy.AddStepEventData(5, 2, 0.5)", Attacker());
		// The step joins the ticks on the next frame, at clip time 0; each frame is 1/8 of the clip.
		Frames(9);
		// Each event is reported once during the first pass through the clip.
		Assert.Equal("event 5 1;event 5 2", Log());
		Frames(4);
		// When the clip loops, the step's end is reported.
		Assert.Equal("end 5 1", Log());
	}

	[Fact]
	public void StepEndedBeforeItsFirstTickCostsNoOtherStepItsTick()
	{
		StartGame();
		Animator animator = Attacker();
		Run("ActionStepProxy.PlayActionStep(..., 0, 5) ActionStepProxy.AddStepEventData(5, 1, 0.25)", animator);
		Frames(3);
		// Step 6 is interrupted in the same frame it starts, before it ever ticks.
		Run("ActionStepProxy.PlayActionStep(..., 0, 6) ActionStepProxy.Interrupt(6, 2)", animator);
		Frames(1);
		// On the next frame, step 6's end and step 5's due event both arrive, so removing step 6
		// did not make step 5 skip that tick.
		Assert.Equal("end 6 2;event 5 1", Log());
	}

	[Fact]
	public void ClearAllReturnsEveryStepToThePool()
	{
		// Reads the pool's private list through reflection; its count is taken as the number of
		// pooled step objects.
		Type pool = typeof(GameMain).Assembly.GetType("ActionObjectPool");
		object steps = pool.GetField("_eventDatasList", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.GetValue(pool.GetProperty("Instance").GetValue(null));
		Func<int> pooled = () => ((System.Collections.ICollection)steps).Count;
		Animator animator = Attacker();
		// Steps 1 to 3 are played straight from C#, without StartGame.
		for (int i = 1; i <= 3; i++)
			ActionStepProxy.PlayActionStep(animator, 0, i);
		int before = pooled();

		ActionStepProxy.ClearAll();
		// ClearAll should return exactly those three steps to the pool.
		Assert.Equal(before + 3, pooled());
	}

	// An effect as its prefab holds it: the root's settings are read in Awake.
	static SpriteRoot Effect(string name, bool moves, SpriteTriggerEventType trigger, SpriteDestroyType destroy, Pos_Type end = Pos_Type.Body_Center)
	{
		GameObject go = new GameObject(name);
		// The object stays inactive while it is built, so Awake reads the root's settings only
		// once they are all set.
		go.SetActive(false);
		SpriteRoot root = go.AddComponent<SpriteRoot>();
		root.ExistsMove = moves;
		root.StartType = Pos_Type.Body_Lefthand;
		root.EndType = end;
		root.TriggerEventType = trigger;
		root.DestroyType = destroy;
		if (moves)
			go.AddComponent<SpriteMove>().Speed = new AnimationCurve(new Keyframe(0, 4), new Keyframe(1, 4));
		// A reach-target effect triggers on arrival; any other effect gets an interval trigger
		// with no first delay.
		if (trigger == SpriteTriggerEventType.ReachTarget)
			go.AddComponent<STE_ReachTarget>();
		else
			go.AddComponent<STE_Interval>().FirstDealy = 0;
		go.AddComponent<SpriteDestroyBase>();
		go.SetActive(true);
		return root;
	}

	static Body Unit(string name, Vector3 at, bool hands = true)
	{
		GameObject unit = new GameObject(name);
		unit.SetActive(false);
		Body body = Child<Body>(unit, "body");
		body.Center = Child<Transform>(unit, "center");
		// With hands false the left hand is null, and Body_Lefthand is Effect's start point.
		body.Lefthand = hands ? Child<Transform>(unit, "hand") : null;
		unit.transform.position = at;
		unit.SetActive(true);
		return body;
	}

	// The pool is made from configs like the start data's (one per quality) when no test has made it yet.
	void WithPool(Action test)
	{
		// Points dataPath at a fresh temporary folder, so the pool reads only the configs written
		// here.
		string dataPath = Application.dataPath, root = Path.Combine(Path.GetTempPath(), "effects-" + Guid.NewGuid().ToString("N"));
		Application.dataPath = root;
		string config = Path.Combine(Application.dataPath, "Resources", "Config", "Assets");
		Directory.CreateDirectory(config);
		File.WriteAllText(Path.Combine(config, "AssetPool_mark.json"), "{}");
		string quality = "{\"InitMaxTimePerFrame\":0.005,\"FinalMaxTimePerFrame\":0.02,\"IncreaseTimePerFrame\":0.001,\"CheckStopCount\":10}";
		// Four identical quality entries keyed "0" to "3", e.g.
		// {"0":{...},"1":{...},"2":{...},"3":{...}}.
		File.WriteAllText(Path.Combine(config, "PoolTaskConfig.txt"),
			"{" + string.Join(",", Enumerable.Range(0, 4).Select(i => "\"" + i + "\":" + quality)) + "}");
		// The real dataPath is restored and the folder removed even when the test fails.
		try { test(); }
		finally { Application.dataPath = dataPath; Directory.Delete(root, true); }
	}

	[Fact]
	public void ArrowFliesToItsTargetTriggersThereAndIsRecycled() => WithPool(() =>
	{
		StartGame();
		SpriteRoot arrow = Effect("arrow", true, SpriteTriggerEventType.ReachTarget, SpriteDestroyType.ReachTarget);
		Run("local arrow, from, to = ... arrow:InitWithBody(7, from, nil, to, nil, false)",
			arrow, Unit("archer", Vector3.zero), Unit("target", new Vector3(8, 0, 0)));

		// Speed 4 over 8 units: 2 s, 16 frames.
		Frames(8);
		// After 8 frames (1 s) the arrow is halfway, at x 4, and nothing has been logged yet.
		Assert.Equal(new Vector3(4, 0, 0), arrow.transform.position);
		Assert.Equal("", Log());
		// 12 more frames take it past the 16-frame arrival; the trigger is logged before the
		// destroy.
		Frames(12);
		Assert.Equal("trigger 7;destroy 7", Log());
		// Unity's == reports a destroyed object as null.
		Assert.True(arrow == null);
	});

	[Fact]
	public void EffectFromABrokenMountIsDroppedAtOnce() => WithPool(() =>
	{
		StartGame();
		SpriteRoot hit = Effect("hit", false, SpriteTriggerEventType.Interval, SpriteDestroyType.Time);
		Run("local hit, from, to = ... hit:InitWithBody(8, from, nil, to, nil, false)",
			hit, Unit("archer", Vector3.zero, false), Unit("target", new Vector3(8, 0, 0)));
		Frames(1);
		// Without a start point, the effect is destroyed within one frame and no trigger is
		// logged.
		Assert.Equal("destroy 8", Log());
		Assert.True(hit == null);
	});

	[Fact]
	public void EffectOnASceneCentreTakesTheSideItIsSeenFrom()
	{
		SpriteRoot hit = Effect("hit", false, SpriteTriggerEventType.Interval, SpriteDestroyType.Time, Pos_Type.EnemyCenter);
		// The whole, our and enemy centres are given at x 1, 2 and 3.
		object[] r = Run(@"
			local hit, whole, our, enemy = ...
			SceneStaticPoint.SetCenterData(whole, our, enemy)
			hit:InitForCommon(-1, nil, nil, nil, nil, true)
			return SceneStaticPoint.GetCenter(2, true).x, SceneStaticPoint.GetCenter(1, true).x",
			hit, new Vector3(1, 0, 0), new Vector3(2, 0, 0), new Vector3(3, 0, 0));
		// The effect is expected at our centre, x 2.
		Assert.Equal(new Vector3(2, 0, 0), hit.transform.position);
		Assert.Equal(new object[] { 3.0, 1.0 }, r);
	}

	[Fact]
	public void RippleDrawsTheMainCameraThroughItsQuadForASecond()
	{
		GameObject main = new GameObject("main");
		main.SetActive(false);
		// The tag makes this the main camera that the ripple draws.
		main.tag = "MainCamera";
		Camera camera = main.AddComponent<Camera>();
		WaveEffect wave = main.AddComponent<WaveEffect>();
		wave.shader = Shader.Find("Hidden/Ripple");
		main.SetActive(true);

		// Activation is expected to add a second, child camera alongside the quad.
		Camera effect = main.GetComponentsInChildren<Camera>().Single(c => c != camera);
		Assert.Equal(int.MinValue, effect.cullingMask);
		Assert.NotNull(camera.targetTexture);
		// The main camera renders into a texture, and that texture is shown on the quad's
		// material.
		Assert.Same(camera.targetTexture, main.GetComponentInChildren<MeshRenderer>().material.mainTexture);
		// 9 frames are 1.125 s, past the ripple's second.
		Frames(9);
		Assert.False(wave.enabled);
		Assert.Null(camera.targetTexture);
		// When done, the effect disables itself, the main camera renders to the screen again, and
		// the extra camera is gone.
		Assert.Equal(new[] { camera }, main.GetComponentsInChildren<Camera>());
	}
}

/// <summary>A sprite effect from the pool, used twice from Lua on the booted client.</summary>
[Collection("Engine")]
public class PooledEffectTests : StartChain
{
	[Fact]
	public void ReusedEffectNoLongerTurnsToItsLastTarget()
	{
		// Registers the asset tables and a bundle whose Hit prefab has a SpriteRoot and a
		// SpriteDestroyBase; Boot then runs the start chain.
		AssetTables("effect/prefab/hit", "effect/hit.ga", "Hit");
		Bundle("effect/hit.ga", "Hit.prefab", "Hit: SpriteRoot, SpriteDestroyBase\n");
		Boot();

		// Turned to a target in its first use, and placed elsewhere in its next.
		object[] r = Run(LuaScriptMgr.Instance, @"
			local pool, at = CheapUtil.Cheaper.CheaperPoolManager.Instance, { x = 0, y = 0, z = 0 }
			local first = pool:SynGet('effect/prefab/hit', 3):GetComponent('SpriteRoot')
			first:InitForCommon(1, nil, at, nil, at, false)
			first:SetDesPos({ x = 1, y = 0, z = 0 })
			first:LifeOver()
			at = { x = 0, y = 0, z = 10 }
			local again = pool:SynGet('effect/prefab/hit', 3):GetComponent('SpriteRoot')
			again:InitForCommon(2, nil, at, nil, at, false)
			return first, again");
		// LifeOver put the first effect back in the pool, so the next SynGet hands out the same
		// instance.
		Assert.Same(r[0], r[1]);
		// One frame at 30 frames per second lets the reused effect update its facing.
		EngineLoop.RunFrame(1f / 30f);
		Vector3 facing = ((SpriteRoot)r[1]).transform.forward;
		Assert.True(facing == Vector3.right, "facing " + facing);
	}

	[Fact]
	public void PooledTextTakesItsGradientUntilTheGradientIsDisabled()
	{
		AssetTables("ui/prefab/title", "ui/title.ga", "Title");
		// The Text is white at alpha 0.5; the gradient's bottom is blue, in Multiply mode.
		Bundle("ui/title.ga", "Title.prefab",
			"Title: RectTransform, Text(color=1, 1, 1, 0.5), SimpleGradient(BottomColor=0, 0, 1, 1; ColorMode=Multiply)\n");
		Boot();

		object[] r = Run(LuaScriptMgr.Instance, @"
			local gradient = CheapUtil.Cheaper.CheaperPoolManager.Instance:SynGet('ui/prefab/title', 3):GetComponent('SimpleGradient')
			gradient.TopColor = { r = 1, g = 0, b = 0, a = 1 }
			return gradient");
		var gradient = (SimpleGradient)r[0];
		CanvasRenderer renderer = gradient.GetComponent<CanvasRenderer>();
		// One frame rebuilds the text mesh with the gradient applied.
		EngineLoop.RunFrame(1f / 30f);
		Assert.Equal(6, renderer.vertices.Length);
		float bottom = renderer.vertices.Min(v => v.position.y);
		// Bottom vertices get blue and the others the red top colour, each multiplied by the white
		// text, with alpha 0.5 expected as 128.
		Assert.All(renderer.vertices, v => Assert.Equal(v.position.y == bottom ? new Color32(0, 0, 255, 128) : new Color32(255, 0, 0, 128), v.color));

		gradient.enabled = false;
		// With the gradient disabled, the next rebuild leaves the text's own white.
		EngineLoop.RunFrame(1f / 30f);
		Assert.All(renderer.vertices, v => Assert.Equal(new Color32(255, 255, 255, 128), v.color));
	}
}
