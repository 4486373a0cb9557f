/*
 * Camera zone that moves the camera on a plane according to where the target stands on a detector
 * plane. SetTarget links the detector to the move plane and passes it the target, GetCameraPos
 * asks the move plane, and OnLeaveZone releases both.
 */
using UnityEngine;

namespace SELSATIX.U3D.IsolateModule.CameraControl
{
    public class NCCamZone_PlaneMode : NCameraZoneToken
    {
        public NCamMovePlane mMovePlane;
        public NTarDetectPlane mDector;

        public void OnEnable()
        {

        }

        public override void SetTarget(Transform _Target)
        {
            mTarget = _Target;

            // The planes are linked only when both are assigned; otherwise only mTarget is stored.
            if (mMovePlane != null && mDector != null)
            {
                mMovePlane.SetDector(mDector);
                mDector.SetTarget(_Target);
            }
        }

        public override void OnLeaveZone()
        {
            if (mMovePlane != null)
            {
                mMovePlane.Release();
            }

            if (mDector != null)
            {
                mDector.Release();
            }
        }

        public override Vector3 GetCameraPos(Transform _CamTrans)
        {
            if (mMovePlane != null)
            {
                return mMovePlane.GetCameraPos();
            }

            return base.GetCameraPos(_CamTrans);
        }


        public override Vector3 GetCameraLookAtPos()
        {
            
            // mTarget must have been set through SetTarget, since it is read without a check.
            return mTarget.position + mTarOffset;
            
        }
    }
}
