/*
 * Declares a static SetQualityLevel entry point that takes an integer level.
 */
using UnityEngine;

namespace TalnoRa.Proxy
{
	public class QualitySettingProxy
	{
		public static void SetQualityLevel(int level)
		{

		}
	}
}
