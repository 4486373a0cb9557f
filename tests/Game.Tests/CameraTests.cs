/*
 * Drives the camera components and the sequencer timeline through a stepped engine loop, then
 * checks where objects end up. It covers the follow camera easing to a target offset and being
 * held by a limit area, field-of-view and far-clip easing, zone switching in the camera manager, a
 * Lua-driven battle rig, the shadow camera's switch between dynamic and blob shadows, and timeline
 * events firing in order. The constructor and Dispose both reset the loop, so each test builds its
 * objects in an empty scene. Frames advances the loop by a count of frames, and Near compares
 * vectors within a tolerance so eased motion can be checked without exact equality.
 */
using System;
using System.Linq;
using LuaInterface;
using SELSATIX.U3D.IsolateModule.CameraControl;
using TalnoRa.Proxy;
using UnityEngine;
using WellFired;
using Xunit;
using static TestData;

/// <summary>
/// Counts how often OnSignal is reached; the timeline test expects exactly one call once its
/// send-message event has fired with this object as receiver.
/// </summary>
public class SignalCounter : MonoBehaviour
{
	public int signals;
	/// <summary>
	/// Private and with no callers here, so it can only be reached by name; renaming it leaves the
	/// counter at zero and fails the timeline test.
	/// </summary>
	void OnSignal() { signals++; }
}

[Collection("Engine")]
public class CameraTests : IDisposable
{
	public CameraTests()
	{
		EngineLoop.Reset();
	}

	public void Dispose()
	{
		// Only the battle test starts a Lua manager, so the null check lets the other tests
		// through; clearing Instance afterwards keeps the next test from finding a destroyed
		// manager.
		if (LuaScriptMgr.Instance != null)
			LuaScriptMgr.Instance.Destroy();
		LuaScriptMgr.Instance = null;
		EngineLoop.Reset();
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			EngineLoop.RunFrame();
	}

	static Camera MainCamera()
	{
		GameObject go = new GameObject("Main Camera");
		go.tag = "MainCamera";
		return go.AddComponent<Camera>();
	}

	static LuaScriptMgr StartLua()
	{
		LuaScriptMgr mgr = new LuaScriptMgr();
		mgr.Start();
		return mgr;
	}


	static void Near(Vector3 expected, Vector3 actual, float within = 0.05f)
	{
		// Passes only when the distance between the vectors is strictly below within, 0.05 by
		// default, so a difference of exactly 0.05 fails; the message shows both vectors.
		Assert.True((expected - actual).magnitude < within, "expected " + expected + ", got " + actual);
	}

	[Fact]
	public void FollowCameraEasesToTheTargetAndTurnsTheHud()
	{
		new GameObject("CheaperRoot");
		Camera cam = MainCamera();
		Transform hero = new GameObject("hero").transform;
		hero.position = new Vector3(10, 0, 5);
		HudContainer hud = new GameObject("hud").AddComponent<HudContainer>();
		HudItem bar = new GameObject("bar").AddComponent<HudItem>();
		bar.transform.SetParent(hud.transform);

		// The hero at (10,0,5) plus the offset (0,8,-6) gives (10,8,-1), where the camera is
		// expected after five frames.
		CameraProxy.SetTarget(hero, cam.transform, new Vector3(0, 8, -6));
		Frames(5);
		Near(new Vector3(10, 8, -1), cam.transform.position);

		// The hero moves 4 along x and the camera is turned by hand; five frames later x must lie
		// strictly between 10.5 and 13.5, so a camera that jumps straight to 14 or stays put
		// fails.
		hero.position = new Vector3(14, 0, 5);
		cam.transform.eulerAngles = new Vector3(40, 30, 0);
		Frames(5);
		Assert.True(cam.transform.position.x > 10.5f && cam.transform.position.x < 13.5f);
		Frames(90);
		// After 90 more frames it settles at (14,8,-1), and the HUD item under the HudContainer is
		// expected to carry the camera's rotation.
		Near(new Vector3(14, 8, -1), cam.transform.position);
		Assert.Equal(cam.transform.rotation, bar.transform.rotation);

		// The hero enters a scene collider: its limit area clamps the fixed zone; leaving the area
		// lets the camera go on.
		GameObject scene = new GameObject("area");
		// A 20 by 20 limit area inside a 40 by 10 by 40 trigger box at the origin, which already
		// contains the hero at (14,0,5).
		CameraZoneLimit area = scene.AddComponent<CameraZoneLimit>();
		area.LimitRectSet(20, 20);
		BoxCollider trigger = scene.AddComponent<BoxCollider>();
		trigger.isTrigger = true;
		trigger.size = new Vector3(40, 10, 40);
		scene.AddComponent<SceneCollider>().area = area;
		// The Hero layer, a collider and a rigidbody put the hero into physics; Unity raises
		// trigger events only when one of the two colliders has a rigidbody.
		hero.gameObject.layer = LayerMask.NameToLayer("Hero");
		hero.gameObject.AddComponent<BoxCollider>();
		hero.gameObject.AddComponent<Rigidbody>();
		Frames(90);
		// While the hero stays in the area, the camera is expected back at (10,8,-1) instead of
		// following it to x 14.
		Near(new Vector3(10, 8, -1), cam.transform.position);
		// LeaveLimitArea is called directly while the hero is still inside the trigger, and the
		// camera is expected to return to the hero's offset position.
		CameraProxy.LeaveLimitArea();
		Frames(90);
		Near(new Vector3(14, 8, -1), cam.transform.position);
	}

	[Fact]
	public void ParamEaseEndsAtTheAskedFieldOfViewAndFarClip()
	{
		new GameObject("CheaperRoot");
		Camera cam = MainCamera();
		cam.fieldOfView = 40;
		cam.farClipPlane = 900;
		CameraProxy.SetTarget(new GameObject("hero").transform, cam.transform, Vector3.zero);

		// Eases the field of view from 40 to 50, the far clip from 900 to 300 and the local angles
		// to (30,0,0); forty frames are expected to be enough to arrive.
		CameraProxy.CameraParamGrowStart(50, 300, new Vector3(30, 0, 0));
		Frames(40);

		Assert.Equal(50, cam.fieldOfView, 3);
		Assert.Equal(300, cam.farClipPlane, 3);
		Near(new Vector3(30, 0, 0), cam.transform.localEulerAngles);

		// The field of view is already there: the far clip alone still ends where it was asked.
		CameraProxy.CameraParamGrowStart(50, 500, new Vector3(30, 0, 0));
		Frames(40);
		Assert.Equal(500, cam.farClipPlane, 3);
	}

	[Fact]
	public void CollisionTestedCameraStillReachesAClearTarget()
	{
		new GameObject("CheaperRoot");
		Camera cam = MainCamera();
		Transform hero = new GameObject("hero").transform;
		hero.position = new Vector3(10, 0, 5);
		CameraProxy.SetTarget(hero, cam.transform, new Vector3(0, 8, -6));
		// SetTarget is expected to have added an NCameraController to the camera, or this line
		// throws. With the flag on and no other colliders in the scene, the camera must still
		// reach (10,8,-1) in thirty frames.
		cam.GetComponent<NCameraController>().m_PhyTest = true;

		Frames(30);
		Near(new Vector3(10, 8, -1), cam.transform.position);
	}

	[Fact]
	public void TargetEnteringAZoneMovesTheCameraToThatZone()
	{
		Camera cam = MainCamera();
		Transform hero = new GameObject("hero").transform;
		hero.gameObject.layer = LayerMask.NameToLayer("Hero");
		Collider heroCollider = hero.gameObject.AddComponent<BoxCollider>();
		NCameraManager manager = new GameObject("manager").AddComponent<NCameraManager>();
		NCCamZone_FixedMode fixedZone = new GameObject("default").AddComponent<NCCamZone_FixedMode>();
		fixedZone.transform.SetParent(manager.transform);
		fixedZone.mMaxDis = 0;
		fixedZone.mTarOffset = new Vector3(0, 10, 0);
		NCCamZone_FollowMode follow = new GameObject("follow").AddComponent<NCCamZone_FollowMode>();
		follow.transform.SetParent(manager.transform);
		follow.m_CamDis = 5;
		follow.mTarOffset = new Vector3(0, 2, 0);
		manager.mDefaultZone = fixedZone;

		manager.Init(hero, cam.transform);
		Frames(5);
		Assert.True(manager.IsReady);

		// OnTriggerEnter is called by hand with the hero's collider, so no rigidbody or physics
		// step is needed to start the zone change.
		follow.OnTriggerEnter(heroCollider);
		Frames(120);
		// With the hero at the origin, the follow zone's offset height 2 and distance 5 give the
		// expected (0,2,-5) after 120 frames.
		Near(new Vector3(0, 2, -5), cam.transform.position);
	}

	[Fact]
	public void BattleCameraMovesCallBackLua()
	{
		LuaScriptMgr mgr = StartLua();
		BattleCameraSystem rig = new GameObject("battle").AddComponent<BattleCameraSystem>();
		Camera cam = new GameObject("cam").AddComponent<Camera>();
		cam.transform.SetParent(rig.transform);
		Transform friend = new GameObject("friend").transform, enemy = new GameObject("enemy").transform;
		friend.position = new Vector3(-4, 0, 0);
		enemy.position = new Vector3(4, 0, 2);
		Transform center = new GameObject("center").transform;

		// The chunk receives rig, friend, enemy and center as its varargs and saves the rig's
		// transform. It then starts a 0.5 s move and a 1 s turn, which report through global
		// functions named by string and append to Done in the order they finish.
		Run(mgr, @"
			local rig, friend, enemy, center = ...
			rig.friendCenter, rig.enemyCenter, rig.battleCenter = friend, enemy, center
			rig:SaveCameraTransform()
			Done = {}
			function MoveDone() Done[#Done + 1] = 'move' end
			function TurnDone() Done[#Done + 1] = 'turn' end
			rig:MoveToTarger({x = 0, y = 0, z = 0}, {x = 0, y = 0, z = -10}, 0.5, 'MoveDone')
			rig:RotateToTargerLerp({x = 0, y = 90, z = 0}, 1, 'TurnDone')",
			rig, friend, enemy, center);
		Frames(10);
		Assert.Equal(0.0, Convert.ToDouble(Run(mgr, "return #Done")[0]));
		Frames(30);

		Assert.Equal(new object[] { "move", "turn" }, Run(mgr, "return Done[1], Done[2]"));
		Near(new Vector3(0, 0, -10), rig.transform.position);
		Assert.True(Quaternion.Angle(Quaternion.Euler(0, 90, 0), rig.transform.rotation) < 0.1f);
		// The battle centre is expected midway between friend (-4,0,0) and enemy (4,0,2), that is
		// (0,0,1).
		Near(new Vector3(0, 0, 1), rig.GetBattleCenter().position);

		// The camera stands 6 back from the centre on its line of sight, and OverShow puts it back.
		Run(mgr, "local rig = ... rig:SetDistance(6)", rig);
		// After the 90 degree turn the rig looks along +x, so six back from (0,0,1) is (-6,0,1);
		// this is checked at once, without running a frame.
		Near(new Vector3(-6, 0, 1), cam.transform.position);
		Run(mgr, "local rig = ... rig:OverShow()", rig);
		Near(Vector3.zero, cam.transform.position);
	}

	[Fact]
	public void ShadowCameraSwitchesBetweenDynamicAndBlobShadow()
	{
		ShadowCamera.ReGetStaticShadow();
		GameObject shadowCam = new GameObject("shadow cam");
		shadowCam.tag = "ShadowCamera";
		shadowCam.AddComponent<Camera>();
		GameObject receiver = new GameObject("ShadowReceiver");
		receiver.transform.SetParent(shadowCam.transform);
		MeshRenderer dynamicShadow = receiver.AddComponent<MeshRenderer>();
		shadowCam.AddComponent<ShadowCamera>();

		GameObject player = new GameObject("1_player");
		player.transform.position = new Vector3(3, 0, 3);
		GameObject body = new GameObject("Body");
		body.transform.SetParent(player.transform, false);
		GameObject blob = new GameObject("blob");
		blob.transform.SetParent(body.transform);
		blob.transform.localPosition = new Vector3(0, 0.1f, 0);
		MeshRenderer blobShadow = blob.AddComponent<MeshRenderer>();
		body.AddComponent<Body>().BlackShadow = blob.transform;

		ShadowCamera.SetRideState(1);
		// With real-time shadow on, one frame is expected to turn the camera and receiver on and
		// the blob off, with the camera 5 above the player at (3,0,3) and the receiver at the
		// blob's height of 0.1.
		CameraProxy.UseHostPlayerRealTimeShadow(player.transform, true);
		Frames(1);
		Assert.True(shadowCam.GetComponent<Camera>().enabled && dynamicShadow.enabled && !blobShadow.enabled);
		Near(new Vector3(3, 5, 3), shadowCam.transform.position);
		Near(new Vector3(3, 0.1f, 3), receiver.transform.position);

		// Turning it off is checked without a frame, so the switch back to the blob must happen
		// within the call.
		CameraProxy.UseHostPlayerRealTimeShadow(player.transform, false);
		Assert.True(!shadowCam.GetComponent<Camera>().enabled && !dynamicShadow.enabled && blobShadow.enabled);
	}

	static T AddEvent<T>(USTimelineEvent timeline, float at, float duration) where T : USEventBase
	{
		// Each event gets its own object, named after its type and placed under the timeline, with
		// its fire time and duration in seconds.
		T e = new GameObject(typeof(T).Name).AddComponent<T>();
		e.transform.SetParent(timeline.transform);
		e.FireTime = at;
		e.Duration = duration;
		return e;
	}

	[Fact]
	public void TimelineEventsActOnTheirObjectInOrder()
	{
		Time.timeScale = 1;
		RenderSettings.fog = false;
		Camera cam = MainCamera();
		GameObject actor = new GameObject("actor");
		actor.transform.position = new Vector3(1, 2, 3);
		Animator anim = new GameObject("model").AddComponent<Animator>();
		anim.transform.SetParent(actor.transform);
		MeshRenderer skin = anim.gameObject.AddComponent<MeshRenderer>();
		// A material with no shader and _Alpha at 1, which the alpha events are expected to change
		// on the skin.
		skin.sharedMaterial = new Material((Shader)null);
		skin.sharedMaterial.SetFloat("_Alpha", 1);
		SignalCounter receiver = new GameObject("receiver").AddComponent<SignalCounter>();

		USSequencer seq = new GameObject("seq").AddComponent<USSequencer>();
		seq.Duration = 2;
		USTimelineContainer container = new GameObject("container").AddComponent<USTimelineContainer>();
		container.transform.SetParent(seq.transform);
		container.AffectedObject = actor.transform;
		USTimelineEvent timeline = new GameObject("timeline").AddComponent<USTimelineEvent>();
		timeline.transform.SetParent(container.transform);
		// Events fire at 0.1 s (fog, lasting 0.3 s), 0.2 s (animator trigger), 0.3 s (0.3 s alpha
		// fade), 0.4 s (direct alpha set), 0.5 s (message), 0.6 s (spawn), 0.8 s (pause) and 1.0 s
		// (camera shake).
		RT_FogEvent fog = AddEvent<RT_FogEvent>(timeline, 0.1f, 0.3f);
		fog.fogColor = Color.red;
		AddEvent<RT_AnimatorTriger>(timeline, 0.2f, 0).TrigerName = "Jump";
		RT_ChangeTargetAlpha fade = AddEvent<RT_ChangeTargetAlpha>(timeline, 0.3f, 0);
		fade.AlphaDuration = 0.3f;
		// A direct set during that fade stops it, so the set value stays.
		RT_ChangeTargetAlpha set = AddEvent<RT_ChangeTargetAlpha>(timeline, 0.4f, 0);
		set.TargetAlpha = 0.5f;
		set.AlphaDuration = 0;
		AddEvent<USSendMessageEvent>(timeline, 0.5f, 0).receiver = receiver.gameObject;
		USSpawnPrefabEvent spawn = AddEvent<USSpawnPrefabEvent>(timeline, 0.6f, 0);
		spawn.spawnPrefab = new GameObject("spark");
		spawn.spawnTransform = actor.transform;
		AddEvent<USPauseSequenceEvent>(timeline, 0.8f, 0).sequence = seq;
		AddEvent<RT_CameraShakeEvent>(timeline, 1.0f, 0);

		seq.Play();
		EngineLoop.RunFrame();
		Assert.False(RenderSettings.fog || anim.GetBool("Jump"));
		Frames(13);
		Assert.True(RenderSettings.fog && anim.GetBool("Jump"));
		Assert.Equal(Color.red, RenderSettings.fogColor);

		// Frames of 1/30 s: the pause at 0.8 s holds the timeline before the shake at 1 s.
		Frames(26);
		// Forty frames, about 1.33 s, have run; the sequence stopped at the pause, the events
		// before it fired once each, and the spawned copy sits at the actor's (1,2,3).
		Assert.False(seq.IsPlaying);
		Assert.Equal(1, receiver.signals);
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("spark(Clone)").transform.position);
		Assert.Equal(0.5f, skin.material.GetFloat("_Alpha"));
		Assert.Null(cam.GetComponent<CameraShake>());

		// Playing again resumes; sixty more frames pass the end of the 2 s sequence, and the shake
		// is expected to have added a CameraShake to the main camera.
		seq.Play();
		Frames(60);
		Assert.True(seq.IsComplete);
		Assert.NotNull(cam.GetComponent<CameraShake>());
	}
}
