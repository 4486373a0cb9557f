/*
 * Reports where a target lies within a rectangle centred on this object, as local X-Z coordinates
 * scaled to the range -1 to 1 and clamped at the edges.
 */
using UnityEngine;

namespace SELSATIX.U3D.IsolateModule.CameraControl
{
    [ExecuteInEditMode]
    public class NTarDetectPlane : MonoBehaviour
    {
        public float DectRangeX;
        public float DectRangeZ;

        Transform mTarget;
        Transform mTrans;

        private void Awake()
        {
            mTrans = transform;
        }

        public void SetTarget(Transform _Target)
        {
            if (_Target == null)
            {
                return;
            }

            mTarget = _Target;
        }

        public void Release()
        {
            mTarget = null;
        }

        public Vector2 GetTargetPos()
        {
            if (mTarget == null)
            {
                // No target reads as the centre of the rectangle.
                return Vector2.zero;
            }

            Vector3 dectorlocalPos = mTrans.InverseTransformPoint(mTarget.position);

            // With DectRangeX 20, a local x of 5 gives 0.5 and 15 clamps to 1; local height is
            // ignored.
            return new Vector2(Mathf.Clamp(2 * dectorlocalPos.x / DectRangeX, -1, 1), Mathf.Clamp(2 * dectorlocalPos.z / DectRangeZ, -1, 1));
        }
    }
}
