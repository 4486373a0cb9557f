using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using TalnoRa;
using TalnoRa.Cheaper;
using TalnoRa.Proxy;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// The resource loaders, pools and sounds of src/TalnoRa on a small data set made here: the three
/// SimpleJSON asset tables, the JSON configs the start chain reads, and asset bundles (zips of
/// files in the Resources formats) under a StreamingAssets folder. The singletons are built once
/// for the whole class, as the game builds them once.
/// </summary>
[Collection("Engine")]
public class ResourcesAudioTests
{
	static readonly string Root = Path.Combine(Path.GetTempPath(), "i5-res-" + Guid.NewGuid().ToString("N"));
	static bool ready;

	// String ids of the asset tables: bundle paths and asset names.
	static readonly Dictionary<int, string> Strings = new Dictionary<int, string>
	{
		{ 1, "ui/panel.ga" }, { 2, "Panel" }, { 3, "effect/hit.ga" }, { 4, "Hit" }, { 5, "ui/atlas/icons.ga" },
		{ 6, "icons" }, { 7, "music/sound/click.ga" }, { 8, "click" }, { 9, "common/shared.ga" }, { 10, "Missing" },
	};

	static readonly byte[] Png = Convert.FromBase64String(
		"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");

	static void Setup()
	{
		if (ready) return;
		ready = true;
		EngineLoop.Reset();
		Application.dataPath = Path.Combine(Root, "Assets");
		Application.streamingAssetsPath = Path.Combine(Root, "Assets", "StreamingAssets");
		Application.persistentDataPath = Path.Combine(Root, "persistent");
		string config = Path.Combine(Application.dataPath, "Resources", "Config");
		Write(Path.Combine(config, "Music", "ui.json"), "{\"data\":{\"click\":\"click.wav\"}}");
		Write(Path.Combine(config, "Music", "poolCfg.json"),
			"{\"data\":{\"audioClipPoolCapacity\":1,\"audioGameObjPoolCapacity\":2,\"audioChangePercentPerFrame\":0.25}}");
		Write(Path.Combine(config, "Assets", "AssetPool_mark.json"), "{\"effect/prefab/hit\":" + (30 << 16 | 10 << 8 | 1) + "}");
		string quality = "{\"InitMaxTimePerFrame\":0.02,\"FinalMaxTimePerFrame\":0.03,\"IncreaseTimePerFrame\":0.001,\"CheckStopCount\":4}";
		Write(Path.Combine(config, "Assets", "PoolTaskConfig.txt"),
			"{" + string.Join(",", Enumerable.Range(0, 4).Select(i => "\"" + i + "\":" + quality)) + "}");
		Write(Path.Combine(config, "Assets", "AssetPreLoadCfg.json"),
			"[{\"id\":1,\"a\":[\"effect/prefab/hit\",\"3\",\"click\",\"6\"]}]");
		File.WriteAllBytes(Path.Combine(config, "Assets", "AssetCfg_id_byte.bytes"),
			Table(w => Class(w, Strings.Select(kv => new KeyValuePair<string, Action<BinaryWriter>>(kv.Key.ToString(), x => Str(x, kv.Value))))));
		File.WriteAllBytes(Path.Combine(config, "Assets", "Assetbundle_loadcfg_byte.bytes"), Table(w => Array(w, new Action<BinaryWriter>[0])));
		File.WriteAllBytes(Path.Combine(config, "Assets", "AssetCfg_map_byte.bytes"), Table(w => Array(w, new Action<BinaryWriter>[]
		{
			Row("ui/prefab/panel", 2, 1, null, "9"), Row("effect/prefab/hit", 4, 3, null), Row("ui/atlas/icons", 6, 5, "4"),
			Row("click", 8, 7, "2"), Row("ui/prefab/missing", 10, 1, null),
		})));
		// Resources: an unbundled texture and a sound.
		File.WriteAllBytes(Path.Combine(Application.dataPath, "Resources", "ui", "tex", "bg.png").Also(MakeDir), Png);
		File.WriteAllBytes(Path.Combine(Application.dataPath, "Resources", "sfx", "beep.wav").Also(MakeDir), new byte[16]);
		// Bundles.
		Bundle("ui/panel.ga", "Panel.prefab", "Panel\n  Title: Transform\n");
		Bundle("effect/hit.ga", "Hit.prefab", "Hit\n");
		Bundle("common/shared.ga", "shared.txt", "shared");
		Bundle("ui/atlas/icons.ga", "icons.png", Png, "star.png", Png, "moon.png", Png);
		Bundle("music/sound/click.ga", "click.wav", new byte[16]);
		File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, "bgm_a.mp3"), new byte[16]);
		File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, "bgm_b.mp3"), new byte[16]);
		ResCfgTools.Init();
		// The start scene's objects that the code finds by name.
		new GameObject("GameMain").AddComponent<GameMain>();
		new GameObject("BGMA").AddComponent<AudioSource>();
		new GameObject("BGM");
		new GameObject("CheaperRoot");
	}

	static string MakeDir(string file) { Directory.CreateDirectory(Path.GetDirectoryName(file)); return file; }
	static void Write(string file, string text) { File.WriteAllText(MakeDir(file), text); }

	static void Bundle(string path, params object[] entries)
	{
		using (var zip = new ZipArchive(File.Create(MakeDir(Path.Combine(Application.streamingAssetsPath, path))), ZipArchiveMode.Create))
			for (int i = 0; i < entries.Length; i += 2)
			{
				byte[] data = entries[i + 1] as byte[] ?? Encoding.UTF8.GetBytes((string)entries[i + 1]);
				using (Stream s = zip.CreateEntry((string)entries[i]).Open()) s.Write(data, 0, data.Length);
			}
	}

	// The SimpleJSON binary form: 1 array, 2 class, 3 string.
	static byte[] Table(Action<BinaryWriter> root)
	{
		var m = new MemoryStream();
		using (var w = new BinaryWriter(m)) root(w);
		return m.ToArray();
	}
	static void Str(BinaryWriter w, string s) { w.Write((byte)3); w.Write(s); }
	static void Array(BinaryWriter w, IList<Action<BinaryWriter>> items) { w.Write((byte)1); w.Write(items.Count); foreach (var i in items) i(w); }
	static void Class(BinaryWriter w, IEnumerable<KeyValuePair<string, Action<BinaryWriter>>> pairs)
	{
		var list = pairs.ToList();
		w.Write((byte)2); w.Write(list.Count);
		foreach (var kv in list) { w.Write(kv.Key); kv.Value(w); }
	}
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

	// One frame as GameMain runs it: Update's ticks, the engine's frame, LateUpdate's pool tick.
	static void Frames(int n = 1, float dt = 1f / 30f)
	{
		for (int i = 0; i < n; i++)
		{
			StreamingAssetLoader.Instance.Tick(dt);
			CoroutineManager.Instance.Tick(dt);
			CheapAudioManager.Instance.Tick(dt);
			ImageSetLoadManager.Instance.Tick(dt);
			PosTrackTick.Invoke(PosTrackInstance.GetValue(null, null), new object[] { dt });
			EngineLoop.RunFrame(dt);
			CheaperPoolManager.Instance.Tick(dt);
		}
	}

	// GameMain.Update also ticks PosTrackManager, which is internal to the game assembly.
	static readonly Type PosTrack = typeof(StepDetecter).Assembly.GetType("TalnoRa.PosTrackManager");
	static readonly System.Reflection.PropertyInfo PosTrackInstance = PosTrack.GetProperty("Instance");
	static readonly System.Reflection.MethodInfo PosTrackTick = PosTrack.GetMethod("Tick");

	static long ResId(string key) { return ResCfgTools.GetResIdByKey(key); }

	public ResourcesAudioTests() { Setup(); }

	[Fact]
	public void BundledAssetLoadsWithItsDependencyAndIsUnloadedWhenReleased()
	{
		Object got = null;
		int calls = 0;
		StreamingAssetLoader.Instance.GetAsync("ui/prefab/panel", o => { got = o; calls++; });
		Assert.Null(got);
		Frames(3);

		Assert.Equal(1, calls);
		Assert.Equal("Panel", got.name);
		Assert.NotNull(((GameObject)got).transform.Find("Title"));
		Assert.True(StreamingAssetLoader.Instance.ExistCachedAB(1));
		Assert.True(StreamingAssetLoader.Instance.ExistCachedAB(9));

		Assert.True(StreamingAssetLoader.Instance.Recycle("ui/prefab/panel"));
		Frames();
		Assert.False(StreamingAssetLoader.Instance.ExistCachedAsset(ResId("ui/prefab/panel")));
		Assert.False(StreamingAssetLoader.Instance.ExistCachedAB(1));
		Assert.False(StreamingAssetLoader.Instance.ExistCachedAB(9));
	}

	[Fact]
	public void UnknownKeyCallsBackWithNull()
	{
		bool called = false;
		Object got = new GameObject("sentinel");
		StreamingAssetLoader.Instance.GetAsync("no/such/key", o => { called = true; got = o; });
		Frames(2);
		Assert.True(called);
		Assert.Null(got);
	}

	[Fact]
	public void SyncLoadOfAFreshBundleAnswersAtOnce()
	{
		Object got = BundleLoaderManager.Instance.GetSync("effect/prefab/hit");
		Assert.NotNull(got);
		Assert.Equal("Hit", got.name);
		BundleLoaderManager.Instance.Recycle(got);
		Frames();
		Assert.False(StreamingAssetLoader.Instance.ExistCachedAsset(ResId("effect/prefab/hit")));
	}

	[Fact]
	public void FacadeCallsBackOnceWithNullForAMissingAsset()
	{
		int calls = 0;
		BundleLoaderManager.Instance.GetAsync("ui/prefab/missing", o => { calls++; Assert.Null(o); });
		Frames(3);
		Assert.Equal(1, calls);
	}

	[Fact]
	public void UnbundledTextPrefersTheOverrideFolder()
	{
		Write(Path.Combine(Application.dataPath, "Resources", "Config", "t", "a.json"), "packaged a");
		Write(Path.Combine(Application.dataPath, "Resources", "Config", "t", "b.json"), "packaged b");
		Write(PathTools.ExportResourceAssetPath + "Config/t/b.json", "updated b");
		Assert.Equal("packaged a", ResourcesProxy.SynLoadText("Config/t/a.json"));
		Assert.Equal("updated b", ResourcesProxy.SynLoadText("Config/t/b.json"));

		Texture2D tex = UnBundledLoadManager.Instance.GetAsset<Texture2D>("ui/tex/bg.png");
		Assert.NotNull(tex);
		UnBundledLoadManager.Instance.Recycle(tex);
		Frames(2);
	}

	[Fact]
	public void PooledInstancesAreHandedOutOnTheNextTickAndReused()
	{
		Object got = null;
		CheaperPoolManager.Instance.Get("effect/prefab/hit.ga", o => got = o, GameAssetType.EFFECT);
		Frames(4);
		Assert.NotNull(got);
		Assert.Equal("Hit", got.name);
		CheaperPoolManager.Instance.Recycle(got);
		Assert.False(((GameObject)got).activeSelf);

		Object again = CheaperPoolManager.Instance.SynGet("effect/prefab/hit", (int)GameAssetType.EFFECT);
		Assert.Same(got, again);
		Assert.True(((GameObject)again).activeSelf);
		CheaperPoolManager.Instance.RecycleAndDestroy(again);
		Frames();
		Assert.True(again == null);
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
	}

	[Fact]
	public void AtlasSetIsReleasedTenSecondsAfterItsLastSpriteIsRecycled()
	{
		Object star = null, moon = null;
		ImageSetLoadManager.Instance.Get("ui/atlas/icons", "star.png", o => star = o);
		Frames(4);
		Assert.Equal("star.png", star.name);
		ImageSetLoadManager.Instance.Get("ui/atlas/icons", "moon.png", o => moon = o);
		Frames(2);
		Assert.Equal("moon.png", moon.name);

		ImageSetLoadManager.Instance.Recycle(star);
		ImageSetLoadManager.Instance.Recycle(moon);
		Frames(40, 0.5f);
		Assert.False(StreamingAssetLoader.Instance.ExistCachedAsset(ResId("ui/atlas/icons")));
	}

	[Fact]
	public void MusicCrossFadesAndSoundsEndAndAreSwept()
	{
		AudioSource bgm = GameObject.Find("BGMA").GetComponent<AudioSource>();
		AudioProxy.PlayBG("bgm_a");
		Frames(3);
		Assert.Equal("bgm_a", AudioProxy.GetCurBgmFilePath());
		Assert.True(bgm.isPlaying);
		AudioProxy.PlayBG("bgm_b.mp3");
		Frames(3);
		Assert.True(bgm.volume < 1f);
		Frames(12);
		Assert.Equal("bgm_b", AudioProxy.GetCurBgmFilePath());
		Assert.Equal(1f, bgm.volume);

		AudioProxy.PlayUI("click");
		Transform root = GameObject.Find("BGM").transform;
		AudioSource sound = root.GetComponentsInChildren<AudioSource>().Single(a => a.isPlaying);
		Assert.Equal("click", sound.clip.name.Split('.')[0].Split('/').Last());
		Frames(70);
		Assert.False(sound.isPlaying);
		Assert.Null(sound.clip);
		Assert.False(sound.gameObject.activeSelf);
	}

	[Fact]
	public void ClipEvictedWhileInUseIsRevived()
	{
		var unloaded = new List<AudioClip>();
		var cache = new LRUCache(1, unloaded.Add);
		AudioClip a = AudioClip.Create("a", 1, 1, 1, false), b = AudioClip.Create("b", 1, 1, 1, false);
		cache.add("a", a);
		cache.add("b", b);
		Assert.Same(a, cache.get("a"));
		Assert.Empty(unloaded);
	}

	[Fact]
	public void DialogBackgroundsFollowTheProxy()
	{
		foreach (string name in new[] { "UIBgBlur", "UIBgAlpha", "UIBgNone" })
			if (GameObject.Find(name) == null) new GameObject(name).AddComponent(Type.GetType(name + ", Game"));
		Camera cam = new GameObject("UICamera").AddComponent<Camera>();
		UIBgProxy.Init(cam, 5, 10f, new Vector2(1280, 720));
		UIBgProxy.Set(UIDialogBgType.Black, 7, 20f);
		UIBgProxy.Show(UIDialogBgType.Black, true);
		Canvas black = GameObject.Find("UIBgAlpha").GetComponent<Canvas>();
		Assert.True(black.enabled);
		Assert.Equal(7, black.sortingOrder);
		Assert.True(UIBgProxy.HandleBlackClick());
		UIBgProxy.Hide(UIDialogBgType.Black);
		Assert.False(black.enabled);
		Assert.False(UIBgProxy.HandleBlackClick());
	}

	[Fact]
	public void StepListenersFireOnceTheObjectMoves()
	{
		GameObject walker = new GameObject("walker");
		StepDetectProxy.Regist(walker);
		StepDetecter detecter = walker.GetComponent<StepDetecter>();
		Frames(3);
		Assert.Equal(0, detecter.steps);
		walker.transform.position = new Vector3(2, 0, 1);
		Frames(3);
		Assert.Equal(1, detecter.steps);
		StepDetectProxy.UnRegist(walker);
		walker.transform.position = new Vector3(9, 0, 9);
		Frames(3);
		Assert.Equal(1, detecter.steps);
	}

	[Fact]
	public void PaletteAndPathNames()
	{
		Assert.Equal(new Color32(255, 128, 0, 255), (Color32)CommonPalette.StringToColor("#FF8000"));
		Assert.Equal(new Color32(1, 2, 3, 4), (Color32)CommonPalette.StringToColor("01020304"));
		Assert.Equal("town_01", Util.GetPathName("scene/level/town_01.unity"));
	}
}

static class TestPathExtensions
{
	public static string Also(this string s, Func<string, string> f) { return f(s); }
}
