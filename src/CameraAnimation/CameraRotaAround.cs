/*
 * Orbits the camera around a point at a fixed radius and height for a set time. It uses the same
 * spherical placement as CameraPos, but the horizontal angle advances on each call. CameraUpdate
 * returns true once the accumulated time exceeds the duration, and resets that timer.
 */
using UnityEngine;

namespace CameraAnimation
{
    public class CameraRotaAround
    {
        private float timeCounter = 0f;
        /// <summary>
        /// 动画时长
        /// </summary>
        private float m_totalTime = 3.0f;

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="totalTime"></param>
        public void SetData(float totalTime)
        {
            m_totalTime = totalTime;
        }

        /// <summary>
        /// 摄像机角度参数
        /// </summary>
        private float horizontalAngle = 10.0f;
        private float elevationAngle = 27.5f;
        private float circleRadius = 5.0f;

        /// <summary>
        /// Radians per second added to horizontalAngle; e.g. a speed of 2 over a 1 second run
        /// sweeps 2 radians.
        /// </summary>
        private float circleSpeed = 2;

        /// <summary>
        /// Unlike CameraPos.ReSetData, this also restores the speed and sets the duration to 1
        /// second.
        /// </summary>
        public void ReSetData()
        {
            horizontalAngle = 10.0f;
            elevationAngle = 27.5f;
            circleRadius = 5.0f;
            circleSpeed = 2.0f;
            m_totalTime = 1.0f;
        }

        public bool CameraUpdate(Transform transform, Transform aroundPoint)
        {
            if (null == aroundPoint)
            {
                Debug.LogError("No aroundPoint");
                return true;
            }

            // horizontalAngle isn't reset at the end of a run, so the next orbit starts where the
            // last one stopped.
            timeCounter += Time.deltaTime;

            horizontalAngle += Time.deltaTime * circleSpeed;

            float x;
            float y;
            float z;
            Vector3 vector3;

            x = aroundPoint.position.x + circleRadius * Mathf.Cos(elevationAngle) * Mathf.Cos(horizontalAngle);
            y = aroundPoint.position.y + circleRadius * Mathf.Sin(elevationAngle);
            z = aroundPoint.position.z + circleRadius * Mathf.Cos(elevationAngle) * Mathf.Sin(horizontalAngle);
            
            vector3 = new Vector3(x,y,z);
            transform.position = vector3;
            transform.LookAt(aroundPoint.position);
            if(timeCounter > m_totalTime)
            {
                timeCounter = 0;
                return true;
            }
            return false;
        }
    }
}
