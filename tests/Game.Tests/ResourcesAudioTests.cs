/*
 * Before each test, resets the loader, pool and audio singletons and the load-task list, and
 * points the Application paths at one temp folder shared by the run. It writes the data set there
 * on the first construction only, then rebuilds the start scene with a GameMain. Tests either
 * drive the code through Lua with the Lua helper, which creates one LuaScriptMgr per test on first
 * use and destroys it in Dispose, or call the C# managers directly. They then step time with
 * Frames, at 1/30 s unless told otherwise. Numbers come back from Lua as doubles, which is why
 * expected values are written as 1.0, 7.0 and so on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using TalnoRa;
using TalnoRa.Cheaper;
using TalnoRa.Proxy;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;
using static TestData;

/// <summary>
/// The resource loaders, pools and sounds of src/TalnoRa on a small data set made here: the three
/// SimpleJSON asset tables, the JSON configs the start chain reads, and asset bundles (zips of
/// files in the Resources formats) under a StreamingAssets folder. Each test starts from an empty
/// scene holding the start scene's objects and the real GameMain, whose Update and LateUpdate tick
/// the loaders, and from fresh loader singletons.
/// </summary>
[Collection("Engine")]
public class ResourcesAudioTests : IDisposable
{
	/// <summary>
	/// A new GUID per process gives each run its own folder; every test in the run shares it, and
	/// nothing here deletes it.
	/// </summary>
	static readonly string Root = Path.Combine(Path.GetTempPath(), "i5-res-" + Guid.NewGuid().ToString("N"));
	/// <summary>
	/// Static, so the data set is written and ResCfgTools.Init runs once per process, for the first
	/// test constructed; later tests only point the paths at the same folder.
	/// </summary>
	static bool written;
	LuaScriptMgr lua;

	// String ids of the asset tables: bundle paths and asset names.
	static readonly Dictionary<int, string> Strings = new Dictionary<int, string>
	{
		{ 1, "ui/panel.ga" }, { 2, "Panel" }, { 3, "effect/hit.ga" }, { 4, "Hit" }, { 5, "ui/atlas/icons.ga" },
		{ 6, "icons" }, { 7, "music/sound/click.ga" }, { 8, "click" }, { 9, "common/shared.ga" }, { 10, "Missing" },
	};

	static readonly byte[] Png = Convert.FromBase64String(
		"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");

	// The singletons the game builds once; each test builds them again on its own scene.
	static readonly Type[] Singletons =
	{
		typeof(StreamingAssetLoader), typeof(BundleLoaderManager), typeof(UnBundledLoadManager), typeof(ImageSetLoadManager),
		typeof(CheaperPoolManager), typeof(CheapAudioManager), typeof(CheapAudioPoolManager), typeof(CoroutineManager),
		typeof(StepDetecter).Assembly.GetType("TalnoRa.PosTrackManager"),
	};

	public ResourcesAudioTests()
	{
		EngineLoop.Reset();
		foreach (Type t in Singletons)
			t.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		// Clears load tasks and the loading count so nothing pending from an earlier test runs in
		// this one.
		ResTaskManager.tasks.Clear();
		ResTaskManager.wwwLoadingCount = 0;
		Application.dataPath = Path.Combine(Root, "Assets");
		Application.streamingAssetsPath = Path.Combine(Root, "Assets", "StreamingAssets");
		Application.persistentDataPath = Path.Combine(Root, "persistent");
		// NotReachable is value 0 of Unity's enum, which the device test expects back from Lua as
		// 0.0.
		Application.internetReachability = NetworkReachability.NotReachable;
		if (!written)
		{
			written = true;
			WriteData();
			ResCfgTools.Init();
		}
		// The start scene as the host loads it.
		Program.StartScene();
		new GameObject("GameMain").AddComponent<GameMain>();
	}

	public void Dispose()
	{
		if (lua != null) lua.Destroy();
		EngineLoop.Reset();
	}

	static void WriteData()
	{
		string config = Path.Combine(Application.dataPath, "Resources", "Config");
		Write(Path.Combine(config, "Music", "ui.json"), "{\"data\":{\"click\":\"click.wav\"}}");
		Write(Path.Combine(config, "Music", "poolCfg.json"),
			"{\"data\":{\"audioClipPoolCapacity\":1,\"audioGameObjPoolCapacity\":2,\"audioChangePercentPerFrame\":0.25}}");
		// Packs 30, 10 and 1 into one int; shifts bind tighter than the or, so the value is 30<<16
		// = 1966080, plus 10<<8 = 2560, plus 1, giving 1968641.
		Write(Path.Combine(config, "Assets", "AssetPool_mark.json"), "{\"effect/prefab/hit\":" + (30 << 16 | 10 << 8 | 1) + "}");
		string quality = "{\"InitMaxTimePerFrame\":0.02,\"FinalMaxTimePerFrame\":0.03,\"IncreaseTimePerFrame\":0.001,\"CheckStopCount\":4}";
		Write(Path.Combine(config, "Assets", "PoolTaskConfig.txt"),
			"{" + string.Join(",", Enumerable.Range(0, 4).Select(i => "\"" + i + "\":" + quality)) + "}");
		// Collect 1 names effect/prefab/hit and click, each followed by a string number; the
		// collect test expects exactly these two keys back.
		Write(Path.Combine(config, "Assets", "AssetPreLoadCfg.json"),
			"[{\"id\":1,\"a\":[\"effect/prefab/hit\",\"3\",\"click\",\"6\"]}]");
		File.WriteAllBytes(Path.Combine(config, "Assets", "AssetCfg_id_byte.bytes"),
			Table(w => Class(w, Strings.Select(kv => new KeyValuePair<string, Action<BinaryWriter>>(kv.Key.ToString(), x => Str(x, kv.Value))))));
		File.WriteAllBytes(Path.Combine(config, "Assets", "Assetbundle_loadcfg_byte.bytes"), Table(w => Array(w, new Action<BinaryWriter>[0])));
		// Each row gives a key, its asset-name id a, its bundle id p, an optional t and dependency
		// ids. For example, ui/prefab/panel takes asset 2 (Panel) from bundle 1 (ui/panel.ga) and
		// depends on 9 (common/shared.ga), which is why the first Lua test expects bundles 1 and 9
		// cached. The missing row asks for Missing from bundle 1, which holds only Panel.prefab.
		File.WriteAllBytes(Path.Combine(config, "Assets", "AssetCfg_map_byte.bytes"), Table(w => Array(w, new Action<BinaryWriter>[]
		{
			Row("ui/prefab/panel", 2, 1, null, "9"), Row("effect/prefab/hit", 4, 3, null), Row("ui/atlas/icons", 6, 5, "4"),
			Row("click", 8, 7, "2"), Row("ui/prefab/missing", 10, 1, null),
		})));
		// Resources: an unbundled texture and a sound.
		File.WriteAllBytes(MakeDir(Path.Combine(Application.dataPath, "Resources", "ui", "tex", "bg.png")), Png);
		File.WriteAllBytes(MakeDir(Path.Combine(Application.dataPath, "Resources", "sfx", "beep.wav")), new byte[16]);
		// Bundles.
		Bundle("ui/panel.ga", "Panel.prefab", "Panel: UIObject(ObjList=[Title; .])\n  Title: Transform\n");
		Bundle("effect/hit.ga", "Hit.prefab", "Hit\n");
		Bundle("common/shared.ga", "shared.txt", "shared");
		Bundle("ui/atlas/icons.ga", "icons.png", Png, "star.png", Png, "moon.png", Png);
		Bundle("music/sound/click.ga", "click.wav", new byte[16]);
		// The two music files sit loose under StreamingAssets, not in bundles.
		File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, "bgm_a.mp3"), new byte[16]);
		File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, "bgm_b.mp3"), new byte[16]);
	}

	// Runs a chunk in the game's Lua state, with every wrap registered by LuaScriptMgr.Start.
	object[] Lua(string code, params object[] args)
	{
		if (lua == null)
		{
			lua = new LuaScriptMgr();
			lua.Start();
		}
		// Compiles the code with Lua's load and runs it under pcall with the args as its varargs,
		// so a Lua error becomes a failed assertion carrying the error text; the leading success
		// flag is dropped from the result.
		object chunk = lua.CallLuaFunction("load", code)[0];
		object[] r = lua.CallLuaFunction("pcall", new[] { chunk }.Concat(args).ToArray());
		Assert.True((bool)r[0], r.Length > 1 ? r[1] as string : null);
		return r.Skip(1).ToArray();
	}

	static void Write(string file, string text) { File.WriteAllText(MakeDir(file), text); }

	/// <summary>
	/// Builds one table row as a SimpleJSON class with n, a and p as strings and s always set to
	/// "0"; t is added only when given, and d only when dependencies are passed.
	/// </summary>
	static Action<BinaryWriter> Row(string n, int a, int p, string t, params string[] d)
	{
		var pairs = new List<KeyValuePair<string, Action<BinaryWriter>>>
		{
			new KeyValuePair<string, Action<BinaryWriter>>("n", w => Str(w, n)),
			new KeyValuePair<string, Action<BinaryWriter>>("a", w => Str(w, a.ToString())),
			new KeyValuePair<string, Action<BinaryWriter>>("p", w => Str(w, p.ToString())),
			new KeyValuePair<string, Action<BinaryWriter>>("s", w => Str(w, "0")),
		};
		if (t != null) pairs.Add(new KeyValuePair<string, Action<BinaryWriter>>("t", w => Str(w, t)));
		if (d.Length > 0) pairs.Add(new KeyValuePair<string, Action<BinaryWriter>>("d", w => Array(w, d.Select(x => (Action<BinaryWriter>)(y => Str(y, x))).ToList())));
		return w => Class(w, pairs);
	}

	// GameMain's Update and LateUpdate tick the loaders, sounds, position listeners and pools.
	static void Frames(int n = 1, float dt = 1f / 30f)
	{
		for (int i = 0; i < n; i++) EngineLoop.RunFrame(dt);
	}

	static long ResId(string key) { return ResCfgTools.GetResIdByKey(key); }

	[Fact]
	public void LuaLoadsABundledAssetWithItsDependencyAndReleasesItByRecycle()
	{
		// GetAsync gets the key with its .ga suffix, an id of 7 and a type of 4, while Pause gets
		// the bare key; the test expects the pause to hold that load and the callback to hand 7
		// and 4 back.
		Lua(@"Loaded = {}
			function OnLoaded(key, asset, assetType) Loaded[#Loaded + 1] = { key, asset, assetType } end
			CheapUtil.Cheaper.BundleLoaderManager.Instance:GetAsync('ui/prefab/panel.ga', 'OnLoaded', 7, 4)
			CheapUtil.Cheaper.BundleLoaderManager.Instance:Pause('ui/prefab/panel')");
		Frames(3);
		Assert.Equal(0.0, Lua("return #Loaded")[0]);
		Lua("CheapUtil.Cheaper.BundleLoaderManager.Instance:Resume('ui/prefab/panel')");
		Frames(3);

		object[] got = Lua("return #Loaded, Loaded[1][1], Loaded[1][2], Loaded[1][3]");
		Assert.Equal(new object[] { 1.0, 7.0 }, got.Take(2));
		Assert.Equal("Panel", ((GameObject)got[2]).name);
		Assert.NotNull(((GameObject)got[2]).transform.Find("Title"));
		// The panel prefab's UIObject is expected to list two entries, the first named Title.
		Assert.Equal(new object[] { "Title", 2.0 }, Lua("local list = Loaded[1][2]:GetComponent('UIObject').ObjList return list[0].name, list.Length"));
		Assert.Equal(4.0, got[3]);
		// Bundle 1 holds the panel and bundle 9 is its dependency; both stay cached while the
		// asset is in use.
		Assert.True(StreamingAssetLoader.Instance.ExistCachedAB(1));
		Assert.True(StreamingAssetLoader.Instance.ExistCachedAB(9));

		// One frame after Recycle, the asset and both bundles are expected to be gone.
		Lua("CheapUtil.Cheaper.BundleLoaderManager.Instance:Recycle(Loaded[1][2])");
		Frames();
		Assert.False(StreamingAssetLoader.Instance.ExistCachedAsset(ResId("ui/prefab/panel")));
		Assert.False(StreamingAssetLoader.Instance.ExistCachedAB(1));
		Assert.False(StreamingAssetLoader.Instance.ExistCachedAB(9));
	}

	[Fact]
	public void UnknownKeyCallsBackWithNull()
	{
		bool called = false;
		// A non-null start value, so the null check proves the callback wrote null.
		Object got = new GameObject("sentinel");
		StreamingAssetLoader.Instance.GetAsync("no/such/key", o => { called = true; got = o; });
		Frames(2);
		Assert.True(called);
		Assert.Null(got);
	}

	[Fact]
	public void SyncLoadOfAFreshBundleAnswersAtOnce()
	{
		object got = Lua("return CheapUtil.Cheaper.BundleLoaderManager.Instance:GetSync('effect/prefab/hit')")[0];
		Assert.Equal("Hit", ((Object)got).name);
		Lua("CheapUtil.Cheaper.BundleLoaderManager.Instance:Recycle(...)", got);
		Frames();
		Assert.False(StreamingAssetLoader.Instance.ExistCachedAsset(ResId("effect/prefab/hit")));
	}

	[Fact]
	public void FacadeCallsBackOnceWithNullForAMissingAssetInBothPackageModes()
	{
		try
		{
			foreach (bool separate in new[] { true, false })
			{
				GameMain.UseSepPakage = separate;
				int calls = 0;
				// The assertion runs inside the callback, and the count proves the callback ran
				// exactly once in each mode.
				BundleLoaderManager.Instance.GetAsync("ui/prefab/missing", o => { calls++; Assert.Null(o); });
				Frames(3);
				Assert.Equal(1, calls);
			}
		}
		finally
		{
			// UseSepPakage is static, so it is put back even when an assertion throws.
			GameMain.UseSepPakage = true;
		}
	}

	[Fact]
	public void UnbundledTextPrefersTheOverrideFolderAndLuaGetsATexture()
	{
		Write(Path.Combine(Application.dataPath, "Resources", "Config", "t", "a.json"), "packaged a");
		Write(Path.Combine(Application.dataPath, "Resources", "Config", "t", "b.json"), "packaged b");
		// ExportResourceAssetPath is joined by plain concatenation, so it must end with a
		// separator. a exists only under Resources, b exists in both places and is expected from
		// the override copy, and c, asked for with a lower-case prefix, exists only in the
		// override folder.
		Write(PathTools.ExportResourceAssetPath + "Config/t/b.json", "updated b");
		Assert.Equal("packaged a", Lua("return CheapUtil.Proxy.ResourcesProxy.SynLoadText('Config/t/a.json')")[0]);
		Assert.Equal("updated b", Lua("return CheapUtil.Proxy.ResourcesProxy.SynLoadText('Config/t/b.json')")[0]);
		Write(PathTools.ExportResourceAssetPath + "config/t/c.json", "updated c");
		string async = null;
		UnBundledLoadManager.Instance.GetTextAsync("config/t/c.json", t => async = t);

		Lua(@"function OnTexture(key, tex) Key, Tex = key, tex end
			CheapUtil.Proxy.ResourcesProxy.LoadSingleTexture('ui/tex/bg.png', 'OnTexture', 5)");
		Frames(2);
		object[] got = Lua("return Key, Tex");
		Assert.Equal("updated c", async);
		Assert.Equal(5.0, got[0]);
		Assert.Equal(1, ((Texture2D)got[1]).width);
		Lua("CheapUtil.Proxy.ResourcesProxy.UnBundledRecycle(Tex)");
		Frames(2);
	}

	[Fact]
	public void LuaGetsPooledInstancesOnTheNextTickAndTheyAreReused()
	{
		Lua(@"Pool = CheapUtil.Cheaper.CheaperPoolManager.Instance
			function OnPooled(key, go, assetType) Key, Pooled = key, go end
			Pool:Get('effect/prefab/hit.ga', 'OnPooled', 2, 3)");
		// After four frames, Lua is expected to hold the key 2 and the pooled instance.
		Frames(4);
		object[] got = Lua("return Key, Pooled");
		Assert.Equal(2.0, got[0]);
		GameObject hit = (GameObject)got[1];
		Assert.Equal("Hit", hit.name);
		Lua("Pool:Recycle(Pooled)");
		// Recycle deactivates the instance at once, without a frame, and SynGet hands the same
		// instance back active.
		Assert.False(hit.activeSelf);

		Assert.Same(hit, Lua("return Pool:SynGet('effect/prefab/hit', 3)")[0]);
		Assert.True(hit.activeSelf);
		Lua("Pool:RecycleAndDestroy(Pooled)");
		Frames();
		// Unity's overloaded == reports a destroyed object as null, which is how the destroy after
		// one frame is detected.
		Assert.True(hit == null);
	}

	[Fact]
	public void CollectPreloadsAndItsRecycleLeavesPooledCopiesAlone()
	{
		Dictionary<string, CheaperPoolManager.PreLoadAsset> got = null;
		CheaperPoolManager.Instance.GetCollect(1, d => got = d);
		Frames(6);
		Assert.NotNull(got);
		Assert.Equal(new[] { "click", "effect/prefab/hit" }, got.Keys.OrderBy(k => k));
		Object warmed = got["effect/prefab/hit"].asset;
		Assert.Equal("Hit", warmed.name);

		// The warmed copy went back to its pool: the next user gets it, and the collect's recycle
		// must not destroy it under that user.
		Object user = CheaperPoolManager.Instance.SynGet("effect/prefab/hit", (int)GameAssetType.EFFECT);
		Assert.Same(warmed, user);
		CheaperPoolManager.Instance.RecycleCollect(1);
		Frames();
		Assert.False(user == null);
		CheaperPoolManager.Instance.Recycle(user);

		// A collect recycled before its loads end: each load's asset is released when it arrives.
		CheaperPoolManager.Instance.GetCollect(1, d => { });
		CheaperPoolManager.Instance.RecycleCollect(1);
		Frames(6);
		Assert.False(StreamingAssetLoader.Instance.ExistCachedAsset(ResId("click")));
	}

	[Fact]
	public void AtlasSetIsReleasedTenSecondsAfterItsLastSpriteIsRecycled()
	{
		Lua(@"Atlas = CheapUtil.Cheaper.ImageSetLoadManager.Instance
			Sprites = {}
			function OnSprite(sprite, loaderKey, name) Sprites[loaderKey] = sprite end
			Atlas:Get('ui/atlas/icons', 'star.png', 'a', 'OnSprite')");
		Frames(4);
		Lua("Atlas:Get('ui/atlas/icons', 'moon.png', 'b', 'OnSprite')");
		Frames(2);
		object[] got = Lua("return Sprites.a, Sprites.b");
		Assert.Equal("star.png", ((Object)got[0]).name);
		Assert.Equal("moon.png", ((Object)got[1]).name);

		Lua("Atlas:Recycle(Sprites.a) Atlas:Recycle(Sprites.b)");
		// Forty frames of 0.5 s make 20 s after the last recycle, past the ten seconds the release
		// is expected to wait.
		Frames(40, 0.5f);
		Assert.False(StreamingAssetLoader.Instance.ExistCachedAsset(ResId("ui/atlas/icons")));
	}

	[Fact]
	public void LuaMusicCrossFadesAndSoundsEndCallBackAndAreSwept()
	{
		AudioSource bgm = GameObject.Find("BGMA").GetComponent<AudioSource>();
		Lua("Audio = CheapUtil.Proxy.AudioProxy Audio.PlayBG('bgm_a')");
		Frames(3);
		Assert.Equal("bgm_a", Lua("return Audio.GetCurBgmFilePath()")[0]);
		Assert.True(bgm.isPlaying);
		// The first call named the track without an extension and this one with .mp3, and the
		// current path is expected without it both times. Three frames in, the volume has dropped
		// below 1; twelve more end the fade at 1 on bgm_b.
		Lua("Audio.PlayBG('bgm_b.mp3')");
		Frames(3);
		Assert.True(bgm.volume < 1f);
		Frames(12);
		Assert.Equal("bgm_b", Lua("return Audio.GetCurBgmFilePath()")[0]);
		Assert.Equal(1f, bgm.volume);

		Lua(@"function Ended(name) EndedName = name end
			Audio.PlayUI('click') Audio.PlayObjCallBack('click', 'Ended')");
		// The two click plays are expected to be the only playing sources under BGM; clip names
		// are compared after dropping any folder and extension.
		AudioSource[] sounds = GameObject.Find("BGM").transform.GetComponentsInChildren<AudioSource>().Where(a => a.isPlaying).ToArray();
		Assert.Equal(2, sounds.Length);
		Assert.All(sounds, a => Assert.Equal("click", a.clip.name.Split('.')[0].Split('/').Last()));
		// After seventy frames, about 2.3 s, the callback has reported click and both sources are
		// stopped, without a clip and inactive.
		Frames(70);
		Assert.Equal("click", Lua("return EndedName")[0]);
		Assert.All(sounds, a => Assert.False(a.isPlaying || a.clip != null || a.gameObject.activeSelf));
	}

	[Fact]
	public void BackgroundVolumeFadesBeforeAnyMusicHasPlayed()
	{
		Lua("CheapUtil.Proxy.AudioProxy.StopChangeBgmTask(true) CheapUtil.Proxy.AudioProxy.SetBGVolumnGradual(0.5)");
		Frames(30);
		Assert.Equal(0.5f, GameObject.Find("BGMA").GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void ClipEvictedWhileInUseIsRevived()
	{
		var unloaded = new List<AudioClip>();
		// Capacity 1, with unloaded clips reported into the list. Adding b beyond capacity still
		// leaves a retrievable with nothing unloaded, and after shrinking to zero, b is still
		// returned.
		var cache = new LRUCache(1, unloaded.Add);
		AudioClip a = AudioClip.Create("a", 1, 1, 1, false), b = AudioClip.Create("b", 1, 1, 1, false);
		cache.add("a", a);
		cache.add("b", b);
		Assert.Same(a, cache.get("a"));
		Assert.Empty(unloaded);
		cache.ChangeCapacity(0);
		Assert.Same(b, cache.get("b"));
	}

	[Fact]
	public void DialogBackgroundsFollowTheProxy()
	{
		Camera cam = new GameObject("UICamera").AddComponent<Camera>();
		UIBgProxy.Init(cam, 5, 10f, new Vector2(1280, 720));
		UIBgProxy.Set(UIDialogBgType.Black, 7, 20f);
		UIBgProxy.Show(UIDialogBgType.Black, true);
		Canvas black = GameObject.Find("UIBgAlpha").GetComponent<Canvas>();
		Assert.True(black.enabled);
		Assert.Equal(7, black.sortingOrder);
		// HandleBlackClick is expected to return true while the black background shows and false
		// once it is hidden.
		Assert.True(UIBgProxy.HandleBlackClick());
		UIBgProxy.Hide(UIDialogBgType.Black);
		Assert.False(black.enabled);
		Assert.False(UIBgProxy.HandleBlackClick());
	}

	[Fact]
	public void LuaReadsTheDeviceAndGetsAScreenCapture()
	{
		// The empty chunk creates the Lua state first, so GameMain can be pointed at it before the
		// capture callback is registered.
		Lua("");
		ioo.gameMain.uluaMgr = lua;
		Lua(@"function Captured(tex) Shot = tex end
			Info, Reach = CheapUtil.Proxy.SystemInfoProxy.GetDeviceInfo(), CheapUtil.Proxy.SystemInfoProxy.GetNetworkReachability()
			CheapUtil.Proxy.ShareProxy.Capture('Captured')");
		Frames(2);
		object[] got = Lua("return Info, Reach, Shot");
		Assert.Matches("^{\"DeviceName\":\"Android\",\"Memory\":[1-9][0-9]*,\"CPUNumCores\":[1-9][0-9]*,\"CPUFreq\":[0-9]+}$", (string)got[0]);
		Assert.Equal(0.0, got[1]);
		Assert.Equal(Screen.width, ((Texture2D)got[2]).width);
		Lua("CheapUtil.Proxy.ShareProxy.ClearTexture()");
	}

	[Fact]
	public void StepListenersFireOnceTheObjectMoves()
	{
		GameObject walker = new GameObject("walker");
		Lua("CheapUtil.Proxy.StepDetectProxy.Regist(...)", walker);
		StepDetecter detecter = walker.GetComponent<StepDetecter>();
		Frames(3);
		Assert.Equal(0, detecter.steps);
		walker.transform.position = new Vector3(2, 0, 1);
		Frames(3);
		Assert.Equal(1, detecter.steps);
		Lua("CheapUtil.Proxy.StepDetectProxy.UnRegist(...)", walker);
		walker.transform.position = new Vector3(9, 0, 9);
		Frames(3);
		Assert.Equal(1, detecter.steps);
	}

	[Fact]
	public void PaletteAndPathNames()
	{
		// Six hex digits after # give an opaque colour; eight digits without # include alpha as
		// the last pair, here 1, 2, 3, 4.
		Assert.Equal(new Color32(255, 128, 0, 255), (Color32)CommonPalette.StringToColor("#FF8000"));
		Assert.Equal(new Color32(1, 2, 3, 4), (Color32)CommonPalette.StringToColor("01020304"));
		Assert.Equal("town_01", Util.GetPathName("scene/level/town_01.unity"));
	}

	[Fact]
	public void ALoadPausedAndResumedByOneRequesterIsNotStoppedByAnotherPausingItsShare()
	{
		Object a = null;
		bool b = false;
		StreamingAssetLoader.Instance.GetAsync("ui/prefab/panel", o => a = o);
		StreamingAssetLoader.Instance.GetAsync("ui/prefab/missing", o => b = true);
		// Both rows load from bundle 1, ui/panel.ga. The panel's load is paused and resumed, then
		// the missing asset's load is paused; the panel must still arrive within five frames while
		// the paused load never calls back.
		Assert.True(StreamingAssetLoader.Instance.Pause("ui/prefab/panel"));
		Assert.True(StreamingAssetLoader.Instance.Resume("ui/prefab/panel"));
		Assert.True(StreamingAssetLoader.Instance.Pause("ui/prefab/missing"));
		Frames(5);
		Assert.NotNull(a);
		Assert.False(b);
	}

	static Type Game(string name) { return typeof(StepDetecter).Assembly.GetType(name); }

	[Fact]
	public void TriggerTellsLuaOfEnterAndLeaveAndOneWayWallFollowsTheFacing()
	{
		Lua(@"Log = ''
			ColliderTriggerAgent = { OnColliderEnter = function() Log = Log .. 'enter;' end, OnColliderLeave = function() Log = Log .. 'leave;' end }");
		GameObject zone = new GameObject("zone");
		zone.AddComponent<BoxCollider>().isTrigger = true;
		// ColliderTrigger and SwitchWall are added by type name, and SwitchWall's public fields
		// are set by reflection to make it one-sided with the wall object as its real collider.
		zone.AddComponent(Game("TalnoRa.ColliderTrigger"));
		Component wall = zone.AddComponent(Game("TalnoRa.SwitchWall"));
		GameObject real = new GameObject("wall");
		wall.GetType().GetField("isSingleSide").SetValue(wall, true);
		wall.GetType().GetField("realCollider").SetValue(wall, real);
		GameObject walker = new GameObject("walker");
		walker.AddComponent<BoxCollider>();
		walker.AddComponent<Rigidbody>();
		// The walker starts at x 50, outside the trigger, and one frame settles it there before
		// the loop.
		walker.transform.position = new Vector3(50, 0, 0);
		Frames();
		foreach (float yaw in new[] { 180f, 0f })
		{
			walker.transform.rotation = Quaternion.Euler(0, yaw, 0);
			walker.transform.position = Vector3.zero;
			Frames();
			// Entering while facing yaw 180 is expected to leave the wall object inactive, and
			// facing yaw 0 to make it active; each pass enters and leaves once, which gives the
			// two pairs in the log.
			Assert.Equal(yaw == 0f, real.activeSelf);
			walker.transform.position = new Vector3(50, 0, 0);
			Frames();
		}
		Assert.Equal("enter;leave;enter;leave;", Lua("return Log")[0]);
	}
}
