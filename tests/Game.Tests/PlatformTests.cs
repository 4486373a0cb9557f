/*
 * Checks PlatformAdapter and the related platform helpers against AndroidChannel and against
 * AndroidJavaObject.calls, which records each Java call as a class-and-method key with its
 * arguments. A GameSdkManager table defined in Lua appends every login and logout it receives to
 * Seen. Each test therefore reads, in order, what reached Lua as one joined string. Each test
 * starts with Android as the platform, an emptied call record and a reset channel.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class PlatformTests : IDisposable
{
	/// <summary>
	/// Calls on the player activity are recorded under this class name, followed by a dot and the
	/// method name.
	/// </summary>
	const string Activity = "com.unity3d.player.UnityPlayerActivity";
	readonly GameObject gameMain;
	readonly PlatformAdapter adapter;
	readonly LuaScriptMgr lua = new LuaScriptMgr();

	public PlatformTests()
	{
		EngineLoop.Reset();
		gameMain = new GameObject("GameMain");
		AndroidChannel.Reset();
		Application.platform = RuntimePlatform.Android;
		// The call record is static and is cleared under its own lock, the same lock ActivityCalls
		// reads it under.
		lock (AndroidJavaObject.calls) AndroidJavaObject.calls.Clear();
		adapter = gameMain.AddComponent<PlatformAdapter>();
		lua.Start();
		Lua(@"Seen = {}
			GameSdkManager = {
				SetLoginInfo = function(...) Seen[#Seen + 1] = table.concat({ 'login', ... }, ',') end,
				LogoutGame = function() Seen[#Seen + 1] = 'logout' end }");
	}

	public void Dispose()
	{
		lua.Destroy();
		UnityEngine.Object.DestroyImmediate(gameMain);
		AndroidChannel.Reset();
	}

	object Lua(string code)
	{
		object[] r = TestData.Run(lua, code);
		return r.Length > 0 ? r[0] : null;
	}

	string Seen() { return (string)Lua("return table.concat(Seen, ';')"); }

	/// <summary>
	/// Returns the argument arrays of every recorded activity call to method, in the order they
	/// were recorded.
	/// </summary>
	static object[][] ActivityCalls(string method)
	{
		lock (AndroidJavaObject.calls)
			return AndroidJavaObject.calls.Where(c => c.Key == Activity + "." + method).Select(c => c.Value).ToArray();
	}

	[Fact]
	public void SignInReachesLuaWithTheAccountOfTheChannel()
	{
		AndroidChannel.platformId = "hjad";
		AndroidChannel.appId = "7";
		AndroidChannel.channel = "hj";

		adapter.LoginGameSdK();
		Assert.True(AndroidChannel.SignIn("1001", "token-of-test", "ext"));
		EngineLoop.RunFrame();

		// The account id is joined to the platform id with '$', then followed by the token, app
		// id, channel and extension.
		Assert.Equal("login,1001$hjad,token-of-test,7,hj,ext", Seen());
		// The platform id "hjad" maps to type 1.
		Assert.Equal(1, PlatformAdapter.GetPlatformType());
	}

	[Fact]
	public void FailedSignInReopensTheDialogAndTellsLuaNothing()
	{
		adapter.LoginGameSdK();
		// A cancelled sign-in shows the dialog again and calls nothing in Lua.
		Assert.True(AndroidChannel.CancelSignIn());
		EngineLoop.RunFrame();

		Assert.True(AndroidChannel.signInShown);
		Assert.Equal("", Seen());
	}

	[Fact]
	public void SwitchingAccountLogsLuaOutAndSignsInAgain()
	{
		adapter.LoginGameSdK();
		AndroidChannel.SignIn("1", "a", "");
		EngineLoop.RunFrame();

		adapter.SwitchAccountGameSdK();
		EngineLoop.RunFrame();
		Assert.True(AndroidChannel.SignIn("2", "b", ""));
		EngineLoop.RunFrame();
		// Logging out with nobody signed in fails, and Lua hears nothing of it.
		adapter.LogoutGameSDK();
		adapter.LogoutGameSDK();
		EngineLoop.RunFrame();

		// The second sign-in runs with no platform id, app id or channel set, so those fields are
		// empty. Switching account logs Lua out before signing in again.
		Assert.Equal("login,1$,a,,,;logout;login,2$,b,,,;logout", Seen());
	}

	[Fact]
	public void PurchaseGoesToTheChannelAndStaysUnpaid()
	{
		adapter.HJPurchase(600, "gems", "p1", "app", "name", "u1", "10", "cp", "s1", "order-ext");

		AndroidChannel.Order order = Assert.Single(AndroidChannel.orders);
		// The arguments reach the channel in order and unchanged, and nothing marks the order as
		// paid.
		Assert.Equal(new object[] { 600, "gems", "p1", "app", "name", "u1", "10", "cp", "s1", "order-ext" }, order.args);
		Assert.False(order.paid);
	}

	[Fact]
	public void AnalyticsEventCarriesTheDevicePrefixAndItsCode()
	{
		AndroidChannel.appId = "7";
		AndroidChannel.channel = "hj";

		// An empty region sends nothing, so only the first call is recorded.
		GATACustomUtils.ConnectServerToGATA("acc1", "s3");
		GATACustomUtils.ConnectServerToGATA("acc1", "");

		// The first argument is a fixed prefix. The second joins app id, platform, channel,
		// account and region as key:value pairs separated by semicolons.
		Assert.Equal(new object[] { "weltevelShClient", "appid:7;platform:android;channel:hj;accountId:acc1;gameRegion:s3;desc:4" },
			Assert.Single(ActivityCalls("GATASetEventWithHashStr")));
	}

	[Fact]
	public void PlatformIdsMapToTheirTypes()
	{
		AndroidChannel.platformId = "lala";
		Assert.Equal(7, PlatformAdapter.GetPlatformType());
		AndroidChannel.platformId = "other";
		Assert.Equal(0, PlatformAdapter.GetPlatformType());
	}

	[Fact]
	public void PushMessagesAreHandedToTheDeviceByIdOnce()
	{
		// The second message with id 3 replaces the first one. Id 4 is cancelled before
		// registering, so only id 3 is handed over, with its delay passed as a long.
		PushControl.SetMsgInfo(3, "old", 1, "text", 60, "", "");
		PushControl.SetMsgInfo(3, "Energy full", 1, "Come back", 3600, "a", "b");
		PushControl.SetMsgInfo(4, "Gift", 2, "Open it", 7200, "", "");
		PushControl.CancelOnePushToLocal(4);
		PushControl.RegisterPushToLocal();

		object[] registered = Assert.Single(ActivityCalls("RegisterTimePushToLocal"));
		Assert.Equal(new object[] { 3, "Energy full", 1, "Come back", 3600L, "a", "b" }, registered);
		Assert.Equal(new object[] { 4 }, Assert.Single(ActivityCalls("CancelOnePushToLocal")));
		Assert.Single(ActivityCalls("RegisterPushToLocal"));
	}

	[Fact]
	public void BackupFlagIsSetOnIOSOnly()
	{
		string file = Path.Combine(Application.persistentDataPath, "notify");
		// On Android the path is not added to the no-backup list; it is added only while the
		// platform is set to IPhonePlayer.
		PlatformManager.SetFileNotBackUp(file);
		Assert.DoesNotContain(file, UnityEngine.iOS.Device.noBackupPaths);

		Application.platform = RuntimePlatform.IPhonePlayer;
		PlatformManager.SetFileNotBackUp(file);
		Application.platform = RuntimePlatform.Android;
		Assert.Contains(file, UnityEngine.iOS.Device.noBackupPaths);
	}

	[Fact]
	public void SecondHolderOfTheLogIsRefused()
	{
		Directory.CreateDirectory(Application.persistentDataPath);
		string log = Path.Combine(Application.persistentDataPath, "outputlog.txt");

		// The first call opens the log and holds it in a way that refuses even a shared read.
		// Opening the file again therefore throws, and a second call returns false.
		Assert.True(TalnoRa.Proxy.SystemSecurityProxy.EnablePublicFile());
		Assert.Throws<IOException>(() => new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite).Dispose());
		Assert.False(TalnoRa.Proxy.SystemSecurityProxy.EnablePublicFile());
	}

	[Fact]
	public void TaiwanChannelPassesTheServerIdOn()
	{
		// The server id goes to the activity's serverid method as its only argument.
		new AndroidTWGoogleChannel().SetServerID("s9");

		Assert.Equal(new object[] { "s9" }, Assert.Single(ActivityCalls("serverid")));
	}
}
