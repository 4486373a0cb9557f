/*
 * Handles the callbacks of a connection opened only to read a server's status. When the challenge
 * arrives, the server attributes it carries are stored through the NetManager singleton and the
 * link is closed at once. On an authentication error, a ServerAttr with flags set to 4 is stored
 * for that linker instead. Every other callback does nothing.
 */
using System;
using CsIO;
using CsNet;
using UnityEngine;

namespace CsIO
{
    public class ServerStatusConnector : ICallback
    {
        public ServerStatusConnector()
        {
        }

        public void OnConnected()
        {
        }

        public void OnChallenage(Linker linker, Challenge challenge)
        {
            TalnoRa.NetManager.Instance.SaveServerStatus(linker, challenge.serverattr);
            linker.Close();
        }

        public void OnAuthOk(long userid)
        {
        }

        public void OnAuthError(Linker linker, AuthError error, int code, Exception detail)
        {
            TalnoRa.NetManager.Instance.SaveServerStatus(linker, new ServerAttr() { flags = 4 });
        }

        public void BeforeSendProtocol(IProtocol proto)
        {
        }

        public void BeforeProcessProtocol(IProtocol proto)
        {
        }

        public void DiscardSendProtocol(DiscardError error, IProtocol proto)
        {
        }

        public void DiscardSendProtocol(DiscardError error, OctetsStream proto)
        {
        }
    }
}
