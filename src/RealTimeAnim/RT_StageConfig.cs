/*
 * Places the stage's characters in their start poses when an animation begins. OnStart looks each
 * configured id up on the controller's stage and sets world position, local scale, Euler angles
 * and active state. Settings with no id, ids with no object, and a controller without a stage are
 * skipped, and OnFinish does nothing.
 */
using UnityEngine;
using System.Collections.Generic;
namespace RealTimeAnim
{
    public class RT_StageConfig : MonoBehaviour
    {
        [System.Serializable]
        public class InitGOSetting
        {
            public string m_ID;
            public Vector3 m_InitPos = Vector3.zero;
            public Vector3 m_InitScale = Vector3.one;
            public Vector3 m_InitAngle = Vector3.zero;
            public bool m_Active = true;
        }

        /// <summary>
        /// Settings are applied in list order, so a later entry with the same id overrides an
        /// earlier one.
        /// </summary>
        public List<InitGOSetting> m_InitGOs = new List<InitGOSetting>();


        public void OnStart(RT_AnimController _Token)
        {
            RT_StageManager stageMgr = _Token.m_Stage;

            if (stageMgr == null)
            {
                return;
            }

            foreach (InitGOSetting setting in m_InitGOs)
            {
                if (setting == null || string.IsNullOrEmpty(setting.m_ID))
                {
                    continue;
                }
                GameObject tmpGO = stageMgr.GetCharGO(setting.m_ID);

                if (tmpGO != null)
                {
                    tmpGO.transform.position = setting.m_InitPos;
                    tmpGO.transform.localScale = setting.m_InitScale;
                    tmpGO.transform.eulerAngles = setting.m_InitAngle;
                    tmpGO.SetActive(setting.m_Active);

                }
            }
        }

        public void OnFinish(RT_AnimController _Token)
        {

        }


    }
}
