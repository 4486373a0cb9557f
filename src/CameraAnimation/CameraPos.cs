/*
 * Holds the camera still on a sphere around a focus point for a set time. Each CameraUpdate call
 * places it at circleRadius from the point using spherical angles and aims it at the point. It
 * returns true once the accumulated frame time exceeds the duration, and resets the timer for the
 * next run.
 */
using UnityEngine;

namespace CameraAnimation
{
    public class CameraPos
    {
        private float timecounter = 0f;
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
        private float circleRadius = 3.0f;

        /// <summary>
        /// 重置数据
        /// </summary>
        public void ReSetData()
        {
            horizontalAngle = 10.0f;
            elevationAngle = 27.5f;
            circleRadius = 3.0f;
        }

        public bool CameraUpdate(Transform transform, Transform foucusPoint)
        {
            // A missing focus ends the animation at once by returning true.
            if (foucusPoint == null)
            {
                Debug.LogError("no camTrans Or no foucusPoint");
                return true;
            }

            timecounter += Time.deltaTime;

            float x;
            float y;
            float z;
            Vector3 vector3;

            // Mathf trig takes radians, so the angle fields are used as radians; the horizontal
            // distance is radius times cos(elevation), and the height is radius times
            // sin(elevation).
            x = foucusPoint.position.x + circleRadius * Mathf.Cos(elevationAngle) * Mathf.Cos(horizontalAngle);
            y = foucusPoint.position.y + circleRadius * Mathf.Sin(elevationAngle);
            z = foucusPoint.position.z + circleRadius * Mathf.Cos(elevationAngle) * Mathf.Sin(horizontalAngle);
            
            vector3 = new Vector3(x,y,z);
            transform.position = vector3;
            transform.LookAt(foucusPoint);
            if(timecounter > m_totalTime)
            {
                timecounter = 0;
                return true;
            }
            return false;
        }
    }
}
