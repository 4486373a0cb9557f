// Stands in for the game server: a loopback TCP server that plays the server's side of the
// login handshake with the client's own codec and CsNet beans (Challenge, Response check,
// KeyExchange, OnlineAnnounce or ErrorInfo), answers keep-alives and echoes game protocols.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using CsIO;
using CsNet;

namespace GameServer
{
	public class LoopbackGameServer : IDisposable
	{
		public const int AuthFailed = 2;

		private TcpListener listener;
		private byte[] token;
		private ServerAttr attr;
		private List<TcpClient> clients = new List<TcpClient>();
		private int logins;
		private int keepAlives;
		private int echoes;
		private int refusals;
		private int connections;
		private int openSessions;

		/// <summary>
		/// Listens on 127.0.0.1 at the port given, or a free one; any username logs in with this token.
		/// </summary>
		public LoopbackGameServer(byte[] token, ServerAttr attr, int port = 0)
		{
			this.token = token;
			this.attr = attr;
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Thread t = new Thread(Accept);
			t.IsBackground = true;
			t.Start();
		}

		public string Host { get { return "127.0.0.1"; } }
		public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }
		public int Logins { get { return logins; } }
		public int KeepAlives { get { return keepAlives; } }
		public int Echoes { get { return echoes; } }
		public int Refusals { get { return refusals; } }
		public int Connections { get { return connections; } }
		public int OpenSessions { get { return openSessions; } }

		private void Accept()
		{
			try
			{
				while (true)
				{
					TcpClient c = listener.AcceptTcpClient();
					Interlocked.Increment(ref connections);
					Interlocked.Increment(ref openSessions);
					lock (clients)
						clients.Add(c);
					Thread t = new Thread(() => Serve(c));
					t.IsBackground = true;
					t.Start();
				}
			}
			catch (Exception)
			{
				// the listener was stopped
			}
		}

		/// <summary>
		/// Closes every open session, as a server that goes down does.
		/// </summary>
		public void DropAll()
		{
			lock (clients)
			{
				foreach (TcpClient c in clients)
					c.Close();
				clients.Clear();
			}
		}

		public void Dispose()
		{
			listener.Stop();
			DropAll();
		}

		private static byte[] Random16()
		{
			byte[] b = new byte[16];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
				rng.GetBytes(b);
			return b;
		}

		private static ISecurity Key(byte[] password, byte[] identity, byte[] nonce)
		{
			ISecurity s = new ARCFourSecurity();
			s.Parameter = new Octets(new HMACMD5(password).ComputeHash(Octets.Wrap(identity).Append(nonce).GetBytes()));
			return s;
		}

		private class Session
		{
			public NetworkStream stream;
			public Coder coder = new Coder();
			public ISecurity input;
			public ISecurity output;

			public void Send(IProtocol p)
			{
				OctetsStream os = new OctetsStream();
				DiscardError error;
				if (!coder.Encode(p, os, out error))
					throw new InvalidOperationException(error.ToString());
				Octets frame = os.Data;
				if (output != null)
					output.Update(frame);
				stream.Write(frame.GetBytes(), 0, frame.Count);
			}
		}

		private void Serve(TcpClient c)
		{
			Session s = new Session() { stream = c.GetStream() };
			Coderaio.RegisterAll(s.coder);
			byte[] challengeNonce = Random16();
			byte[] serverNonce = Random16();
			byte[] identity = null;
			byte[] password = null;
			OctetsStream received = new OctetsStream();
			byte[] buf = new byte[8192];
			try
			{
				s.Send(new Challenge(new Octets(challengeNonce), 5, attr));
				int n;
				while ((n = s.stream.Read(buf, 0, buf.Length)) > 0)
				{
					Octets chunk = new Octets().Append(buf, 0, n);
					if (s.input != null)
						s.input.Update(chunk);
					received.Data.Append(chunk);
					IProtocol p;
					while ((p = s.coder.Decode(received)) != null)
					{
						if (p is Response)
						{
							Response r = (Response)p;
							identity = r.identity.GetBytes();
							password = MD5.Create().ComputeHash(Octets.Wrap(identity).Append(token).GetBytes());
							byte[] expected = new HMACMD5(password).ComputeHash(challengeNonce);
							if (Convert.ToBase64String(expected) != Convert.ToBase64String(r.response.GetBytes()))
							{
								Interlocked.Increment(ref refusals);
								s.Send(new ErrorInfo(new ErrCode(AuthFailed), new Octets(Encoding.UTF8.GetBytes("authentication failed"))));
								continue;
							}
							s.Send(new KeyExchange(new Octets(serverNonce), 0));
							s.input = Key(password, identity, serverNonce);
						}
						else if (p is KeyExchange)
						{
							s.output = Key(password, identity, ((KeyExchange)p).nonce.GetBytes());
							int userid = 1000 + Interlocked.Increment(ref logins);
							s.Send(new OnlineAnnounce(userid, 1, 0, 1, 0, 0));
						}
						else if (p is KeepAlive)
						{
							Interlocked.Increment(ref keepAlives);
							s.Send(new KeepAlive(((KeepAlive)p).code));
						}
						else if (p is LuaProtocol)
						{
							Interlocked.Increment(ref echoes);
							s.Send(p);
						}
					}
					received.Data.Erase(received.Position);
					received.Position = 0;
				}
			}
			catch (Exception)
			{
				// the session ends when either side closes it
			}
			c.Close();
			Interlocked.Decrement(ref openSessions);
		}
	}
}
