using System;

namespace CsIO
{
	/// <summary>
	/// Session events of a Linker. They are raised from Linker.Tick, on the thread that ticks it.
	/// A network fault arrives as OnAuthError with AuthError.NetException and a NetExceptionCode.
	/// </summary>
	public interface ICallback
	{
		void OnConnected();
		void OnChallenage(Linker linker, CsNet.Challenge challenge);
		void OnAuthOk(long userid);
		void OnAuthError(Linker linker, AuthError error, int code, Exception detail);
		void BeforeSendProtocol(IProtocol proto);
		void BeforeProcessProtocol(IProtocol proto);
		void DiscardSendProtocol(DiscardError error, IProtocol proto);
		void DiscardSendProtocol(DiscardError error, OctetsStream proto);
	}
}
