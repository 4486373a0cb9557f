/*
 * When true, ResCfgTools.Init skips loading the string, bundle and asset tables.
 */
using UnityEngine;

namespace TalnoRa.Cheaper
{
    internal static class DebugSelector
    {
        public static bool allUseResources = false;
    }

}
