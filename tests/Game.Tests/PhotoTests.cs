/*
 * Drives PhotoHeaderControl on a GameMain object with the platform set to Android. AndroidChannel
 * hands out the picked picture, and LoopbackHttp serves the upload endpoint and the photo URLs.
 * Results come back through Lua global functions that each test defines and then reads with the
 * Lua helper. Each test gets its own persistentDataPath under the temp folder and a reset channel,
 * and it runs frames with RunFramesUntil wherever the work finishes asynchronously.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using PhotoControlNs;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class PhotoTests : IDisposable
{
	readonly GameObject gameMain;
	readonly PhotoHeaderControl header;
	readonly LuaScriptMgr lua = new LuaScriptMgr();
	readonly LoopbackHttp server = new LoopbackHttp();

	public PhotoTests()
	{
		EngineLoop.Reset();
		gameMain = new GameObject("GameMain");
		AndroidChannel.Reset();
		Application.platform = RuntimePlatform.Android;
		// A new folder for each test keeps photos cached by one test out of the next.
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "phototests-" + Guid.NewGuid().ToString("N"));
		header = gameMain.AddComponent<PhotoHeaderControl>();
		lua.Start();
		// One frame runs after setup so the added component's start-up work is done before any
		// test calls in.
		EngineLoop.RunFrame();
	}

	public void Dispose()
	{
		lua.Destroy();
		server.Dispose();
		UnityEngine.Object.DestroyImmediate(gameMain);
		AndroidChannel.Reset();
	}

	object Lua(string code)
	{
		object[] r = TestData.Run(lua, code);
		// A chunk made only of statements returns nothing, so null stands for "no result".
		return r.Length > 0 ? r[0] : null;
	}

	/// <summary>
	/// Stops after 10 s of wall time and then asserts done(), so a stalled load fails here rather
	/// than looping forever.
	/// </summary>
	static void RunFramesUntil(Func<bool> done)
	{
		var clock = Stopwatch.StartNew();
		while (!done() && clock.ElapsedMilliseconds < 10000)
		{
			EngineLoop.RunFrame();
			// GameMain's Update ticks the loaders' coroutines.
			TalnoRa.CoroutineManager.Instance.Tick(Time.deltaTime);
		}
		Assert.True(done());
	}

	/// <summary>
	/// Encodes a blank texture of the given size as PNG bytes, giving real image data to the
	/// channel and the server.
	/// </summary>
	static byte[] Picture(int width, int height) { return new Texture2D(width, height).EncodeToPNG(); }

	[Fact]
	public void PickedPhotoReachesLuaAndItsUploadReportsTheCloudAddress()
	{
		// The upload endpoint answers with this cloud URL, which the Uploaded callback must
		// report.
		server.Put("upload", server.Root + "pics/a.jpg");
		byte[] picture = Picture(4, 3);
		AndroidChannel.picture = picture;
		header.SetUploadInfo(server.Root + "upload", "app1", "key1");
		Lua(@"function PhotoShown(sprite, h, w, key) Key, Size = key, h .. 'x' .. w end
			function Uploaded(id, result, url) Up = id .. ',' .. result .. ',' .. url end");

		// PhotoShown receives height before width, so a picture 4 wide and 3 high gives "3x4".
		header.GetPhotoAndCutByType(1, false, 300, 300, 80, "PhotoShown");
		EngineLoop.RunFrame();
		string key = (string)Lua("return Key");
		Assert.Equal("3x4", Lua("return Size"));

		// The key handed to PhotoShown names the cut photo; its upload reports result 2 together
		// with the URL the server answered.
		Assert.True(header.UpLoadCutPhotoByID(key, "role9", "Uploaded"));
		RunFramesUntil(() => Lua("return Up") != null);

		Assert.Equal(key + ",2," + server.Root + "pics/a.jpg", Lua("return Up"));
		// The first request's body is the multipart form. It must carry the role id, the signature
		// made from the app id, role id and key, and the raw picture bytes.
		string form = Encoding.UTF8.GetString(server.Requests[0].Value);
		Assert.Contains("role9", form);
		Assert.Contains(PhotoHeaderControl.UploadSign("app1", "role9", "key1"), form);
		Assert.Contains(Encoding.UTF8.GetString(picture), form);
		// The form ends with the closing delimiter.
		Assert.EndsWith("--\r\n", form);
	}

	[Fact]
	public void UnknownPhotoKeyReportsFailureAtOnce()
	{
		Lua("function Uploaded(id, result, url) Up = id .. ',' .. result .. ',' .. url end");

		// An unknown key is refused, and Uploaded is called before the call returns, with result 0
		// and an empty URL.
		Assert.False(header.UpLoadCutPhotoByID("nokey", "role9", "Uploaded"));

		Assert.Equal("nokey,0,", Lua("return Up"));
	}

	[Fact]
	public void RefusedCallDuringAnUploadLeavesTheUploadsKey()
	{
		server.Put("upload", server.Root + "pics/b.jpg");
		AndroidChannel.picture = Picture(2, 2);
		// The upload URL is passed into the chunk as its vararg.
		TestData.Run(lua, @"Header, Up = UnityEngine.GameObject.Find('GameMain'):GetComponent('PhotoHeaderControl'), {}
			function PhotoShown(sprite, h, w, key) Key = key end
			function Uploaded(id, result, url) Up[#Up + 1] = id .. ',' .. result end
			Header:SetUploadInfo(..., 'app1', 'key1')
			Header:GetPhotoAndCutByType(1, false, 300, 300, 80, 'PhotoShown')", server.Root + "upload");
		EngineLoop.RunFrame();

		// The server answers only after the refused call.
		lock (server.Requests)
			Lua("Header:UpLoadCutPhotoByID(Key, 'role9', 'Uploaded') Header:UpLoadCutPhotoByID('', 'role9', 'Uploaded')");
		RunFramesUntil(() => (double)Lua("return #Up") == 2);

		// The refused empty key reports first with result 0, then the upload finishes under its
		// own key with result 2, so the refusal did not overwrite the upload's key.
		Assert.Equal(Lua("return ',0;' .. Key .. ',2'"), Lua("return table.concat(Up, ';')"));
	}

	[Fact]
	public void CloudPhotoIsCachedUnderItsFileName()
	{
		server.Put("x/c.jpg", Picture(2, 2));

		// The photo is written under Pic by its file name before the call returns, with no frames
		// run.
		header.ShowUrlBySmallImageThread(server.Root + "x/c.jpg");

		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "Pic", "c.jpg")));
	}

	[Fact]
	public void PooledPhotoIsReusedUntilRecycledAndEvicted()
	{
		server.Put("p/a.png", Picture(2, 2));
		server.Put("p/b.png", Picture(2, 2));
		Lua(@"Got = {}
			function Loaded(type, url, task, ext, result, sprite) Got[#Got + 1] = { result, sprite } end");

		// Type 4 holds one photo by the default sizes, as no config gives them.
		header.LoadPhotoByUrl(4, server.Root + "p/a.png", "", 1, "", "Loaded", TextureFormat.ARGB32, TextureFormat.ARGB32);
		RunFramesUntil(() => (double)Lua("return #Got") == 1);
		header.LoadPhotoByUrl(4, server.Root + "p/a.png", "", 2, "", "Loaded", TextureFormat.ARGB32, TextureFormat.ARGB32);
		RunFramesUntil(() => (double)Lua("return #Got") == 2);

		// The second request for the same URL returns the same sprite without a second GET.
		Assert.Equal(true, Lua("return Got[1][1] == 1 and Got[1][2] == Got[2][2]"));
		Assert.Equal(1, server.Count("GET", "p/a.png"));

		// Given back twice, the photo is free; a second photo in the one-place pool evicts it.
		Sprite first = (Sprite)Lua("return Got[1][2]");
		PhotoHeaderControl.RecycleSprite(first);
		PhotoHeaderControl.RecycleSprite(first);
		header.LoadPhotoByUrl(4, server.Root + "p/b.png", "", 3, "", "Loaded", TextureFormat.ARGB32, TextureFormat.ARGB32);
		RunFramesUntil(() => (double)Lua("return #Got") == 3);
		EngineLoop.RunFrame();
		// A destroyed Unity object compares equal to null, which is why one more frame runs before
		// this check.
		Assert.True(first == null);
	}
}
