/*
 * Sways the camera's rotation without moving it, for a set time. It blends the facing from one
 * random target point toward the next and picks a new target after each blend. CameraUpdate
 * returns true once the accumulated time exceeds the duration.
 */
using UnityEngine;
using System;

namespace CameraAnimation
{
    public class CameraSmooth
    {
        private float timecounter = 0f;
        /// <summary>
        /// 动画时长
        /// </summary>
        private float m_totalTime = 500f;

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="totalTime"></param>
        public void SetData(float totalTime)
        {
            m_totalTime = totalTime;
        }

        private float moveOnceTime = 0.0f;
        private Vector3 oldRoteUnit = Vector3.one;
        private Vector3 newRoteUnit = Vector3.zero;
        /// <summary>
        /// 重置数据
        /// </summary>
        public void ReSetData()
        {
            moveOnceTime = 0.0f;
            oldRoteUnit = Vector3.one;
            newRoteUnit = Vector3.zero;
        }

        public bool CameraUpdate(Transform transform)     //平滑摇晃
        {
            // Adds half of deltaTime per frame, so each blend from old to new takes 2 seconds of
            // frame time before the targets rotate.
            moveOnceTime += Time.deltaTime * 0.5f;                //让镜头摇晃幅度平滑
            if (moveOnceTime > 1)
            {
                oldRoteUnit = newRoteUnit;
                newRoteUnit = UnityEngine.Random.insideUnitSphere;//获取以摄像机为中心，半径为1的随机空间单位坐标
                moveOnceTime = 0;
            }

            // Each rotation faces from the camera toward its target point, and Lerp blends the two
            // by the blend's progress from 0 to 1.
            Quaternion oldQua = Quaternion.LookRotation(oldRoteUnit - transform.position);
            Quaternion newQua = Quaternion.LookRotation(newRoteUnit - transform.position);

            transform.rotation = Quaternion.Lerp(oldQua, newQua, moveOnceTime);
            timecounter += Time.deltaTime;
            if(timecounter > m_totalTime)
            {
                timecounter = 0;
                return true;
            }
            return false;
        }
    }
}
