/*
 * Static helpers that take an RT_AnimController. The single-argument DoClear forwards to the
 * two-argument overload with _Silence set to false.
 */
using UnityEngine;

namespace RealTimeAnim
{
    public class RTATools_ContrllerTool
    {
        public const string m_DefaultRolePath = "Actor/Prefab/Player/2001_player_wuming";

        #region 主要执行流程

        public static void DoAutoConfig(RT_AnimController _Target)
        {
        }

        public static void DoClear(RT_AnimController _Target)
        {
            DoClear(_Target, false);
        }

        public static void DoClear(RT_AnimController _Target, bool _Silence)
        {
        }

        #endregion
    }
}
