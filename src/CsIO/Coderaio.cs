/*
 * Holds a static switch between two sets of protocol type numbers and registers the protocol
 * classes with a coder. LinkSettings.Get maps four base numbers to alternates only while UseJ is
 * set. RegisterAll reads those mapped numbers at the moment it runs, so Init (or UseJ) must be
 * settled before registration. RegisterAllLua registers nothing.
 */
namespace CsIO
{
    public class LinkSettings
    {
        public static bool UseJ = false;
        /// <summary>
        /// Filled only by Init; Get depends on it being populated whenever UseJ is true.
        /// </summary>
        private static System.Collections.Generic.Dictionary<int, int> numPairs = new System.Collections.Generic.Dictionary<int, int>(5);
        public static int Get(int code)
        {
            // Example: Get(102) gives 6702 when UseJ is true and 102 when false; with UseJ true an
            // unmapped code such as 101 throws KeyNotFoundException.
            return UseJ ? numPairs[code] : code;
        }

        public static void Init(bool useJ)
        {
            UseJ = useJ;
            // Dictionary.Add throws ArgumentException on an existing key, so Init can run only
            // once per process.
            numPairs.Add(100, 6700);
            numPairs.Add(102, 6702);
            numPairs.Add(103, 6703);
            numPairs.Add(106, 6704);
        }
    } //LinkSettings
}//namespace CsIO

namespace CsIO
{
	public sealed class Coderaio
	{
		public static void RegisterAll(CsIO.Coder coder)
		{
			// Each call passes a type number, a second numeric argument and the class to
			// Coder.Register; only the four mapped numbers change with UseJ.
			coder.Register(109, 131072, typeof(CsNet.DispatchByUserid));
			coder.Register(8902, 512, typeof(CsNet.ServerIDResponse));
			coder.Register(110, 64, typeof(CsNet.OnlineAnnounce));
			// Get is evaluated here, once, so flipping UseJ later does not change what this call
			// registered.
			coder.Register(LinkSettings.Get(100), 16, typeof(CsNet.KeepAlive));
			coder.Register(101, 65535, typeof(CsNet.Challenge));
            coder.Register(LinkSettings.Get(102), 256, typeof(CsNet.ErrorInfo));
            coder.Register(LinkSettings.Get(103), 4096, typeof(CsNet.Response));
            coder.Register(LinkSettings.Get(106), 32, typeof(CsNet.KeyExchange));
		}
		public static void RegisterAllLua()
		{
		}
	}
}//namespace CsIO
