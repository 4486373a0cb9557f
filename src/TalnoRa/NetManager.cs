using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using CsIO;
using CsNet;
using UnityEngine;

namespace TalnoRa
{
	/// <summary>
	/// Owns the game server session and the status queries. Nothing connects until Connect or
	/// GetSeverStatus; GameMain ticks it every frame. Lua hears of the session through the
	/// functions NetEvent.OnAuthOk(userid), NetEvent.OnAuthError(error, code, message) and
	/// NetEvent.OnServerStatus(host, port, flags, load).
	/// </summary>
	public class NetManager : ICallback
	{
		public const float ReconnectDelay = 3f;

		private static NetManager instance;
		public static NetManager Instance
		{
			get
			{
				if (instance == null)
					instance = new NetManager();
				return instance;
			}
		}
		public static NetManager GetInstance()
		{
			return Instance;
		}

		public bool Initialed { get; private set; }
		/// <summary>
		/// Seconds the network has been unreachable, counted by Tick.
		/// </summary>
		public double netNotReachTime;
		/// <summary>
		/// The last status each queried server reported, by "host:port".
		/// </summary>
		public Dictionary<string, ServerAttr> serverStatus = new Dictionary<string, ServerAttr>();

		private Coder coder;
		private Linker linker;
		private List<Linker> statusLinkers = new List<Linker>();
		private string host;
		private int port;
		private string username;
		private Octets token;
		private bool autoReconnect;
		private float reconnectTimer;

		public NetManager()
		{
			coder = new Coder();
			Coderaio.RegisterAll(coder);
			Initialed = true;
		}

		public void SetParam(string host, int port, string user, Octets token)
		{
			this.host = host;
			this.port = port;
			this.username = user;
			this.token = token;
		}

		public void Connect()
		{
			if (linker != null)
				linker.Close();
			reconnectTimer = 0;
			linker = new Linker(host, port, coder) { Callback = this, Username = username, Token = token };
			linker.Connect();
		}

		public void AutoReConnect(bool auto)
		{
			autoReconnect = auto;
		}

		public void Close()
		{
			reconnectTimer = 0;
			if (linker != null)
				linker.Close();
			linker = null;
		}

		public void LinkerCloseAndReconnect()
		{
			Close();
			Connect();
		}

		public void Send(IProtocol p)
		{
			if (linker == null)
				DiscardSendProtocol(DiscardError.NetUnconnected, p);
			else
				linker.SendProtocol(p);
		}

		public void SendOs(OctetsStream os)
		{
			if (linker == null)
				DiscardSendProtocol(DiscardError.NetUnconnected, os);
			else
				linker.SendOs(os);
		}

		public bool CheckNetReach()
		{
			return Application.internetReachability != NetworkReachability.NotReachable;
		}

		/// <summary>
		/// Once the network is back after a loss, the session is opened anew.
		/// </summary>
		public void CheckNetWorkReachability()
		{
			if (CheckNetReach() && netNotReachTime > 0)
			{
				netNotReachTime = 0;
				LinkerCloseAndReconnect();
			}
		}

		public void Tick(float dt)
		{
			if (!CheckNetReach())
				netNotReachTime += dt;
			if (reconnectTimer > 0 && (reconnectTimer -= dt) <= 0)
				Connect();
			if (linker != null)
				linker.Tick(dt);
			foreach (Linker l in statusLinkers.ToArray())
			{
				l.Tick(dt);
				if (l.Closed)
					statusLinkers.Remove(l);
			}
		}

		/// <summary>
		/// Asks each server for its Challenge and stores what it reports, without logging in.
		/// </summary>
		public void GetSeverStatus(NetParam[] servers)
		{
			foreach (NetParam p in servers)
			{
				Linker l = new Linker(p.Host, p.Port, coder) { isRequestState = true, Callback = new ServerStatusConnector(), Token = p.token };
				statusLinkers.Add(l);
				l.Connect();
			}
		}

		public void SaveServerStatus(Linker l, ServerAttr attr)
		{
			serverStatus[l.Host + ":" + l.Port] = attr;
			CallLua("NetEvent.OnServerStatus", l.Host, l.Port, attr.flags, attr.load);
		}

		/// <summary>
		/// Registers the ids of the link LinkSettings.UseJ now names, for the next Connect.
		/// </summary>
		public void SwitchoverNewLink()
		{
			if (LinkSettings.UseJ)
			{
				try
				{
					LinkSettings.Get(100);
				}
				catch (KeyNotFoundException)
				{
					LinkSettings.Init(true);
				}
			}
			coder = new Coder();
			Coderaio.RegisterAll(coder);
		}

		private static void CallLua(string name, params object[] args)
		{
			if (LuaScriptMgr.Instance != null)
				LuaScriptMgr.Instance.CallLuaFunction(name, args);
		}

		private static byte[] Password(string user, Octets token)
		{
			return MD5.Create().ComputeHash(Octets.Wrap(Encoding.UTF8.GetBytes(user)).Append(token).GetBytes());
		}

		public void OnConnected()
		{
		}

		/// <summary>
		/// Answers with the identity and HMAC-MD5(password, nonce), the password being
		/// MD5(username, token) as KeyExchange derives it.
		/// </summary>
		public void OnChallenage(Linker l, Challenge challenge)
		{
			byte[] response = new HMACMD5(Password(l.Username, l.Token)).ComputeHash(challenge.nonce.GetBytes());
			l.SendProtocol(new Response(new Octets(Encoding.UTF8.GetBytes(l.Username)), new Octets(response), PlatType.ONESDK, new Octets(), 0, new Octets()));
		}

		public void OnAuthOk(long userid)
		{
			CallLua("NetEvent.OnAuthOk", userid);
		}

		/// <summary>
		/// A network fault of the session is followed by a reconnect when AutoReConnect is on.
		/// </summary>
		public void OnAuthError(Linker l, AuthError error, int code, Exception detail)
		{
			if (l != linker)
				return;
			if (error == AuthError.NetException && autoReconnect)
				reconnectTimer = ReconnectDelay;
			CallLua("NetEvent.OnAuthError", (int)error, code, detail.Message);
		}

		public void BeforeSendProtocol(IProtocol proto)
		{
		}

		public void BeforeProcessProtocol(IProtocol proto)
		{
		}

		public void DiscardSendProtocol(DiscardError error, IProtocol proto)
		{
			Debug.LogError("discard protocol " + proto.ProtocolType + ": " + error);
		}

		public void DiscardSendProtocol(DiscardError error, OctetsStream proto)
		{
			Debug.LogError("discard stream: " + error);
		}
	}
}
