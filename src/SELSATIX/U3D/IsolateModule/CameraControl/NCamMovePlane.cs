/*
 * Maps a normalised target position from an NTarDetectPlane onto this object's own rectangle to
 * give a camera position. The component stays disabled until SetDector supplies a detector, and
 * Release disables it again.
 */
using UnityEngine;

namespace SELSATIX.U3D.IsolateModule.CameraControl
{
    [ExecuteInEditMode]
    public class NCamMovePlane : MonoBehaviour
    {
        public float DectRangeX;
        public float DectRangeZ;

        NTarDetectPlane mDector;
        Transform mTrans;

        private void Awake()
        {
            mTrans = transform;
            enabled = false;
        }

        public void SetDector(NTarDetectPlane _Dector)
        {
            if (_Dector == null)
            {
                return;
            }

            mDector = _Dector;

            if (!enabled)
            {
                enabled = true;
            }
        }

        public void Release()
        {
            enabled = false;
            mDector = null;
        }

        public Vector3 GetCameraPos()
        {
            // Without a detector, the result is world position (1, 1, 1).
            Vector3 result = Vector3.one;

            if (mDector != null)
            {
                Vector2 normPos = mDector.GetTargetPos();

                // Detector values run from -1 to 1, so with DectRangeX 10 and normPos.x 0.5 the
                // local x is 2.5; the camera lies on the plane at local y 0.
                float indeX = DectRangeX * normPos.x / 2;
                float indeZ = DectRangeZ * normPos.y / 2;

                result = mTrans.TransformPoint(new Vector3(indeX, 0, indeZ));   
            }

            return result;
        }
    }
}
