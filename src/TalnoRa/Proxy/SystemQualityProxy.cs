/*
 * Forwards the WWW loading maximum count unchanged to the CheapSystemQualityManager singleton.
 */
using UnityEngine;

namespace TalnoRa.Proxy
{
	public class SystemQualityProxy
	{
		public static void SetWWWLoadingMaxCount(int maxCount)
		{
			CheapSystemQualityManager.Instance.SetWWWLoadingMaxCount(maxCount);
		}
	}
}
