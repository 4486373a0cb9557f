/*
 * Gives each test its own temp folder, saving the Application paths when the instance is created
 * and restoring them in Dispose. Dispose also deletes the folder, unloads light maps and clears
 * the pool manager's static instance and strategy. Tests that use the loaders call Data to write
 * the tables, configs and bundles and build the start scene, then call StartLua; the grid test
 * needs neither. Light-map and art configs are written per test with BinaryFormatter, and Frames
 * steps the loop at 1/30 s unless a step is given.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using LuaInterface;
using TalnoRa.Cheaper;
using UnityEngine;
using Xunit;
using static TestData;

/// <summary>
/// Scenes and their art through the game's own loaders, on a small data set made here: the
/// SimpleJSON asset tables naming scene-node, particle and level bundles (zips of prefab text under
/// StreamingAssets), blank light-map textures and BinaryFormatter configs under Resources.
/// </summary>
[Collection("Engine")]
public class SceneTests : IDisposable
{
	static readonly byte[] Png = Convert.FromBase64String(
		"iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");

	// String ids of the asset tables (kept apart from the other test classes' ids).
	static readonly Dictionary<int, string> Strings = new Dictionary<int, string>
	{
		{ 301, "scene/town_ground.ga" }, { 302, "town_ground" }, { 303, "scene/town_a.ga" }, { 304, "town_a" },
		{ 305, "scene/town_b.ga" }, { 306, "town_b" }, { 307, "scene/level/town_01.ga" }, { 308, "town_01" },
		{ 309, "scene/level/lost.ga" }, { 310, "lost" }, { 311, "effect/snow.ga" }, { 312, "snow" },
	};

	/// <summary>
	/// Field initializers run before the constructor body, so these capture the paths in force
	/// before they are redirected, for Dispose to restore.
	/// </summary>
	readonly string dataPath = Application.dataPath, streamingPath = Application.streamingAssetsPath, persistentPath = Application.persistentDataPath;
	readonly string work = Path.Combine(Path.GetTempPath(), "scene-tests-" + Guid.NewGuid().ToString("N"));
	LuaScriptMgr mgr;

	public SceneTests()
	{
		EngineLoop.Reset();
		Application.dataPath = work;
		Application.streamingAssetsPath = Path.Combine(work, "StreamingAssets");
		Application.persistentDataPath = Path.Combine(work, "persistent");
		// The _Output folder is where the grid test reads and writes its JSON.
		Directory.CreateDirectory(Path.Combine(work, "_Output"));
	}

	public void Dispose()
	{
		if (mgr != null)
			mgr.Destroy();
		LuaScriptMgr.Instance = null;
		NewLightMapLoader.UnLoad();
		EngineLoop.Reset();
		// The pool manager read this data set's pool configs; the next user reads its own.
		typeof(CheaperPoolManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		typeof(CheaperPoolManager).GetField("poolStrategy", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Application.dataPath = dataPath;
		Application.streamingAssetsPath = streamingPath;
		Application.persistentDataPath = persistentPath;
		Directory.Delete(work, true);
	}

	// ---- data ----

	static string Res(string path) { return MakeDir(Path.Combine(Application.dataPath, "Resources", path)); }

	static void Binary(string resource, object data)
	{
		using (FileStream f = File.Create(Res(resource)))
			new BinaryFormatter().Serialize(f, data);
	}

	// The SimpleJSON binary form: 1 array, 2 class, 3 string.
	static void Table(string resource, Action<BinaryWriter> root)
	{
		// The root action writes the whole file; disposing the writer closes it before any loader
		// reads it.
		using (var w = new BinaryWriter(File.Create(Res(resource)))) root(w);
	}
	/// <summary>
	/// Writes a class tag of 2 and a count of 4, then four length-prefixed keys, each followed by a
	/// string value; unlike the resource tests' rows, it has no t or d.
	/// </summary>
	static Action<BinaryWriter> Row(string n, int a, int p)
	{
		return w =>
		{
			w.Write((byte)2); w.Write(4);
			w.Write("n"); Str(w, n);
			w.Write("a"); Str(w, a.ToString());
			w.Write("p"); Str(w, p.ToString());
			w.Write("s"); Str(w, "0");
		};
	}

	/// <summary>Asset tables, pool configs, bundles; then the start scene as the host loads it.</summary>
	void Data()
	{
		File.WriteAllText(Res("Config/Assets/AssetPool_mark.json"), "{}");
		File.WriteAllText(Res("Config/Assets/AssetPreLoadCfg.json"), "[]");
		string quality = "{\"InitMaxTimePerFrame\":0.02,\"FinalMaxTimePerFrame\":0.03,\"IncreaseTimePerFrame\":0.001,\"CheckStopCount\":4}";
		File.WriteAllText(Res("Config/Assets/PoolTaskConfig.txt"), "{" + string.Join(",", Enumerable.Range(0, 4).Select(i => "\"" + i + "\":" + quality)) + "}");
		Table("Config/Assets/AssetCfg_id_byte.bytes", w =>
		{
			w.Write((byte)2); w.Write(Strings.Count);
			foreach (var kv in Strings) { w.Write(kv.Key.ToString()); Str(w, kv.Value); }
		});
		// Tag 1 with a count of 0: an empty array.
		Table("Config/Assets/Assetbundle_loadcfg_byte.bytes", w => { w.Write((byte)1); w.Write(0); });
		// For example, scene/prefab/town_a takes asset 304 (town_a) from bundle 303
		// (scene/town_a.ga).
		var rows = new[]
		{
			Row("scene/prefab/town_ground", 302, 301), Row("scene/prefab/town_a", 304, 303), Row("scene/prefab/town_b", 306, 305),
			Row("scene/level/town_01", 308, 307), Row("scene/level/lost", 310, 309), Row("effect/prefab/snow", 312, 311),
		};
		Table("Config/Assets/AssetCfg_map_byte.bytes", w => { w.Write((byte)1); w.Write(rows.Length); foreach (var r in rows) r(w); });
		Bundle("scene/town_ground.ga", "town_ground.prefab", "town_ground\n  floor: MeshRenderer\n");
		Bundle("scene/town_a.ga", "town_a.prefab", "town_a\n  house: MeshRenderer\n  tree: MeshRenderer\n");
		Bundle("scene/town_b.ga", "town_b.prefab", "town_b\n  wall: MeshRenderer\n");
		// No bundle is written for scene/level/lost even though its row exists, so loading it is
		// expected to fail.
		Bundle("scene/level/town_01.ga", "town_01.unity", "level");
		Bundle("effect/snow.ga", "snow.prefab", "snow\n  flakes: ParticleSystem\n");
		ResCfgTools.Init();
		Program.StartScene();
		new GameObject("GameMain").AddComponent<GameMain>();
	}

	void StartLua()
	{
		mgr = new LuaScriptMgr();
		mgr.Start();
	}

	object[] Lua(string code, params object[] args)
	{
		// There is no lazy start here, so StartLua must run first or mgr is null; a failed pcall
		// throws with the Lua error text.
		object chunk = mgr.CallLuaFunction("load", code)[0];
		object[] r = mgr.CallLuaFunction("pcall", new[] { chunk }.Concat(args).ToArray());
		if (!(bool)r[0])
			throw new Exception((string)r[1]);
		return r.Skip(1).ToArray();
	}

	static void Frames(int n, float dt = 1f / 30f)
	{
		for (int i = 0; i < n; i++)
			EngineLoop.RunFrame(dt);
	}

	static NodeChild Child(int index, int lightmap, bool offset)
	{
		// Every child gets the same scale-offset, but need is 1 only when an offset is requested,
		// and the test expects the offset to reach only those renderers.
		return new NodeChild { index = index, lightmapindex = lightmap, need = offset ? 1 : 0, lightmapScaleOffset = new Vector4(0.5f, 0.5f, 0.25f, 0f) };
	}

	// ---- tests ----

	[Fact]
	public void StreamedSceneLoadsItsFirstViewCallsLuaAndReleasesANodeThatLeftTheView()
	{
		Data();
		StartLua();
		// The config names the maps in mixed case while the files are lower case; the loaded
		// textures are expected under the lower-case names.
		foreach (int i in new[] { 0, 1, 2 })
			File.WriteAllBytes(Res("scene/lm/town_" + i + "_far.png"), Png);
		// Three nodes with one light map each. The ground is preloaded and has no bound; a spans x
		// 0 to 10 and b spans x 20 to 30, both over z 0 to 10; a's first child and b's child
		// request the offset.
		Binary("Scene/Output/LoadCfg/town.txt", new ScenceLoadConfig
		{
			m_NodeLightmapList = new[] { 0, 1, 2 }.Select(i => new NodeLightmap { index = i, farName = "Scene/LM/Town_" + i + "_Far" }).ToArray(),
			m_NodePrefabList = new[]
			{
				new NodePrefab { index = 0, prefabkey = "ground", spath = "scene/prefab/town_ground" },
				new NodePrefab { index = 1, prefabkey = "a", spath = "scene/prefab/town_a" },
				new NodePrefab { index = 2, prefabkey = "b", spath = "scene/prefab/town_b" },
			},
			m_PreGroundNodeList = new[] { new PreLoadNode { nodekey = "ground" } },
			m_PrePKNodeList = new PreLoadNode[0],
			m_NodeBoundList = new[]
			{
				new NodeBound { boundkey = "a", minx = 0, maxx = 10, minz = 0, maxz = 10 },
				new NodeBound { boundkey = "b", minx = 20, maxx = 30, minz = 0, maxz = 10 },
			},
			m_NodeConfigList = new[]
			{
				new NodeConfig { nodekey = "ground", m_NodeChildList = new[] { Child(0, 0, false) } },
				new NodeConfig { nodekey = "a", m_NodeChildList = new[] { Child(0, 1, true), Child(1, 1, false) } },
				new NodeConfig { nodekey = "b", m_NodeChildList = new[] { Child(0, 2, true) } },
			},
		});
		// Each node's prefab is expected to appear as a child of the slot named by its key under
		// the LightmapRootObj root.
		GameObject root = new GameObject("scene") { tag = "LightmapRootObj" };
		Transform[] slots = new[] { "ground", "a", "b" }.Select(n => new GameObject(n).transform).ToArray();
		foreach (Transform t in slots) t.SetParent(root.transform);

		// Loads with the view 0,0 to 10,10 and passes town-1 to be handed back; the callback has
		// not run when Load returns.
		object[] loading = Lua(@"
			local root = ...
			ready = {}
			function OnTownReady(data) ready[#ready + 1] = data end
			town = SceneLoaderProxy.New()
			town:Load('town', root, 'OnTownReady', 'town-1', 0, 0, 10, 10)
			return #ready", root.transform);
		Assert.Equal(0.0, Convert.ToDouble(loading[0]));
		Frames(5);

		object[] r = Lua("return #ready, ready[1], SceneLoaderProxy.GetGroundPath('town')");
		Assert.Equal(1.0, Convert.ToDouble(r[0]));
		Assert.Equal("town-1", r[1]);
		Assert.Equal("scene/prefab/town_ground", r[2]);
		// The ground and a are loaded; b's bound starts at x 20, outside the view, so its slot is
		// empty.
		Assert.Equal(1, slots[0].childCount);
		Assert.Equal(1, slots[1].childCount);
		Assert.Equal(0, slots[2].childCount);
		MeshRenderer house = slots[1].GetChild(0).Find("house").GetComponent<MeshRenderer>();
		MeshRenderer tree = slots[1].GetChild(0).Find("tree").GetComponent<MeshRenderer>();
		// house is a's first child, with need 1, and takes the offset; tree, with need 0, keeps
		// its own.
		Assert.Equal(1, house.lightmapIndex);
		Assert.Equal(new Vector4(0.5f, 0.5f, 0.25f, 0f), house.lightmapScaleOffset);
		Assert.Equal(1, tree.lightmapIndex);
		Assert.NotEqual(new Vector4(0.5f, 0.5f, 0.25f, 0f), tree.lightmapScaleOffset);
		// Map 1 is loaded with a; map 2 stays empty until b is loaded.
		Assert.Equal("town_1_far", LightmapSettings.lightmaps[1].lightmapFar.name);
		Assert.Null(LightmapSettings.lightmaps[2].lightmapFar);

		// Widening the view brings in b: every node is loaded now.
		Assert.False((bool)Lua("return town:CheckBound(0, 0, 30, 10, 0, 1)")[0]);
		Frames(5);
		Assert.Equal(1, slots[2].childCount);
		Assert.Equal(2, slots[2].GetChild(0).Find("wall").GetComponent<MeshRenderer>().lightmapIndex);

		// The view moves onto b alone: a is released after five seconds out of view, with its
		// light map; the ground stays.
		Lua("town:CheckBound(20, 0, 30, 10, 3, 1)");
		// After the first such check a is still there; after the second it is gone along with map
		// 1, while map 2 and the ground remain.
		Frames(1);
		Assert.Equal(1, slots[1].childCount);
		Lua("town:CheckBound(20, 0, 30, 10, 3, 1)");
		Frames(1);
		Assert.Equal(0, slots[1].childCount);
		Assert.Null(LightmapSettings.lightmaps[1].lightmapFar);
		Assert.NotNull(LightmapSettings.lightmaps[2].lightmapFar);
		Assert.Equal(1, slots[0].childCount);
		Assert.Equal(1, slots[2].childCount);
		// Later loads do not call the ready callback again.
		Assert.Equal(1.0, Convert.ToDouble(Lua("return #ready")[0]));

		Lua("town:Clear()");
		Frames(1);
		Assert.Equal(0, slots[0].childCount + slots[2].childCount);
		// Clear is expected to release every node and leave no light maps set.
		Assert.Null(LightmapSettings.lightmaps);
	}

	[Fact]
	public void LevelBundleLoadsAndReleasesAndFailuresCallBackFalse()
	{
		Data();
		StartLua();
		Lua(@"
			levels = {}
			function OnLevel(lsn, asset, ok) levels[#levels + 1] = lsn .. '=' .. tostring(ok) end
			local R = CheapUtil.Proxy.ResourcesProxy
			R.LoadLevelAsset('Scene/Level/Town_01', 'OnLevel', 'town')
			R.LoadLevelAsset('scene/level/lost', 'OnLevel', 'lost')
			R.LoadLevelAsset('scene/level/none', 'OnLevel', 'none')");
		// The mixed-case path is expected to load; lost has a row but no bundle, and none has no
		// row, so both report false. Sorting makes the order of the callbacks irrelevant.
		Frames(3);
		object[] r = Lua("table.sort(levels) return table.concat(levels, ' ')");
		Assert.Equal("lost=false none=false town=true", r[0]);
		// Exactly one loaded bundle must hold the level, or Single throws.
		AssetBundle level = AssetBundle.GetAllLoadedAssetBundles().Single(b => b.Contains("town_01.unity"));

		// The result is checked without a frame, so the bundle must be unloaded within the call.
		Lua("CheapUtil.Proxy.ResourcesProxy.RecycleLevelAsset('scene/level/town_01')");
		Assert.DoesNotContain(level, AssetBundle.GetAllLoadedAssetBundles());
	}

	[Fact]
	public void ArtConfigIsAppliedToTheLightMapRoot()
	{
		Data();
		StartLua();
		File.WriteAllBytes(Res("scene/lm/art_0_far.png"), Png);
		File.WriteAllBytes(Res("scene/lm/art_1_far.png"), Png);
		File.WriteAllBytes(Res("scene/lm/art_1_near.png"), Png);
		// Two light-map pairs, the first with an empty near name, and two per-renderer entries.
		Binary("Scene/Output/ArtCfg/art.txt", new SceneData
		{
			light = new PrefabLightData
			{
				lightDatas = new[]
				{
					new CellLightData { lightmapIndex = 1, lightmapScaleOffset = new Vector4(1, 1, 0.5f, 0.5f) },
					new CellLightData { lightmapIndex = 0, lightmapScaleOffset = new Vector4(2, 2, 0, 0) },
				},
				fileNamePairs = new[]
				{
					new LightMapFilePair { farName = "Scene/LM/Art_0_Far", nearName = "" },
					new LightMapFilePair { farName = "Scene/LM/Art_1_Far", nearName = "Scene/LM/Art_1_Near" },
				},
				lightmapsMode = LightmapsMode.CombinedDirectional,
			},
		});
		GameObject root = new GameObject("art") { tag = "LightmapRootObj" };
		MeshRenderer rock = new GameObject("rock").AddComponent<MeshRenderer>();
		MeshRenderer bridge = new GameObject("bridge").AddComponent<MeshRenderer>();
		bridge.gameObject.AddComponent<SceneOffsetEnable>();
		rock.transform.SetParent(root.transform);
		bridge.transform.SetParent(root.transform);

		Lua("ArtToolLogicApi.Load('art') ArtToolLogicApi.ApplyLightMap()");

		Assert.Equal(LightmapsMode.CombinedDirectional, LightmapSettings.lightmapsMode);
		Assert.Equal(new[] { "art_0_far", "art_1_far" }, LightmapSettings.lightmaps.Select(l => l.lightmapFar.name));
		Assert.Equal("art_1_near", LightmapSettings.lightmaps[1].lightmapNear.name);
		// rock, the first child, takes index 1 from the first entry and bridge takes 0 from the
		// second; only bridge, which carries SceneOffsetEnable, also takes its entry's
		// scale-offset.
		Assert.Equal(1, rock.lightmapIndex);
		Assert.Equal(0, bridge.lightmapIndex);
		Assert.NotEqual(new Vector4(1, 1, 0.5f, 0.5f), rock.lightmapScaleOffset);
		Assert.Equal(new Vector4(2, 2, 0, 0), bridge.lightmapScaleOffset);
		// Applying the light map is expected to mark the root and its children static.
		Assert.True(rock.gameObject.isStatic && root.isStatic);

		Lua("ArtToolLogicApi.Clear()");
		Assert.Null(LightmapSettings.lightmaps);
	}

	[Fact]
	public void QualitySwitchesReachTheCameraAndTheScene()
	{
		Data();
		StartLua();
		// The main camera comes from the start scene that Data builds.
		Camera cam = Camera.main;
		ParticleSystem fountain = new GameObject("fountain").AddComponent<ParticleSystem>();
		GameObject effects = new GameObject("effects") { tag = "SceneEffect" };
		fountain.transform.SetParent(effects.transform);

		Lua(@"
			local A = ArtToolLogicApi
			A.SetCameraCull(40, 20)
			A.SetCameraFarClip(500)
			A.SetAntiAliasing(3)
			A.FogKey(true)
			A.SceneParticleKey(false)
			A.InitSceneConfig()");

		// The expected values put 40 on layer 0 and 20 on layer 8.
		Assert.Equal(40f, cam.layerCullDistances[0]);
		Assert.Equal(20f, cam.layerCullDistances[8]);
		Assert.Equal(500f, cam.farClipPlane);
		// An argument of 3 is expected to give 4 samples.
		Assert.Equal(4, QualitySettings.antiAliasing);
		Assert.True(RenderSettings.fog);
		// With scene particles off, applying the scene config deactivates the particle object
		// under the SceneEffect-tagged parent.
		Assert.False(fountain.gameObject.activeSelf);
	}

	[Fact]
	public void ScreenParticlePlaysInsideItsDateWindowAndStopsOutsideIt()
	{
		Data();
		StartLua();
		Camera cam = Camera.main;
		EnvironmentParticle env = cam.GetComponent<EnvironmentParticle>();
		DateTime today = DateTime.Today;
		// Formats a date d days from today as yyyy-MM-dd.
		string Day(int d) { return today.AddDays(d).ToString("yyyy-MM-dd"); }

		// Inside the window, in the playing phase of a day-long cycle from midnight.
		Lua("local env, from, to = ... env:SetData(from, to, '00:00:00', '86400', '10') env:SetInstance('effect/prefab/snow')", env, Day(-1), Day(1));
		Frames(4);
		ParticleSystem flakes = cam.GetComponentInChildren<ParticleSystem>();
		Assert.True(flakes.isPlaying);

		// The window closes: the five-minute recheck stops the particles, and switching the
		// effect off and on again outside the window does not restart them.
		Lua("local env, from, to = ... env:SetData(from, to, '00:00:00', '86400', '10')", env, Day(-5), Day(-2));
		// A single frame of 301 s passes the five-minute recheck in one step.
		Frames(1, 301f);
		Assert.False(flakes.isPlaying);
		Lua("ArtToolLogicApi.EnvironmentParticleKey(false) ArtToolLogicApi.EnvironmentParticleKey(true)");
		Assert.False(flakes.isPlaying);

		// A player effect revoked while it loads is not shown when the load ends.
		Lua("local env = ... env:RevokeEffect(true, 'effect/prefab/snow') env:RevokeEffect(false, '')", env);
		Frames(4);
		// Four frames after the revoke, no particle system under the camera is playing.
		Assert.DoesNotContain(cam.GetComponentsInChildren<ParticleSystem>(), p => p.isPlaying);
	}

	static AreaRandomGrids Grids(string fileName, float cellWidth)
	{
		// A 10 by 10 zone at (10,0,20); fileName sets the name of the saved
		// _Output/<fileName>.json.
		AreaRandomGrids grids = new GameObject("grids").AddComponent<AreaRandomGrids>();
		grids.transform.position = new Vector3(10, 0, 20);
		grids.ZoneWidth = grids.ZoneHeight = 10;
		grids.CellWidth = cellWidth;
		grids.fileName = fileName;
		grids.OnDrawGizmos();
		return grids;
	}

	[Fact]
	public void SavedGridsImportAsTheSameCells()
	{
		// Cells saved by one tool and imported by another save the same again.
		string saved = Path.Combine(work, "_Output", "a.json");
		// Two cells at a cell size of 0.5, written in the stored form.
		File.WriteAllText(saved, "{\"size\": 0.5, \"data\": [{\"lx\": 5.5, \"lz\": 16.0, \"y\": 1.25}, {\"lx\": 9.0, \"lz\": 21.5, \"y\": 0.0}]}");
		AreaRandomGrids first = Grids("b", 0.5f);
		first.ImportRandomAreaGrid(saved);
		first.Save();
		AreaRandomGrids second = Grids("c", 0.5f);
		// The second grid imports the first grid's output, so identical files show that importing
		// and saving keep the cells unchanged.
		second.ImportRandomAreaGrid(Path.Combine(work, "_Output", "b.json"));
		second.Save();

		string b = File.ReadAllText(Path.Combine(work, "_Output", "b.json"));
		Assert.Equal(b, File.ReadAllText(Path.Combine(work, "_Output", "c.json")));
		// The saved form puts a space on each side of the colon.
		Assert.Contains("\"lx\" : 5.5", b);
		Assert.Contains("\"lz\" : 21.5", b);
	}
}
