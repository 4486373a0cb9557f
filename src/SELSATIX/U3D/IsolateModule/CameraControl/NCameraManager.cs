/*
 * Owns the current camera zone and answers the controller's position, look-at and speed queries by
 * delegating to that zone, falling back to mDefaultZone. Init wires a controller onto the camera
 * transform and starts a coroutine. Over four frames it initializes every child zone, places the
 * camera, opens the zones and marks the manager ready. Zone trigger events switch the current zone
 * and make the controller retarget, jumping at once when the new zone lists the old one.
 */
using UnityEngine;
using System.Collections;

namespace SELSATIX.U3D.IsolateModule.CameraControl
{
    /// <summary>
    /// 镜头管理器
    /// <para>管理镜头控制器,将区域与区域token之间传递的参数和控制器要求的参数进行转换处理.</para>
    /// </summary>
    public class NCameraManager : MonoBehaviour
    {
        public Transform mCamTrans;// 镜头位置

        public Transform mTarget;// 镜头追踪目标

        public NCameraZoneToken mDefaultZone;// 默认的镜头区域信息

        private NCameraZoneToken mCurrentZone; // 当前镜头区域

        [SerializeField]
        private NCameraController mCamera; // 镜头控制器

        public bool mAutoStart = false;

        void Start()
        {
            // With mAutoStart off, nothing here calls Init; until it runs, zones have no manager
            // and IsReady stays false.
            if(mAutoStart == false)
            {
                return;
            }
            Init(mTarget,mCamTrans);
        }

        #region --test iterator--
        int m_State = 0;

        public void Init(Transform _Target, Transform _Cam)
        {
            // The default zone becomes current first, so the camera placement below and in the
            // coroutine has a zone to ask.
            mCurrentZone = mDefaultZone;
            m_State = 0;
            StartCoroutine(__Init());
            mTarget = _Target;
            if (_Cam != null)
            {
                mCamTrans = _Cam;
                Camera tCam = _Cam.GetComponent<Camera>();
                mCamera = _Cam.GetComponent<NCameraController>();
                if (mCamera == null)
                {
                    mCamera = _Cam.gameObject.AddComponent<NCameraController>();
                }

                mCamera.Init(this);
            }

            if (mTarget != null && mCamera != null && mCurrentZone != null)
            {
                mCurrentZone.SetTarget(mTarget);
                mCamera.transform.position = GetCameraPos();
            }
        }

        IEnumerator __Init()
        {
            yield return null;
            // Inactive children are included, so zones already deactivated by an earlier Init are
            // found again. Each Init deactivates its zone; they are reactivated two frames later,
            // after the camera is placed.
            NCameraZoneToken[] tokens = GetComponentsInChildren<NCameraZoneToken>(true);
            if (tokens != null && 0 < tokens.Length)
            {
                foreach (NCameraZoneToken tk in tokens)
                {
                    if (tk != null)
                    {
                        tk.Init(this);
                    }
                }
            }

            yield return null;
            if (mTarget != null && mCamera != null && mCurrentZone != null)
            {
                mCurrentZone.SetTarget(mTarget);
                mCamera.transform.position = GetCameraPos();
            }
            yield return null;
            if (tokens != null && 0 < tokens.Length)
            {
                foreach (NCameraZoneToken tk in tokens)
                {
                    if (tk != null)
                    {
                        tk.Open();
                    }
                }
            }
            yield return null;
            // From here on, OnTargetEnterZone and OnTargetLeaveZone take effect; trigger events
            // before this are dropped.
            m_State = 1;
        }


        public bool IsReady
        {
            get
            {
                return m_State > 0;
            }
        }
        #endregion

        /// <summary>
        /// 更新追踪的目标
        /// </summary>
        public void UpdateTarget(Transform _Target)
        {
            if ( _Target != null )
            {
                mTarget = _Target;
                // Only the current zone is retargeted; other zones receive the target when they
                // become current.
                mCurrentZone.SetTarget(mTarget);
            }
        }

        /// <summary>
        /// 目标进入新的镜头区域
        /// </summary>
        public void OnTargetEnterZone(NCameraZoneToken _Zone)
        {
            if (m_State < 1)
            {
                return;
            }
            if( mCurrentZone == _Zone )
            {
                return;
            }
            // Re-entering the current zone is ignored. The old zone gets OnLeaveZone, the new zone
            // gets the target, and the controller retargets before the snap check, so
            // MoveToImmediately uses the new zone's position.
            NCameraZoneToken tOldZone = mCurrentZone;
            mCurrentZone.OnLeaveZone();
            mCurrentZone = _Zone;
            mCurrentZone.SetTarget(mTarget);

            mCamera.OnChangeZone();

            if( mCurrentZone.IfMoveToImmediatly(tOldZone) == true)
            {
                mCamera.MoveToImmediately();
            }
        }

        /// <summary>
        /// 目标离开镜头区域
        /// </summary>
        public void OnTargetLeaveZone(NCameraZoneToken _Zone)
        {
            if (m_State < 1)
            {
                return;
            }
            // Leaving a zone that is no longer current is ignored: moving from A into B and then
            // out of A's trigger keeps B current rather than falling back to the default.
            if (mCurrentZone != _Zone)
            {
                return;
            }
            NCameraZoneToken tOldZone = mCurrentZone;
            mCurrentZone = mDefaultZone;
            mCurrentZone.SetTarget(mTarget);

            mCamera.OnChangeZone();

            if (mCurrentZone.IfMoveToImmediatly(tOldZone) == true)
            {
                mCamera.MoveToImmediately();
            }
        }

        /// <summary>
        /// UI方向转3D方向
        /// </summary>
        public Vector3 UIDirTo3DDir(Vector3 _Dir)
        {
            Vector3 tDir = _Dir;
            if (mTarget != null)
            {
                // The input is rotated by the camera, then by the rotation taking the camera's
                // backward axis to world up; with the camera looking straight down, that second
                // rotation is the identity. Without a target, the input is returned unchanged.
                tDir = mCamTrans.rotation * tDir;
                Quaternion tRot = Quaternion.FromToRotation(-mCamTrans.forward, Vector3.up);
                tDir = tRot * tDir;
            }
            return tDir;
        }

        /// <summary>
        /// 获取当前镜头的穿越位置  通过镜头区域和镜头追踪目标来计算镜头的位置
        /// </summary>
        public Vector3 GetCameraPos()
        {
            if (mCurrentZone == null)
            {
                // A missing current zone falls back to the default. ResetCamera calls back into
                // GetCameraPos, which now finds the zone set and does not re-enter this branch.
                mCurrentZone = mDefaultZone;
                if (mDefaultZone == null)
                {
                    return Vector3.zero;
                }
                mCamera.ResetCamera();
            }
            return mCurrentZone.GetCameraPos(mCamTrans);
        }

        public void ChangeLimitArea(CameraZoneLimit area)
        {
            if (mCurrentZone)
            {
                mCurrentZone.ChangeLimitArea(area);
            }
        }

        public bool GetCamUpdateState()
        {
            if(null==mCamera)
            {
                return true;
            }
            return mCamera.GetCamUpdateState();
        }
        public void SetCamUpdateState(bool state)
        {
            if (null == mCamera)
            {
                return;
            }
            mCamera.SetCamUpdateState(state);
        }

        public void LeaveLimitArea()
        {
            if (mCurrentZone)
            {
                mCurrentZone.LeaveLimitArea();
            }
        }
        /// <summary>
        /// 获取当前镜头视觉中心 通过区域计算镜头关注焦点
        /// </summary>
        public Vector3 GetCameraLookAtPos()
        {
            if (mCurrentZone == null)
            {
                mCurrentZone = mDefaultZone;
                mCamera.ResetCamera();
            }
            return mCurrentZone.GetCameraLookAtPos();
        }

        /// <summary>
        /// 获取镜头移动速度
        /// </summary>
        public float GetSpeed()
        {
            if (mCurrentZone == null)
            {
                // With no zone the speed is 0, so the controller's step is zero and the camera
                // holds still until ResetCamera runs with a zone.
                return 0;
            }

            return mCurrentZone.mCameraMoveSpeed;
        }

        public void SetLock(bool oper)
        {
            if(null==mCamera)
            {
                return;
            }

            mCamera.SetLockState(oper);
        }

        public void FixCameraPos(bool oper)
        {
            if (null == mCamera)
            {
                return;
            }

            mCamera.FixCameraPos();
        }

        public void CameraParamGrowStart(float fov, float far, Vector3 camrot)
        {
            if (null == mCamera)
            {
                return;
            }

            // Parameters arrive as fov, far, but the controller takes far, fov, so they are
            // swapped here.
            mCamera.CameraParamGrowStart(far, fov, camrot);
        }
    }
}
