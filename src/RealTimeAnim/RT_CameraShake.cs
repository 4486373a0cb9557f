using System.Linq;
using UnityEngine;

namespace RealTimeAnim
{
    /// <summary>
    /// The camera shake the real-time animations call.
    /// </summary>
    public static class RT_CameraShake
    {
        /// <summary>
        /// Shakes the camera that is showing: the main camera, else the playing cutscene's current
        /// camera (the cutscene turns the main camera off), else the first enabled one.
        /// </summary>
        public static void Shake(int numberOfShakes, Vector3 shakeAmount, Vector3 rotationAmount, float distance, float speed,
            float decay, float uiShakeModifier, bool multiplyByTimeScale)
        {
            Camera camera = Camera.main;
            RT_CamerasController cutscene = camera == null && RT_Assist.Instance.m_AnimController != null ? RT_Assist.Instance.m_AnimController.m_CamCtrl : null;
            if (cutscene != null && cutscene.isActiveAndEnabled) camera = cutscene.CurrentCamera();
            if (camera == null) camera = Camera.allCameras.FirstOrDefault();
            if (camera == null) return;
            CameraShake shaker = camera.GetComponent<CameraShake>();
            if (shaker == null) shaker = camera.gameObject.AddComponent<CameraShake>();
            shaker.DoShake(numberOfShakes, shakeAmount, rotationAmount, distance, speed, decay, uiShakeModifier, multiplyByTimeScale, null);
        }
    }
}
