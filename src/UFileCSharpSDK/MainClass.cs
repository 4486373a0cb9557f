/*
 * Declares an entry point whose Main does nothing.
 */
using System.Security.Cryptography;

namespace UFileCSharpSDK
{
    internal class MainClass
    {
        public static void Main(string[] args)
        {
        }
    }
}
