/*
 * Moves the camera each LateUpdate toward the position the manager reports. An optional raycast
 * pulls it in front of obstacles, and an extra offset is eased in or out over one second.
 * NCameraManager creates it and calls Init, then drives it through OnChangeZone, ResetCamera,
 * SetLockState and MoveToImmediately, while the controller reads positions, speed and the default
 * zone back from the manager. A separate one-second linear ease of field of view, far clip and
 * local rotation runs alongside, started by CameraParamGrowStart.
 */
using UnityEngine;

namespace SELSATIX.U3D.IsolateModule.CameraControl
{
    /// <summary>
    /// 镜头控制器
    /// </summary>
    public class NCameraController : MonoBehaviour
    {
        #region --DelegateToken--
        public delegate void CameraMSG(NCameraController _Cam);
        #endregion

        private Camera mCamera;
        private NCameraManager mManager;
        private Vector3 mTargetPos;

        private Vector3 mLookAtPoint = Vector3.zero;

        private Transform mTrans;

        [SerializeField]
        private float mMoveSpeed = 5.0f;

        private Vector3 mMoveDirection = Vector3.zero;

        public bool m_PhyTest = false;
        public LayerMask m_PhyTestMask;
        private float mPhyDis;
        private float timestep = 0;
        // 镜头是否正处于改变视角的状态
        private bool mChangingLookAtPoint = false;

        // 一个位置的视角转向另一个视角所需的时间 单位秒
        private const float mCamerChangingLookAtPointTime = 0.7f;

        // 镜头改变视角的计时器
        private float mChangingLookAtTimer = 0.0f;

        // 镜头改变视角的起始点
        private Vector3 mChangingLookAtStartPos = Vector3.zero;

        /// <summary>
        /// While true, CamUpdate returns early and the camera stays put; unlocking recomputes the
        /// target position.
        /// </summary>
        private bool mLock = false;

        /// <summary>
        /// Start and end values for the field-of-view, far clip and rotation ease. CameraParamGrowStart
        /// overwrites them before an ease runs.
        /// </summary>
        private Vector3 camrot_ori = new Vector3(35, 224, 0);
        private Vector3 camrot_tar = new Vector3(40, 224, 0);
        private float camfar_ori = 900f;
        private float camfov_ori = 40;
        private float camfar_tar = 900f;
        private float camfov_tar = 50;
        private bool camparamfix = false;
        private float camtime = 0;
        private float Cost_Time = 1f;

        public CameraMSG OnCameraChangeZone;

        //相机更新开关
        public bool camUpdateNeeded = true;

        public void Init(NCameraManager _Man)
        {
            mTrans = transform;
            if (mCamera == null)
            {
                mCamera = GetComponentInChildren<Camera>();
            }
            mManager = _Man;
            ResetCamera();
        }

        /// <summary>
        /// 激活镜头的位置变更处理   目标进入新的镜头区域后调用
        /// </summary>
        public void OnChangeZone()
        {
            if (OnCameraChangeZone != null)
            {
                OnCameraChangeZone(this);
            }

            ResetCamera();
        }

        /// <summary>
        /// 重设镜头的目标位置
        /// </summary>
        public void ResetCamera()
        {
            if (mManager != null)
            {
                mTargetPos = mManager.GetCameraPos();
                mMoveSpeed = mManager.GetSpeed();
            }
        }

        public void SetLockState(bool state)
        {
            mLock = state;
            if(state == false)
            {
                mTargetPos = mManager.GetCameraPos();
            }
        }

        public void FixCameraPos()
        {
            mTrans.position = mTargetPos;
        }
        public void SetCamUpdateState(bool state)
        {
            camUpdateNeeded = state;
        }
        public bool GetCamUpdateState()
        {
            return camUpdateNeeded;
        }
        public Vector3 HackCamerPos(float delta)
        {
            // With cameradirect 1, the offset scale runs from 1 down to 0 over a second. For
            // example, 0.25 s per call gives 0.75, 0.5, 0.25, 0, and at 0 the zone's CamOffset is
            // cleared. With 2 it runs from 0 up to 1 and the full offset is kept. Either way
            // cameradirect and timestep return to 0, and the plain zone offset is returned
            // afterwards.
            if (mManager.mDefaultZone.cameradirect != 0)
            {
                timestep += delta;
                if (timestep >= 1f)
                {
                    timestep = 1f;
                }
                float step = mManager.mDefaultZone.ParseCamStep(timestep / 1.0f);
                Vector3 mtar = mManager.mDefaultZone.GetCamOffset()*step;
                if (step >= 1.0f && mManager.mDefaultZone.cameradirect == 2)
                {
                    mManager.mDefaultZone.CamOffset = mtar;
                    mManager.mDefaultZone.cameradirect = 0;
                    timestep = 0;
                }
                else if (step <= 0.0f && mManager.mDefaultZone.cameradirect == 1)
                {
                    mManager.mDefaultZone.CamOffset = Vector3.zero;
                    mManager.mDefaultZone.cameradirect = 0;
                    timestep = 0;
                }
                return mtar;
            }
            return mManager.mDefaultZone.GetCamOffset();
        }

        // Update is called once per frame
        void LateUpdate()
        {
            if (!camUpdateNeeded)
            {
                return;
            }
            
            // The HUD update and the lens ease run after the camera has moved this frame; all
            // three stop while camUpdateNeeded is false.
            CamUpdate();
            HudContainer.UpdateTransform();

            CameraParamGrow();
        }
        private void CamUpdate()
        {
            if (mManager == null)
            {
                return;
            }

            if (mLock)
            {
                return;
            }

            // 根据镜头改变视角的状态来计算最新的视角点
            if (mChangingLookAtPoint == true)
            {
                // The ratio is taken before the timer advances, so over 0.7 s the look-at point is
                // slerped from the start point toward the manager's current point, and the frame
                // after the flag clears uses the point directly.
                mLookAtPoint = Vector3.Slerp(mChangingLookAtStartPos, mManager.GetCameraLookAtPos(), mChangingLookAtTimer
                    / mCamerChangingLookAtPointTime);

                // 累计时间
                mChangingLookAtTimer += Time.deltaTime;

                // 已经超过了改变视角必须消耗的时间
                if (mChangingLookAtTimer >= mCamerChangingLookAtPointTime)
                {
                    // 改变视角的状态结束
                    mChangingLookAtPoint = false;
                }
            }
            else if (mManager != null)
            {
                // 直接更新视角点
                mLookAtPoint = mManager.GetCameraLookAtPos();
            }

            mTargetPos = mManager.GetCameraPos();

            if( m_PhyTest == true )
            {
                mTargetPos = PhysicsTest(mTargetPos, mLookAtPoint);
            }

            // The eased offset from HackCamerPos is added to the remaining gap, so it shifts the
            // camera without changing mTargetPos.
            mMoveDirection = mTargetPos - mTrans.position + HackCamerPos(Time.deltaTime);

            // 这样预乘一次后是为了防止突然移动的时候会抖动
            Vector3 tTransPos = mTrans.position + mMoveDirection * mMoveSpeed * Time.deltaTime;
            // The step above covers mMoveSpeed * deltaTime of the gap. With speed 5 at 0.02 s a
            // frame, the camera moves 10% of the remaining distance, slowing as it nears the
            // target.
            Vector3 oldval = mMoveDirection;
            mMoveDirection = mTargetPos - tTransPos;

            // 判断当前移动方向是否和之前一致 如果不一致说明已经超过了足够接近目标点且会开始振荡
            if (Vector3.Dot(mMoveDirection, oldval) < 0.00001f && Vector3.Dot(mMoveDirection, oldval) > -0.00001f )
            {
                // 已经接近目标点
                OnReachTarget();
            }
            else
            {
                // The move is skipped only when the new and old gap vectors are near-perpendicular
                // or one is almost zero (dot product within ±0.00001); otherwise the stepped
                // position is applied.
                mTrans.position = tTransPos;
            }
        }

        /// <summary>
        /// 碰撞检测
        /// </summary>
        private Vector3 PhysicsTest(Vector3 _Pos,Vector3 _LookAt)
        {
            // The ray starts at the look-at point and runs toward the wanted position, testing
            // only layers in m_PhyTestMask. A hit pulls the camera in to the hit distance along
            // the same line: look-at (0,0,0), wanted (0,0,10) and a hit 4 units out give (0,0,4).
            Vector3 tDir = _Pos - _LookAt;
            RaycastHit tHitInfo;
            if(Physics.Raycast(_LookAt,tDir.normalized,out tHitInfo,tDir.magnitude,m_PhyTestMask.value) == true)
            {
                mPhyDis = (tHitInfo.point - _LookAt).magnitude;
            }
            else
            {
                mPhyDis = tDir.magnitude;
            }
            return _LookAt + tDir.normalized * mPhyDis;
        }

        private void OnReachTarget()
        {

        }

        /// <summary>
        /// 将镜头挂靠到目标上
        /// </summary>
        public void SendCameraToTarget(Transform _Target)
        {
            mTrans.SetParent(_Target);
        }

        /// <summary>
        /// 释放挂靠到目标上的镜头
        /// </summary>
        public void ReleaseCameraToWorld()
        {
            mTrans.SetParent(null);
        }

        public void MoveToImmediately()
        {
            if (mManager != null)
            {
                mTargetPos = mManager.GetCameraPos();
            }
            // Snaps position and orientation without easing; the look-at point is the one
            // CamUpdate last computed, not refreshed here.
            mTrans.position = mTargetPos;
            mTrans.LookAt(mLookAtPoint, Vector3.up);
        }

        public void CameraParamGrowStart(float far,float fov,Vector3 camrot)
        {
            // If far clip and field of view already match, nothing is eased and the camrot target
            // is ignored even if the rotation differs. A new start does not reset camtime, so it
            // resumes from the fraction already reached.
            if (mCamera.farClipPlane == far && mCamera.fieldOfView == fov)
            {
                camparamfix = false;
                return;
            }

            camrot_ori = mTrans.localEulerAngles;
            camrot_tar = camrot;

            camfar_ori = mCamera.farClipPlane;
            camfov_ori = mCamera.fieldOfView;

            camfar_tar = far;
            camfov_tar = fov;
            camparamfix = true;
        }

        public void CameraParamGrow()
        {
            if (!camparamfix)
            {
                return;
            }

            camtime += Time.deltaTime;
            if (camtime >= Cost_Time)
            {
                camtime = Cost_Time;
            }

            // Linear in camtime / Cost_Time: easing fov from 40 to 50 over 1 s gives 45 at 0.5 s.
            // Rotation is interpolated per Euler component, with no wrap at 360 degrees.
            mCamera.fieldOfView = camfov_ori + (camfov_tar - camfov_ori) * (camtime / Cost_Time);
            mCamera.farClipPlane = camfar_ori + (camfar_tar - camfar_ori) * (camtime / Cost_Time);

            mTrans.localEulerAngles = camrot_ori + (camrot_tar - camrot_ori) * (camtime / Cost_Time);

            // The ease ends when fov reaches its target; all three values are then set exactly and
            // camtime is reset for the next ease.
            if (mCamera.fieldOfView == camfov_tar)
            {
                mCamera.fieldOfView = camfov_tar;
                mCamera.farClipPlane = camfar_tar;
                mTrans.localEulerAngles = camrot_tar;
                camparamfix = false;
                camtime = 0;
            }
        }
    }
}
