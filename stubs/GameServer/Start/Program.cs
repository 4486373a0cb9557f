// Starts the game server stand-in (LoopbackGameServer) as its own process on 127.0.0.1, with the
// port and the login token (UTF-8) from the command line; prints its address and serves until
// stopped. Arguments: port token [--j]. With --j it serves the J link: LinkSettings.Init(true)
// first, so its codec takes the J ids, and its challenge tells a client to switch to them.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using CsIO;
using CsNet;
using GameServer;

static class Program
{
    static void Main(string[] args)
    {
        bool j = args.Length > 2 && args[2] == "--j";
        if (j) LinkSettings.Init(true);
        var attr = new ServerAttr(0, 0, j ? new Dictionary<int, int> { { 20160307, 1 } } : new Dictionary<int, int>());
        using (var server = new LoopbackGameServer(Encoding.UTF8.GetBytes(args[1]), attr, int.Parse(args[0])))
        {
            Console.WriteLine("Game server on " + server.Host + ":" + server.Port + (j ? " (J link)" : ""));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
