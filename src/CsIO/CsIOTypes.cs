/*
 * Shared networking contracts: protocols that marshal themselves to and from an OctetsStream and
 * are processed with a Linker, a security step that updates Octets after a parameter is set, and
 * error codes for authentication, discarded sends and network exceptions.
 */
using System;

namespace CsIO
{
	internal delegate void Action();

	public enum AuthError
	{
		NetException = 0,
		Server = 1,
	}

	public enum DiscardError
	{
		TypeUnregister = 0,
		ProtocolSizeExceed = 1,
		NetUnconnected = 2,
		OutputBufferExceed = 3,
	}

	public interface IMarshal
	{
		OctetsStream Marshal(OctetsStream os);
		OctetsStream Unmarshal(OctetsStream os);
	}

	public interface IProtocol : IMarshal
	{
		int ProtocolType { get; }
		void Process(Linker linker);
	}

	public interface ISecurity
	{
		Octets Parameter { set; }
		Octets Update(Octets o);
	}

	public delegate void LoggerExceptionHandler(Exception e);

	public enum NetExceptionCode
	{
		Connect = 0,
		Receive = 1,
		Send = 2,
		Alive = 3,
		UnReceive = 4,
	}

	public delegate void UdpQueueOverflowHandler(long userid, string msg);
}
