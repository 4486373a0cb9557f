/*
 * Checks the Lua bridge on its own, without the start chain. It covers wrapped C# objects and
 * enums in scripts, how wrapper errors reach pcall and C# callers, and how GameMain loads and runs
 * a packed script archive. Each test starts its own LuaScriptMgr, and Dispose destroys whichever
 * instance is current. Pack writes the archive files that the config load reads.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using LuaInterface;
using UnityEngine;
using Xunit;

public class LuaTests : IDisposable
{
	public void Dispose()
	{
		if (LuaScriptMgr.Instance != null)
			LuaScriptMgr.Instance.Destroy();
	}

	static LuaScriptMgr Started()
	{
		LuaScriptMgr mgr = new LuaScriptMgr();
		mgr.Start();
		return mgr;
	}

	// Runs a Lua chunk with arguments under pcall; answers what pcall answers.
	static object[] Run(LuaScriptMgr mgr, string code, params object[] args)
	{
		// load compiles the chunk without running it; pcall then runs it with the arguments, so
		// errors come back as false plus a message instead of being thrown.
		object chunk = mgr.CallLuaFunction("load", code)[0];
		return mgr.CallLuaFunction("pcall", new[] { chunk }.Concat(args).ToArray());
	}

	[Fact]
	public void ScriptsUseWrappedObjectsAndTheirBaseMembers()
	{
		LuaScriptMgr mgr = Started();
		StepEvent_Effect step = new GameObject("a").AddComponent<StepEvent_Effect>();
		StepEvent_Effect other = new GameObject("b").AddComponent<StepEvent_Effect>();

		object[] r = Run(mgr, @"
			local e, other, move = ...
			Kept, KeptOther = e, other
			e.Id = 5
			e.path = 'fx/' .. e.path
			e.eventType = move
			local mode = UnityEngine.ParticleSystemScalingMode
			return e:GetId(), e:GetStepEventType(), e.eventType == move, e == other,
				ObjectUtil.CheckDestroyed(e), mode.IntToEnum(2) == mode.Shape, mode.Local",
			step, other, FXEventType.ET_Move);

		// The first value is pcall's success flag; the step event type comes back as a number, and
		// e == other is false while both objects are alive.
		Assert.Equal(new object[] { true, 5.0, 4.0, true, false, false, true, ParticleSystemScalingMode.Local }, r);
		Assert.Equal(5, step.Id);
		Assert.Equal("fx/", step.path);

		// Two destroyed objects are different userdata that __eq finds equal, as Unity's == does.
		UnityEngine.Object.DestroyImmediate(step);
		UnityEngine.Object.DestroyImmediate(other);
		// CheckDestroyed now reports the destroyed object.
		r = Run(mgr, "return Kept == KeptOther, ObjectUtil.CheckDestroyed(Kept)");
		Assert.Equal(new object[] { true, true, true }, r);
	}

	[Fact]
	public void WrapErrorsReachPcallAndCallers()
	{
		LuaScriptMgr mgr = Started();
		StepEvent_Effect step = new GameObject("a").AddComponent<StepEvent_Effect>();

		object[] r = Run(mgr, @"
			local e = ...
			local function message(f) local ok, m = pcall(f); return not ok and m end
			return message(StepEvent_Effect.New),
				message(function() return StepEventBase.Id end),
				message(function() return e.GetId() end),
				message(function() UrlUtil.Instance = nil end),
				e:GetId()", step);

		// message answers false for a call that succeeds, so only failing calls show an error;
		// r[0] is pcall's own flag.
		Assert.Equal(true, r[0]);
		Assert.Equal("StepEvent_Effect class does not have a constructor function", r[1]);
		Assert.Equal("unknown member name Id", r[2]);
		// Calling GetId with a dot passes no self, which fails with an argument error.
		Assert.Contains("arguments", (string)r[3]);
		// Assigning the static Instance from Lua is refused as read-only.
		Assert.Contains("read-only", (string)r[4]);
		Assert.Equal(0.0, r[5]);
		// Called directly from C#, the same error is thrown as a LuaScriptException.
		Exception e = Assert.Throws<LuaScriptException>(() => mgr.CallLuaFunction("StepEvent_Effect.New"));
		Assert.StartsWith("StepEvent_Effect class does not have a constructor function", e.Message);
		// The Lua state still works after these errors.
		Assert.Equal(new object[] { true, 3.0 }, Run(mgr, "return 1 + 2"));
	}

	[Fact]
	public void GameMainRunsItsPackedScript()
	{
		string work = Path.Combine(Path.GetTempPath(), "luatests-" + Guid.NewGuid().ToString("N"));
		// All engine paths point into a temporary work folder, which is deleted at the end.
		Application.dataPath = Path.Combine(work, "Assets");
		Application.streamingAssetsPath = Path.Combine(work, "Assets", "StreamingAssets");
		Application.persistentDataPath = Path.Combine(work, "persistent");
		Pack(Application.streamingAssetsPath,
			"Util", "return { twice = function(n) return n * 2 end }",
			"GameMain", @"
				local util = require 'Util'
				function GameMain.Init(n, s, orientation, v)
					return util.twice(n), s .. '!', orientation, v.y, type(GameMain.GetClassType)
				end
				function GameMainTick(dt) end");
		GameObject host = new GameObject("GameMain");
		bool loaded = false;
		// GetCfg loads the package config asynchronously; the loop runs a frame and sleeps 5 ms,
		// up to 500 times, until the callback fires.
		LuaFileCfg.instance.GetCfg(() => loaded = true);
		for (int i = 0; i < 500 && !loaded; i++)
		{
			EngineLoop.RunFrame();
			Thread.Sleep(5);
		}
		Assert.True(loaded);

		LuaScriptMgr mgr = new LuaScriptMgr();
		// Constructing the manager makes it the current instance.
		Assert.Same(mgr, LuaScriptMgr.Instance);
		mgr.Start();
		mgr.DoFile("GameMain.lua");
		// Init doubles 21 through the required Util module and reads y from the passed Vector3.
		object[] r = mgr.CallLuaFunction("GameMain.Init", 21, "go", DeviceOrientation.Portrait, new Vector3(1, 2, 3));

		Assert.Equal(new object[] { 42.0, "go!", DeviceOrientation.Portrait, 2.0, "function" }, r);
		// Calling a function that does not exist answers null rather than throwing.
		Assert.Null(mgr.CallLuaFunction("GameMain.Missing"));
		Assert.NotNull(mgr.GetLuaFunction("GameMainTick"));
		mgr.Update();
		mgr.Destroy();
		// Destroy clears the current instance.
		Assert.Null(LuaScriptMgr.Instance);
		UnityEngine.Object.DestroyImmediate(host);
		Directory.Delete(work, true);
	}

	// Writes the Lua package as the start chain reads it: LuaPkg.bytes, its name,offset,size
	// index LuaCfg.txt, and LuaCfg.md5 whose second field is the package length.
	static void Pack(string folder, params string[] namesAndCode)
	{
		Directory.CreateDirectory(folder);
		MemoryStream pkg = new MemoryStream();
		StringBuilder cfg = new StringBuilder();
		// The arguments alternate between name and code.
		for (int i = 0; i < namesAndCode.Length; i += 2)
		{
			byte[] code = Encoding.UTF8.GetBytes(namesAndCode[i + 1]);
			// Each index line is name, offset in the package, byte size: chunks of 10 and 20 bytes
			// give Util,0,10 and GameMain,10,20.
			cfg.Append(namesAndCode[i]).Append(',').Append(pkg.Length).Append(',').Append(code.Length).Append('\n');
			pkg.Write(code, 0, code.Length);
		}
		File.WriteAllBytes(Path.Combine(folder, "LuaPkg.bytes"), pkg.ToArray());
		File.WriteAllText(Path.Combine(folder, "LuaCfg.txt"), cfg.ToString().TrimEnd('\n'));
		// The second field is the total package length, 30 in that example.
		File.WriteAllText(Path.Combine(folder, "LuaCfg.md5"), "test," + pkg.Length);
	}
}
