/*
 * Returns the CheapSystemSecurityManager singleton's EnablePublicFile result directly to callers.
 */
using UnityEngine;

namespace TalnoRa.Proxy
{
	public class SystemSecurityProxy
	{
		public static bool EnablePublicFile() 
		{
			return DorroNix.CheapSystemSecurityManager.Instance.EnablePublicFile ();
		}
	}
}
