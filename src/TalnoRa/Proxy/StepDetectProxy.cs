/*
 * Switches a StepDetecter component on and off for a game object, and ignores null objects. Regist
 * adds the component if it is missing and enables it. UnRegist drops the object from
 * PosTrackManager and only disables the component, so a later Regist reuses it.
 */
using UnityEngine;

namespace TalnoRa.Proxy
{
    public class StepDetectProxy
    {
        public static void Regist(GameObject obj)
        {
            if (null != obj)
            {
                StepDetecter stepDetector = obj.GetComponent<StepDetecter>();
                if (!stepDetector)
                {
                    stepDetector = obj.AddComponent<StepDetecter>();
                }
                stepDetector.enabled = true;
            }
        }

        public static void UnRegist(GameObject obj)
        {
            if (null == obj)
            {
                return;
            }

            PosTrackManager.Instance.RmvLsn(obj);

            StepDetecter stepDetector = obj.GetComponent<StepDetecter>();
            if (null != stepDetector)
            {
                stepDetector.enabled = false;
            }
        }
    }
}
