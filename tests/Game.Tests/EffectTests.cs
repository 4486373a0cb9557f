using System;
using System.Linq;
using System.Reflection;
using Assets.Src.Framework.CheapUtil.Pather;
using LuaInterface;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class EffectTests : IDisposable
{
	public void Dispose()
	{
		if (LuaScriptMgr.Instance != null)
			LuaScriptMgr.Instance.Destroy();
	}

	// A Lua state with the given wraps registered, until LuaBinder joins the build.
	static LuaScriptMgr Started(params Action<IntPtr>[] wraps)
	{
		LuaScriptMgr mgr = new LuaScriptMgr();
		mgr.Start();
		object lua = typeof(LuaScriptMgr).GetField("lua", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(mgr);
		IntPtr L = (IntPtr)lua.GetType().GetProperty("Handle").GetValue(lua);
		foreach (Action<IntPtr> register in wraps)
			register(L);
		return mgr;
	}

	// Runs a Lua chunk with arguments; answers its results, or throws with Lua's error.
	static object[] Run(LuaScriptMgr mgr, string code, params object[] args)
	{
		object chunk = mgr.CallLuaFunction("load", code)[0];
		object[] r = mgr.CallLuaFunction("pcall", new[] { chunk }.Concat(args).ToArray());
		if (!(bool)r[0])
			throw new Exception((string)r[1]);
		return r.Skip(1).ToArray();
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			EngineLoop.RunFrame(0.125f);
	}

	static T Child<T>(GameObject parent, string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform);
		return go.AddComponent<T>();
	}

	[Fact]
	public void ActionUnitDescribesItsStepsToLua()
	{
		LuaScriptMgr mgr = Started(ActionUnitWrap.Register, ActionStepWrap.Register, StepEventBaseWrap.Register, StepEvent_EffectWrap.Register);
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

		object[] r = Run(mgr, @"
			local unit, first, second = ...
			local events = second:GetStepEvents()
			return unit:GetActionUnitId(), unit:GetCanMove(), unit:GetRecoverPos(), first:GetStepName(),
				first:GetActionStepIndex(), second:GetActionStepIndex(), second:GetActionGroupId(),
				events.Length, events[0]:GetId(), events[0].path", unit, first, second);

		Assert.Equal(new object[] { 7.0, true, true, "Attack", 0.0, 1.0, 2.0, 1.0, 3.0, "fx/hit" }, r);
		UnityEngine.Object.DestroyImmediate(root);
	}

	[Fact]
	public void EffectObjectHangsOnItsBodyAndReportsItsTrigger()
	{
		LuaScriptMgr mgr = Started(EffectObjectWrap.Register, BodyWrap.Register);
		GameObject unit = new GameObject("unit");
		unit.SetActive(false);
		Body body = Child<Body>(unit, "body");
		body.Lefthand = new GameObject("hand").transform;
		unit.SetActive(true);
		EffectObject effect = new GameObject("arrow").AddComponent<EffectObject>();
		effect.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		effect.gameObject.AddComponent<Rigidbody>();
		GameObject target = new GameObject("target");
		target.AddComponent<BoxCollider>();
		target.transform.position = new Vector3(10, 0, 0);

		object[] r = Run(mgr, @"
			local e, body = ...
			SpriteManager = { GetTriggerByCollider = function(key) Hit = key end }
			e:SetBody(body)
			e:SetEleKey(9)
			e:SetTriggerCollider(true)
			return e:GetTransform()", effect, body);
		Assert.Same(body.Lefthand, r[0]);

		Frames(1);
		Assert.Null(Run(mgr, "return Hit")[0]);
		target.transform.position = Vector3.zero;
		Frames(1);
		Assert.Equal(9.0, Run(mgr, "return Hit")[0]);
		foreach (GameObject go in new[] { unit, body.Lefthand.gameObject, effect.gameObject, target })
			UnityEngine.Object.DestroyImmediate(go);
	}

	[Fact]
	public void BlinkClosesThenOpensWithItsCallbacks()
	{
		LuaScriptMgr mgr = Started(BlinkEffectWrap.Register);
		BlinkEffect blink = new GameObject("camera").AddComponent<BlinkEffect>();
		string said = "";
		Action closed = () => said += "closed@" + Time.frameCount + " ";
		Action opened = () => said += "opened@" + Time.frameCount;
		int start = Time.frameCount;

		Run(mgr, @"
			local b, closed, opened = ...
			b.time = 0.375
			b.fadeOutDelay = 0.25
			b:Blink(closed, opened)", blink, closed, opened);
		Frames(12);

		Assert.Equal("closed@" + (start + 5) + " opened@" + (start + 8), said);
		UnityEngine.Object.DestroyImmediate(blink.gameObject);
	}

	[Fact]
	public void MountPlaysItsTurnWhileTurning()
	{
		LuaScriptMgr mgr = Started(RideTurnEffectWrap.Register);
		GameObject mount = new GameObject("mount");
		Animator animator = mount.AddComponent<Animator>();
		animator.runtimeAnimatorController = new RuntimeAnimatorController(
			new AnimationClip { name = "Run" }, new AnimationClip { name = "RunLeft" }, new AnimationClip { name = "RunRight" });
		RideTurnEffect turn = mount.AddComponent<RideTurnEffect>();

		Run(mgr, @"
			local t = ...
			t.runActionName, t.runLeftActionName, t.runRightActionName = 'Run', 'RunLeft', 'RunRight'
			t.angularResponeseTime = 0
			t:Tick(0.1)", turn);
		Assert.False(animator.IsInTransition(0));

		mount.transform.eulerAngles = new Vector3(0, 10, 0);
		Run(mgr, "local t = ... t:Tick(0.1)", turn);
		Assert.Equal(Animator.StringToHash("RunRight"), animator.GetNextAnimatorStateInfo(0).shortNameHash);
		UnityEngine.Object.DestroyImmediate(mount);
	}

	[Fact]
	public void PetLineEndsWhenDrawnThroughItsPoints()
	{
		LuaScriptMgr mgr = Started(PetDrawLineWrap.Register);
		PetDrawLine line = new GameObject("game").AddComponent<PetDrawLine>();
		GameObject points = new GameObject("points");
		Child<Transform>(points, "a").position = new Vector3(100, 100, 0);
		Child<Transform>(points, "b").position = new Vector3(200, 100, 0);
		Run(mgr, @"
			local line, points = ...
			function PetDrawLine.OnDrawEnd(level) Ended = level end
			line:InitControlPoint(2, points, points, 2)
			line:BeginDraw(2)", line, points.transform);

		Input.SetMouseButton(0, true);
		for (int x = 0; x <= 200; x += 20)
		{
			Input.mousePosition = new Vector3(x, 100, 0);
			Frames(1);
			if (x == 100)
				Assert.Null(Run(mgr, "return Ended")[0]);
		}
		Input.SetMouseButton(0, false);

		Assert.Equal(2.0, Run(mgr, "return Ended")[0]);
		UnityEngine.Object.DestroyImmediate(line.gameObject);
		UnityEngine.Object.DestroyImmediate(points);
	}

	[Fact]
	public void ChapterEffectRunsItsMaterialBetweenItsTimes()
	{
		LuaScriptMgr mgr = Started(TaskChapterEffectWrap.Register);
		TaskChapterEffect effect = new GameObject("chapter").AddComponent<TaskChapterEffect>();
		Material material = new Material(Shader.Find("UI/Chapter"));

		Run(mgr, @"
			local e, m = ...
			e.EffectMat, e.StartTime, e.EndTime = m, 0.5, 1.5
			e:Play()", effect, material);
		Frames(8);
		Assert.Equal(0.5f, material.GetFloat("_Progress"));
		Frames(8);
		Assert.Equal(1f, material.GetFloat("_Progress"));
		UnityEngine.Object.DestroyImmediate(effect.gameObject);
	}

	[Fact]
	public void ParticlesTakeTheSizeOfTheirEffect()
	{
		LuaScriptMgr mgr = Started(ParticleSizeControlWrap.Register);
		GameObject mount = new GameObject("mount");
		mount.transform.localScale = Vector3.one * 2;
		GameObject fx = new GameObject("fx");
		ParticleSystem sparks = Child<ParticleSystem>(fx, "sparks");
		sparks.startSize = 0.5f;
		ParticleSizeControl size = fx.AddComponent<ParticleSizeControl>();
		fx.transform.SetParent(mount.transform, false);

		Run(mgr, "local s = ... s:FitSize()", size);
		Assert.Equal(1f, sparks.startSize);
		Run(mgr, "local s = ... s:FitByProportion(3)", size);
		Assert.Equal(1.5f, sparks.startSize);
		UnityEngine.Object.DestroyImmediate(mount);
	}

	[Fact]
	public void AssetHelpersCloneInPlaceAndEvenOutUIScale()
	{
		LuaScriptMgr mgr = Started(AssetManagerWrap.Register, BoneRotationPatherAdjusterWrap.Register);
		GameObject canvas = new GameObject("canvas");
		canvas.transform.localScale = new Vector3(2, 1, 4);
		GameObject model = new GameObject("model");
		model.transform.SetParent(canvas.transform, false);
		model.transform.localPosition = new Vector3(1, 2, 3);
		BoneRotationPatherAdjuster bones = model.AddComponent<BoneRotationPatherAdjuster>();

		object[] r = Run(mgr, @"
			local model, bones = ...
			bones:FixUIModelScale()
			return AssetManager.Clone(model, true)", model, bones);
		GameObject copy = (GameObject)r[0];
		Assert.Same(canvas.transform, copy.transform.parent);
		Assert.Equal(new Vector3(1, 2, 3), copy.transform.localPosition);
		Assert.Equal(new Vector3(2, 2, 2), model.transform.lossyScale);

		Run(mgr, "local bones = ... bones:ReSetScale(false)", bones);
		Assert.Equal(Vector3.one, model.transform.localScale);
		UnityEngine.Object.DestroyImmediate(canvas);
	}

	[Fact]
	public void SimpleParticleSheetStartsAtTheTopRow()
	{
		new GameObject("camera").AddComponent<Camera>();
		GameObject go = new GameObject("sheet");
		go.SetActive(false);
		SimpleParticle particle = go.AddComponent<SimpleParticle>();
		particle.m_material = new Material(Shader.Find("Particles/Sheet"));
		particle.m_sample = new Vector2(2, 2);
		particle.m_frameAnimKey = true;
		particle.m_frameAnimSpeed = 4;
		go.SetActive(true);

		Frames(1);
		Assert.Equal(new Vector2(0, 0.5f), particle.m_material.GetTextureOffset("_MainTex"));
		Frames(3);
		Assert.Equal(new Vector2(0, 0), particle.m_material.GetTextureOffset("_MainTex"));
		UnityEngine.Object.DestroyImmediate(go);
	}
}
