using UnityEngine;

namespace TalnoRa
{
    /// <summary>
    /// Counts the steps of the object it sits on: while enabled it listens to PosTrackManager,
    /// which reports each move of at least one unit (|dx| + |dz|). StepDetectProxy.UnRegist
    /// removes the listener and disables the detector.
    /// </summary>
    public class StepDetecter : MonoBehaviour
    {
        public int steps;
        public Vector3 lastStepPos;

        void OnEnable()
        {
            PosTrackManager.Instance.AddLsn(gameObject, OnStep);
        }

        void OnStep(Vector3 pos)
        {
            steps++;
            lastStepPos = pos;
        }
    }
}
