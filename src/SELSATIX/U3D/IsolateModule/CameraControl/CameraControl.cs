/*
 * Defines camera zones: a trigger component that reports the hero layer entering or leaving to an
 * NCameraManager, and two subclasses that compute where the camera should sit and look. The
 * manager calls Init on each zone, which deactivates it, and later Open; from then on trigger
 * events reach OnTargetEnterZone and OnTargetLeaveZone. The manager asks the current zone for
 * positions, and the controller reads CamOffset, cameradirect and ParseCamStep from the default
 * zone to ease an extra offset.
 */
using UnityEngine;

namespace SELSATIX.U3D.IsolateModule.CameraControl
{
    /// <summary>
    /// 镜头区域抽象基类
    /// </summary> 
    public abstract class NCameraZoneToken : MonoBehaviour
    {
        // 用于无花过渡的Token列表
        public System.Collections.Generic.List<NCameraZoneToken> mImmSwitchList;
        public string mTrigerLayName = "Hero";
        public Vector3 mTarOffset = Vector3.zero;
        public float mCameraMoveSpeed = 5.0f;
        /// <summary>
        /// Set by SetTarget. While it is null, the follow mode returns the base zero vectors and
        /// the fixed mode keeps its stored mCamPos.
        /// </summary>
        protected Transform mTarget;
        private NCameraManager m_Manager;
        public Vector3 CamOffset = Vector3.zero;
        public CameraZoneLimit mCurLimitArea;
        public CameraZoneLimit mOldLimitArea;
        public int cameradirect = 0; //0-idle,1ch,2bk

        protected NCameraZoneToken( )
        {
        }

        public void Init(NCameraManager _Man)
        {
            m_Manager = _Man;
            // Zones start inactive after Init, and an inactive object gets no trigger messages;
            // the manager opens them in a later frame.
            Close();
        }

        public void Open()
        {
            gameObject.SetActive(true);
        }

        public void Close()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// 绑定目标
        /// </summary>
        public virtual void SetTarget(Transform _Target)
        {
            mTarget = _Target;
        }

        /// <summary>
        /// _Token摄像机是否需要直接切换即向动太跳转
        /// </summary>
        public bool IfMoveToImmediatly(NCameraZoneToken _Token)
        {
            // True only when _Token is listed in mImmSwitchList; a null token or an empty or
            // missing list gives false, so the camera eases instead of jumping.
            bool tRes = false;
            if( _Token != null
                && mImmSwitchList != null 
                && mImmSwitchList.Count > 0
                )
            {
                if( mImmSwitchList.Contains(_Token) == true)
                {
                    tRes = true;
                }
            }
            return tRes;
        }

        /// <summary>
        /// 激活镜头区域
        /// </summary>
        public void ActiveZone()
        {
            if(m_Manager != null)
            {
                m_Manager.OnTargetEnterZone(this);
            }
        }

        /// <summary>
        /// 停用镜头区域
        /// </summary>
        public void DisactiveZone()
        {
            if (m_Manager != null)
            {
                m_Manager.OnTargetLeaveZone(this);
            }
        }

        public void OnTriggerEnter(Collider other)
        {
            if(other == null || other.gameObject.layer != LayerMask.NameToLayer(mTrigerLayName) )
            {// 碰撞体非Hero层 就直接返回
                return;
            }
            ActiveZone();
        }
        private void OnTriggerExit(Collider other)
        {
            if (other == null || other.gameObject.layer != LayerMask.NameToLayer(mTrigerLayName) )
            {// 碰撞体非Hero层 就直接返回
                return;
            }
            DisactiveZone();
        }

        public virtual void OnLeaveZone()
        {

        }

        /// <summary>
        /// 获取镜头的理想位置
        /// </summary>
        public virtual Vector3 GetCameraPos(Transform _CamTrans)
        {
            return Vector3.zero;
        }

        /// <summary>
        /// 获取镜头要看的位置
        /// </summary>
        public virtual Vector3 GetCameraLookAtPos()
        {
            return Vector3.zero;
        }

        public virtual void ChangeLimitArea(CameraZoneLimit area)
        { 
        
        }
        public virtual void LeaveLimitArea()
        { 
        
        }

        public virtual Vector3 GetCamOffset()
        {
            return CamOffset;
        }

        public virtual void SetCameraDirect(int state)
        {
            cameradirect = state;
        }
        /// <summary>
        /// Maps elapsed progress to an offset scale. Direction 1 runs it backwards, so progress
        /// 0.25 gives 0.75 and the offset shrinks toward zero, while 0 and 2 pass it through
        /// unchanged.
        /// </summary>
        public virtual float ParseCamStep(float delta)
        {
            if (cameradirect == 1)
            {
                return 1.0f - delta;
            }
            return delta;
        }
    }

    /// <summary>
    /// 定点镜头算计模式
    /// </summary>
    public class NCCamZone_FixedMode : NCameraZoneToken
    {
        public Vector3 m_CamDir = Vector3.one;
        public Vector3 mCamPos = Vector3.one;
        public float factor = 6.0f;
        public float mMaxDis = 12.0f;

        public override void OnLeaveZone()
        {

        }
        /// <summary>
        /// Only the horizontal direction of mCamPos is used. With mCamPos (3,5,4), y is dropped,
        /// (3,0,4) normalizes to (0.6,0,0.8), and the camera sits at target + mTarOffset +
        /// (7.2,0,9.6). The result is written back to mCamPos, so the next call takes its direction
        /// from this position's horizontal part.
        /// </summary>
        public override Vector3 GetCameraPos(Transform _CamTrans)
        {
            if (mTarget != null)
            {
                mCamPos.y = 0;
                if( mCamPos.sqrMagnitude < 0.1f)
                {
                    mCamPos = Vector3.one;
                    mCamPos = Vector3.one;
                }

                mCamPos = mTarget.position + mTarOffset + mCamPos.normalized * mMaxDis;
            }

            if(mCurLimitArea != null)
            {
                mCamPos = mCurLimitArea.CameraPosParser(mCamPos);
            }

            return mCamPos;
        }

        public override Vector3 GetCameraLookAtPos()
        {
            return mCamPos + m_CamDir;
        }

        public Vector3 GetCameraFlyOffset()
        {
            return CamOffset;
        }

        public override void ChangeLimitArea(CameraZoneLimit area)
        {
            // Only one earlier area is remembered. Entering A then B gives current B and old A;
            // LeaveLimitArea returns to A, and a second call clears the current area.
            if (mCurLimitArea && area != mCurLimitArea )
            {
                mOldLimitArea = mCurLimitArea;
            }
            mCurLimitArea = area;
        }

        public override void LeaveLimitArea()
        {
            if (mOldLimitArea)
            {
                mCurLimitArea = mOldLimitArea;
                mOldLimitArea = null;
            }
            else
            {
                mCurLimitArea = null;
            }
        }
    }

    /// <summary>
    /// 跟随镜头算计模式
    /// </summary>
    public class NCCamZone_FollowMode : NCameraZoneToken
    {
        public float m_CamDis = 0.0f;
        private Vector3 mLastCamToTarVector = Vector3.zero;
        public override Vector3 GetCameraLookAtPos()
        {
            if (mTarget != null)
            {
                return mTarget.position + mTarOffset;
            }
            return base.GetCameraLookAtPos();
        }

        public override Vector3 GetCameraPos(Transform _CamTrans)
        {
            if (_CamTrans == null || mTarget == null)
            {
                return base.GetCameraPos(_CamTrans);
            }

            // Keeps the camera's present horizontal bearing from the target, so the follow camera
            // stays on whichever side it is and only fixes the distance to m_CamDis.
            Vector3 tCamToTarVector = _CamTrans.position - mTarget.position;
            tCamToTarVector.y = 0;
            // With the camera almost straight above the target (horizontal distance under about
            // 0.32), the bearing is undefined. The last usable bearing is reused, or the direction
            // behind the target if none was stored yet.
            if( tCamToTarVector.sqrMagnitude < 0.1f )
            {
                if (mLastCamToTarVector.sqrMagnitude > 0.1f)
                {
                    tCamToTarVector = mLastCamToTarVector;
                }
                else
                {
                    tCamToTarVector = -mTarget.forward;
                }
            }
            mLastCamToTarVector = tCamToTarVector;
            // The bearing is flat except when taken from -mTarget.forward, so the vertical term
            // adds height only then; with the default m_CamDis of 0 the camera sits on target +
            // mTarOffset.
            Vector3 tCamPos = mTarget.position + mTarOffset + tCamToTarVector.normalized * m_CamDis + Vector3.up * tCamToTarVector.y;
            return tCamPos;
        }
    }
}
