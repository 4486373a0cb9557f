/*
 * Runs one TCP session with network I/O and game logic on separate threads. The background thread
 * started by Connect only connects, reads and posts closures into a locked queue. Tick runs those
 * closures on the caller's thread, so decryption, frame decoding, protocol processing and every
 * Callback event happen there. Sends encode and encrypt on the caller's thread and write straight
 * to the stream.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;

namespace CsIO
{
	/// <summary>
	/// One TCP session. A worker thread connects and reads; Tick, on the caller's thread, decrypts
	/// what arrived, decodes the frames and processes them, and raises the Callback events.
	/// Sending writes the frame at once through the output security.
	/// </summary>
	public class Linker
	{
		public const float KeepaliveInterval = 10f;
		/// <summary>
		/// Thirty seconds, so three keep-alive intervals may pass unanswered before the link fails.
		/// </summary>
		public const float KeepaliveTimeout = 3 * KeepaliveInterval;

		public bool isRequestState;
		public ICallback Callback;
		public string Username;
		public Octets Token;
		public int Userid { get; set; }
		public readonly string Host;
		public readonly int Port;

		private Coder coder;
		private TcpClient client;
		private volatile NetworkStream stream;
		private volatile bool closed;
		private ISecurity inputSecurity;
		private ISecurity outputSecurity;
		private OctetsStream received = new OctetsStream();
		private Queue<System.Action> events = new Queue<System.Action>();
		private bool keepalive;
		private float keepaliveTimer;
		private float aliveTimer;
		private int keepaliveCode;

		public Linker(string host, int port, Coder coder)
		{
			Host = host;
			Port = port;
			this.coder = coder;
		}

		public byte[] OutputSecurity
		{
			set { outputSecurity = NewSecurity(value); }
		}
		public byte[] InputSecurity
		{
			set { inputSecurity = NewSecurity(value); }
		}
		private static ISecurity NewSecurity(byte[] key)
		{
			ISecurity s = new ARCFourSecurity();
			s.Parameter = new Octets(key);
			return s;
		}

		internal bool Closed
		{
			get { return closed; }
		}

		internal void Connect()
		{
			client = new TcpClient();
			Thread t = new Thread(Run);
			t.IsBackground = true;
			t.Start();
		}

		private void Run()
		{
			// Records the phase for the failure report: Connect until the stream exists, Receive
			// after that.
			NetExceptionCode code = NetExceptionCode.Connect;
			try
			{
				client.Connect(Host, Port);
				stream = client.GetStream();
				code = NetExceptionCode.Receive;
				Post(() => Callback.OnConnected());
				byte[] buf = new byte[8192];
				int n;
				while ((n = stream.Read(buf, 0, buf.Length)) > 0)
				{
					// The next Read reuses buf, so each chunk is copied out before it is posted.
					Octets chunk = new Octets().Append(buf, 0, n);
					Post(() => OnReceive(chunk));
				}
				// A Read of zero bytes means the peer closed the connection, and throwing sends
				// that through the same failure report.
				throw new System.IO.EndOfStreamException("connection closed by peer");
			}
			catch (Exception e)
			{
				Post(() => Fail(code, e));
			}
		}

		private void Post(System.Action a)
		{
			lock (events)
				events.Enqueue(a);
		}

		private void Fail(NetExceptionCode code, Exception e)
		{
			Close();
			Callback.OnAuthError(this, AuthError.NetException, (int)code, e);
		}

		private void OnReceive(Octets chunk)
		{
			if (inputSecurity != null)
				inputSecurity.Update(chunk);
			received.Data.Append(chunk);
			IProtocol p;
			try
			{
				// Processing may close the link, so closed is checked before each decode. Decode
				// returns null when only part of a frame has arrived.
				while (!closed && (p = coder.Decode(received)) != null)
				{
					Callback.BeforeProcessProtocol(p);
					p.Process(this);
				}
			}
			catch (CodecException e)
			{
				Fail(NetExceptionCode.Receive, e);
				return;
			}
			// Drops the consumed frames and leaves any partial frame at the start, where the next
			// chunk completes it.
			received.Data.Erase(received.Position);
			received.Position = 0;
		}

		/// <summary>
		/// Runs what the worker thread received and the keep-alive, until the link is closed.
		/// </summary>
		public void Tick(float dt)
		{
			while (!closed)
			{
				System.Action a;
				lock (events)
				{
					if (events.Count == 0)
						break;
					a = events.Dequeue();
				}
				a();
			}
			if (closed || !keepalive)
				return;
			keepaliveTimer += dt;
			aliveTimer += dt;
			// Example: with no answers, keep-alives go out at about 10, 20 and 30 seconds, and the
			// link fails on the first tick past 30.
			if (aliveTimer > KeepaliveTimeout)
			{
				Fail(NetExceptionCode.Alive, new TimeoutException("no keep-alive answer"));
				return;
			}
			if (keepaliveTimer >= KeepaliveInterval)
			{
				keepaliveTimer = 0;
				SendProtocol(new CsNet.KeepAlive(++keepaliveCode));
			}
		}

		public void StartKeepalive()
		{
			keepalive = true;
			keepaliveTimer = 0;
			aliveTimer = 0;
		}

		public void OnKeepAlive(int code)
		{
			aliveTimer = 0;
		}

		public void SendProtocol(IProtocol p)
		{
			Callback.BeforeSendProtocol(p);
			DiscardError error;
			OctetsStream os = new OctetsStream();
			if (stream == null || closed)
				Callback.DiscardSendProtocol(DiscardError.NetUnconnected, p);
			else if (!coder.Encode(p, os, out error))
				Callback.DiscardSendProtocol(error, p);
			else
				Write(os.Data);
		}

		/// <summary>
		/// Sends a stream that already holds whole frames.
		/// </summary>
		public void SendOs(OctetsStream os)
		{
			if (stream == null || closed)
				Callback.DiscardSendProtocol(DiscardError.NetUnconnected, os);
			else
				Write(new Octets(os.Data.GetBytes()));
		}

		private void Write(Octets frame)
		{
			// Encryption happens at write time, so the cipher state advances in the same order the
			// bytes reach the socket.
			if (outputSecurity != null)
				outputSecurity.Update(frame);
			try
			{
				stream.Write(frame.buffer, 0, frame.Count);
			}
			catch (Exception e)
			{
				// The failure is posted rather than handled at once, so Fail and OnAuthError run
				// from the next Tick.
				Post(() => Fail(NetExceptionCode.Send, e));
			}
		}

		public void Close()
		{
			// The flag is set before the socket closes. The worker's resulting read failure is
			// queued, but Tick stops running queued actions once closed is set.
			closed = true;
			if (client != null)
				client.Close();
		}
	}
}
