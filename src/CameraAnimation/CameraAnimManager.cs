/*
 * Runs one short camera animation on the object it's attached to and reports its end to Lua.
 * SetCameraData picks the mode and passes the duration to the matching helper. Show saves the
 * current position and switches the animation on, and LateUpdate then drives the helper every
 * frame until it reports completion. CallBack restores the saved position, switches the animation
 * off, resets the settings to none and calls the Lua end function, so each run needs a fresh
 * SetCameraData before Show.
 */
using System;
using UnityEngine;
using CameraAnimation;

namespace CameraAnimation
{
    public class CameraAnimManager : MonoBehaviour
    {
        /// <summary>
        /// Values follow declaration order, so the int passed to SetCameraData maps 0 to none, 1 to
        /// rotatearound, 2 to pos and 3 to smooth.
        /// </summary>
        public enum CameraState
        {
            none,
            rotatearound,
            pos,
            smooth,
        }

        /// <summary>
        /// Targets for the rotatearound and pos modes; whichever one is set is used as the focus.
        /// </summary>
        private Transform m_donor = null;

        private Transform m_receptor = null;

        private bool openAnim = false;

        private CameraAnimManager.CameraState m_camrastate = CameraAnimManager.CameraState.rotatearound;

        [Range(0.0f, 1.0f)]
        private float m_cameraAnimBound = 0.5f;
        private float m_timeLength = 1f;
        private Vector3 m_camPos = Vector3.zero;
        CameraHandleRotation m_cameraHandleRotation = new CameraHandleRotation();
        CameraRotaAround m_cameraRotaAround = new CameraRotaAround();
        CameraPos m_cameraPos = new CameraPos();
        CameraSmooth m_cameraSmooth = new CameraSmooth();

        void LateUpdate()
        {
            // LateUpdate runs after all Update calls, so the camera follows the positions the
            // targets reached this frame.
            if(openAnim)
            {
                AutoCam();
            }
        }

        void AutoCam()
        {
            switch (m_camrastate)
            {
                case CameraAnimManager.CameraState.rotatearound:
                    // With no target there is nothing to frame, so the run ends at once.
                    if(m_donor == null && m_receptor == null)
                    {
                        CallBack();
                    }
                    // CameraUpdate moves the camera and returns true once its duration has passed,
                    // which ends the run; it is only called when the donor alone is set.
                    if( m_donor != null && m_receptor == null && m_cameraRotaAround.CameraUpdate(transform,m_donor))
                    {
                        CallBack();
                    }
                    if(m_donor == null && m_receptor != null && m_cameraRotaAround.CameraUpdate(transform,m_receptor))
                    {
                        CallBack();
                    }
                    if(m_donor != null && m_receptor != null)
                    {
                        Debug.Log("rota two point");
                    }
                    break;
                case CameraAnimManager.CameraState.pos:
                    if(m_donor == null && m_receptor == null)
                    {
                        CallBack();
                    }
                    if(m_donor != null && m_receptor == null && m_cameraPos.CameraUpdate(transform,m_donor))
                    {
                        CallBack();
                    }
                    if(m_donor == null && m_receptor != null && m_cameraPos.CameraUpdate(transform,m_receptor))
                    {
                        CallBack();
                    }
                    if(m_donor != null && m_receptor != null)
                    {
                        Debug.Log("static point");
                    }
                    break;
                // Smooth ignores both targets and only sways the rotation.
                case CameraAnimManager.CameraState.smooth:
                    if(m_cameraSmooth.CameraUpdate(transform))
                    {
                        CallBack();
                    }
                    break;
                // Ends immediately. This is the state ResetData leaves, so calling Show without a
                // new SetCameraData finishes at the next LateUpdate.
                case CameraAnimManager.CameraState.none:
                    CallBack();
                    break;
            }
        }

        public void ResetData()
        {
            m_camrastate = CameraAnimManager.CameraState.none;
            m_cameraAnimBound = 0.5f;
            m_timeLength = 1f;
            m_donor = null;
            m_receptor = null;
        }

        /// <summary>
        /// 设置镜头操作参数
        /// </summary>
        /// <param name="cameraAnimType">动画类型</param>
        /// <param name="timeLength">持续时间</param>
        /// <param name="cameraAnimBound">暂无</param>
        /// <param name="donor">起始目标</param>
        /// <param name="receptor">结束目标</param>
        public void SetCameraData(int cameraAnimType,float timeLength, float cameraAnimBound, Transform donor, Transform receptor)
        {
            m_camrastate = (CameraState)cameraAnimType;
            Debug.Log(m_camrastate.ToString());
            m_timeLength = timeLength;
            m_cameraAnimBound = cameraAnimBound;
            m_donor = donor;
            m_receptor = receptor;
            // An int outside 0–3 matches no case here or in AutoCam, so no helper is set up or
            // driven.
            switch(m_camrastate)
            {
                case CameraAnimManager.CameraState.none:
                    break;
                case CameraAnimManager.CameraState.rotatearound:
                    m_cameraRotaAround.SetData(m_timeLength);
                    break;
                case CameraAnimManager.CameraState.pos:
                    m_cameraPos.SetData(m_timeLength);
                    break;
                case CameraAnimManager.CameraState.smooth:
                    m_cameraSmooth.SetData(m_timeLength);
                    break;
            }
        }

        public void Show()
        {
            // Saved so CallBack can put the camera back where it started.
            m_camPos = transform.position;
            openAnim = true;
        }

        void CallBack()
        {
            transform.position = m_camPos;
            openAnim = false;
            ResetData();
            ioo.gameMain.uluaMgr.CallLuaFunction("SkillCloseUpLib.OverShowCall");
        }
    }
}
