/*
 * Tests the client networking stack against an in-process loopback server. It covers bean
 * marshalling through OctetsStream, the RC4 cipher, the login handshake with keep-alives and
 * echoed game protocols, refusal of a bad token, server status queries, link switching and
 * reconnection. Every test drives the one NetManager singleton and advances it only through Pump,
 * which ticks it until a condition on the server's counters holds. Dispose leaves that singleton
 * closed with auto-reconnect off before the next test starts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using CsIO;
using CsNet;
using GameServer;
using TalnoRa;
using Xunit;

public class NetworkTests : IDisposable
{
	/// <summary>
	/// The token the loopback server accepts; a client that sends any other bytes is refused.
	/// </summary>
	static readonly byte[] Token = Encoding.UTF8.GetBytes("token-1");

	/// <summary>
	/// NetManager.Instance outlives each test, so auto-reconnect is switched off first and Close
	/// then leaves nothing set to reconnect when the next test ticks it.
	/// </summary>
	public void Dispose()
	{
		NetManager.Instance.AutoReConnect(false);
		NetManager.Instance.Close();
	}

	/// <summary>
	/// Each pass gives NetManager half a simulated second and sleeps 10 ms of real time. The test
	/// fails once 10 s of wall time pass without done() becoming true.
	/// </summary>
	static void Pump(Func<bool> done)
	{
		Stopwatch w = Stopwatch.StartNew();
		while (!done())
		{
			Assert.True(w.ElapsedMilliseconds < 10000, "timed out");
			NetManager.Instance.Tick(0.5f);
			Thread.Sleep(10);
		}
	}

	/// <summary>
	/// Marshals bean, unmarshals those bytes into a fresh T and requires both to print the same
	/// ToString, so every field that ToString shows must survive the trip.
	/// </summary>
	static T RoundTrip<T>(IMarshal bean) where T : IMarshal, new()
	{
		OctetsStream os = new OctetsStream().Marshal(bean);
		T back = new T();
		new OctetsStream(os.Data).Unmarshal(back);
		Assert.Equal(bean.ToString(), back.ToString());
		return back;
	}

	[Fact]
	public void BeansAndLuaStreamCallsRoundTrip()
	{
		// Load is carried as an sbyte, and the extra map pairs a large key with a negative value
		// so both kinds go through the round trip.
		ServerAttr attr = new ServerAttr(8, (sbyte)ServerLoad.RED, new Dictionary<int, int> { { 20160307, 1 }, { 7, -7 } });
		Challenge c = RoundTrip<Challenge>(new Challenge(new Octets(new byte[] { 1, 2, 3 }), 5, attr));
		Assert.Equal(new byte[] { 1, 2, 3 }, c.nonce.GetBytes());
		Assert.Equal(-7, c.serverattr.extra[7]);
		// The last octets field is 200 bytes long, so its length prefix takes the two-byte compact
		// form, since 200 is at least 0x80.
		RoundTrip<Response>(new Response(new Octets(new byte[] { 9 }), new Octets(new byte[16]), 1, new Octets(), 2, new Octets(new byte[200])));
		RoundTrip<KeyExchange>(new KeyExchange(new Octets(new byte[16]), 1));
		ErrorInfo e = RoundTrip<ErrorInfo>(new ErrorInfo(new ErrCode(3), new Octets(Encoding.UTF8.GetBytes("fehlgeschlagen ü"))));
		Assert.Equal("fehlgeschlagen ü", Encoding.UTF8.GetString(e.info.GetBytes()));
		RoundTrip<OnlineAnnounce>(new OnlineAnnounce(1, 2, 3, 4, 5, -6));
		RoundTrip<KeepAlive>(new KeepAlive(42));
		RoundTrip<DispatchByUserid>(new DispatchByUserid(long.MaxValue, 9, new Octets(new byte[] { 5 })));
		RoundTrip<ServerIDResponse>(new ServerIDResponse(PlatType.ONESDK, new Octets(new byte[] { 7 })));
		RoundTrip<PlatType>(new PlatType(PlatType.ONESDK));
		RoundTrip<ErrCode>(new ErrCode(-1));
		// a sbyte is one byte, big-endian int, compact sizes
		Assert.Equal(new byte[] { 0xFD }, new ServerLoad(-3).Marshal(new OctetsStream()).Data.GetBytes());
		// 258 is 0x00000102, written as four big-endian bytes. The size 0x80 becomes two bytes
		// with 0x8000 ORed in (0x80 0x80), and 0x4000 becomes four bytes with 0xC0000000 ORed in
		// (0xC0 0 0x40 0).
		Assert.Equal(new byte[] { 0, 0, 1, 2, 0x80, 0x80, 0xC0, 0, 0x40, 0 }, new OctetsStream().Marshal(258).MarshalSize(0x80).MarshalSize(0x4000).Data.GetBytes());

		// what Lua scripts call through the OctetsStream wrap
		OctetsStream w = OctetsStream.getMarshalOS();
		// Both 1.5 and 2.25 are exactly representable as binary floats, so the equality checks on
		// the read side can be exact.
		w.MarshalByte(255).MarshalShort(-2).MarshalUshort(65535).MarshalInt(-3).MarshalUint(4294967295).MarshalLong(-5)
			.MarshalUlong(6).MarshalFloat(1.5).Marshal(2.25).Marshal("héllo").Marshal(new byte[] { 1, 2 }).Marshal(new Octets(new byte[] { 3 }))
			.Marshal(new KeepAlive(8)).MarshalSize(300);
		// The reader is built before getMarshalOS is called again. That second call hands back the
		// same shared stream, now emptied, yet r still reads everything written.
		OctetsStream r = new OctetsStream(w.Data);
		Assert.Same(w, OctetsStream.getMarshalOS());
		Assert.Equal(0, w.Data.Count);
		Assert.Equal(255, r.UnmarshalByte());
		Assert.Equal(-2, r.UnmarshalShort());
		Assert.Equal(65535, r.UnmarshalUshort());
		Assert.Equal(-3, r.UnmarshalInt());
		Assert.Equal(4294967295u, r.UnmarshalUint());
		Assert.Equal(-5, r.UnmarshalLong());
		Assert.Equal(6ul, r.UnmarshalUlong());
		Assert.Equal(1.5f, r.UnmarshalFloat());
		Assert.Equal(2.25, r.UnmarshalDouble());
		Assert.Equal("héllo", r.UnmarshalString());
		Assert.Equal(new byte[] { 1, 2 }, r.UnmarshalBytes());
		Assert.Equal(new byte[] { 3 }, r.UnmarshalOctets().GetBytes());
		KeepAlive k = new KeepAlive();
		r.Unmarshal(k);
		Assert.Equal(8, k.code);
		// Begin returns the current read position, so the size can be read and then undone with
		// RollBack.
		int mark = r.Begin();
		Assert.Equal(300, r.UnmarshalSize());
		Assert.True(r.Eos);
		r.RollBack(mark);
		// 300 is at least 0x80, so its compact size took two bytes, and those two bytes are all
		// that remain after the rollback.
		Assert.Equal(2, r.Remaining);
		// Two bytes cannot hold a long, so the read throws MarshalException.
		Assert.Throws<MarshalException>(() => r.UnmarshalLong());
		// Rolling to one byte before the end leaves only the first byte of the two-byte size, so
		// reading the size throws as well.
		r.RollBack(mark).RollTo(r.Data.Count - 1);
		Assert.Throws<MarshalException>(() => r.UnmarshalSize());
	}

	[Fact]
	public void LoginKeepAliveAndGameProtocolRoundTrip()
	{
		ISecurity rc4 = new ARCFourSecurity();
		rc4.Parameter = new Octets(Encoding.ASCII.GetBytes("Key"));
		// Checks ARCFourSecurity against a fixed key, plaintext and expected ciphertext.
		Assert.Equal(new byte[] { 0xBB, 0xF3, 0x16, 0xE8, 0xD9, 0x40, 0xAF, 0x0A, 0xD3 }, rc4.Update(new Octets(Encoding.ASCII.GetBytes("Plaintext"))).GetBytes());
		using (LoopbackGameServer server = new LoopbackGameServer(Token, new ServerAttr()))
		{
			NetManager net = NetManager.Instance;
			net.SetParam(server.Host, server.Port, "player", new Octets(Token));
			net.Connect();
			// the client starts keep-alives only on OnlineAnnounce; the server reads them through
			// the key the client took from KeyExchange
			Pump(() => server.KeepAlives >= 1);
			// A single login means the handshake did not start over before the first keep-alive
			// arrived.
			Assert.Equal(1, server.Logins);
			// A LuaProtocol carries a raw type and payload; the server's Echoes counter rises once
			// it has sent the protocol back.
			net.Send(new LuaProtocol() { type = 5001, data = new Octets(new byte[] { 1, 2, 3 }) });
			Pump(() => server.Echoes == 1);
			// the echo came back through the input cipher and the session went on
			int alive = server.KeepAlives;
			Pump(() => server.KeepAlives > alive);
			// One connection in all means no reconnect took place during the exchange.
			Assert.Equal(1, server.Connections);
		}
	}

	[Fact]
	public void WrongTokenIsRefusedWithErrorInfo()
	{
		using (LoopbackGameServer server = new LoopbackGameServer(Token, new ServerAttr()))
		{
			NetManager net = NetManager.Instance;
			// These token bytes differ from the server's, so the login is refused with ErrorInfo.
			net.SetParam(server.Host, server.Port, "player", new Octets(Encoding.UTF8.GetBytes("other")));
			net.AutoReConnect(true);
			net.Connect();
			// Waits until the server has refused once and has no session left open.
			Pump(() => server.Refusals == 1 && server.OpenSessions == 0);
			// At 0.5 s per tick this covers twice ReconnectDelay of simulated time, enough for a
			// retry to be attempted if a refusal allowed one. The sleep gives such an attempt time
			// to reach the server.
			for (int i = 0; i < 2 * NetManager.ReconnectDelay / 0.5f; i++)
				net.Tick(0.5f);
			Thread.Sleep(100);
			Assert.Equal(0, server.Logins);
			// There is still only one connection: a login refused with ErrorInfo is not retried,
			// even with auto-reconnect on.
			Assert.Equal(1, server.Connections);
		}
	}

	[Fact]
	public void StatusOfOneLiveAndOneDeadServer()
	{
		// Binding port 0 and stopping at once yields a loopback port with no listener, which
		// serves as the dead server.
		TcpListener dead = new TcpListener(IPAddress.Loopback, 0);
		dead.Start();
		int deadPort = ((IPEndPoint)dead.LocalEndpoint).Port;
		dead.Stop();
		using (LoopbackGameServer server = new LoopbackGameServer(Token, new ServerAttr(ServerAttr.FLAG_DOUBLE_SP, (sbyte)ServerLoad.YELLOW, new Dictionary<int, int>())))
		{
			NetManager net = NetManager.Instance;
			// Status is asked of both servers without logging in. Each result is stored in
			// serverStatus under host:port.
			net.GetSeverStatus(new NetParam[] {
				new NetParam() { Host = server.Host, Port = server.Port, token = new Octets() },
				new NetParam() { Host = "127.0.0.1", Port = deadPort, token = new Octets() } });
			string live = server.Host + ":" + server.Port, down = "127.0.0.1:" + deadPort;
			Pump(() => net.serverStatus.ContainsKey(live) && net.serverStatus.ContainsKey(down));
			Assert.Equal(ServerAttr.FLAG_DOUBLE_SP, net.serverStatus[live].flags);
			Assert.Equal(ServerLoad.YELLOW, net.serverStatus[live].load);
			// The unreachable server gets an entry with flags 4 instead of being left out.
			Assert.Equal(4, net.serverStatus[down].flags);
			Assert.Equal(0, server.Logins);
		}
	}

	[Fact]
	public void ChallengeWithNewLinkKeySwitchesIdsAndReconnects()
	{
		// An extra entry under this key set to 1 is what makes the client switch link settings in
		// this test.
		ServerAttr attr = new ServerAttr(0, 0, new Dictionary<int, int> { { 20160307, 1 } });
		using (LoopbackGameServer server = new LoopbackGameServer(Token, attr))
		{
			NetManager net = NetManager.Instance;
			net.SetParam(server.Host, server.Port, "player", new Octets(Token));
			net.Connect();
			try
			{
				Pump(() => server.KeepAlives >= 1);
				// After the switch, UseJ is set, KeepAlive reports protocol id 6700, and the
				// client has connected a second time.
				Assert.True(LinkSettings.UseJ);
				Assert.Equal(6700, new KeepAlive().ProtocolType);
				Assert.Equal(2, server.Connections);
			}
			finally
			{
				// LinkSettings is static, so the old setting is restored and switched back in
				// before other tests run.
				net.Close();
				LinkSettings.UseJ = false;
				net.SwitchoverNewLink();
			}
		}
	}

	[Fact]
	public void ReconnectsAfterTheServerDrops()
	{
		using (LoopbackGameServer server = new LoopbackGameServer(Token, new ServerAttr()))
		{
			NetManager net = NetManager.Instance;
			net.SetParam(server.Host, server.Port, "player", new Octets(Token));
			net.AutoReConnect(true);
			net.Connect();
			Pump(() => server.Logins == 1);
			// With auto-reconnect on, the client logs in again by itself after the server drops
			// every session.
			server.DropAll();
			Pump(() => server.Logins == 2);
		}
	}
}
