/*
 * Switches a story scene between its own cut cameras and the game's main camera. OnAnimStart turns
 * off the main camera and its AudioListener, remembers that camera, activates this object, fills
 * the camera list from child cameras when it is empty, and cuts to camera 0. OnAnimFinish hides
 * this object and turns the remembered camera and its listener back on.
 */
using UnityEngine;
using System.Collections.Generic;
using TalnoRa.Proxy;

namespace RealTimeAnim
{
    [ExecuteInEditMode]
    public class RT_CamerasController : MonoBehaviour
    {
        public List<Camera> m_Cameras;

        /// <summary>
        /// Index of the active cut camera; CurrentCamera returns null when the index falls outside
        /// the list.
        /// </summary>
        private int Current = 0;


        private Camera OldMainCam;

        public void OnAnimStart()
        {
            // Turn the Main Camera off.
            if (CameraProxy.GetMainCamera() != null)
            {
                OldMainCam = CameraProxy.GetMainCamera();
                OldMainCam.enabled = false;
                if (OldMainCam.GetComponent<AudioListener>())
                {
                    OldMainCam.GetComponent<AudioListener>().enabled = false;
                }
                

            }
            if (this.gameObject.activeInHierarchy == false)
            {
                this.gameObject.SetActive(true);
            }

            if (m_Cameras == null || m_Cameras.Count < 1)
            {
                if (m_Cameras == null)
                {
                    m_Cameras = new List<Camera>();
                }
                // Inactive children are included, so cameras switched off by an earlier cut are
                // still found.
                m_Cameras.AddRange(this.GetComponentsInChildren<Camera>(true));
            }

            // Default place.
            CutCamera(0);
        }

        public void OnAnimFinish()
        {
            this.gameObject.SetActive(false);

            if (OldMainCam != null)
            {
                OldMainCam.enabled = true;
                if (OldMainCam.GetComponent<AudioListener>())
                {
                    OldMainCam.GetComponent<AudioListener>().enabled = true;
                }
            }


        }

        /// <summary>
        /// Activates only the camera object at _Index and deactivates all the others. An
        /// out-of-range index changes nothing: neither the stored index nor the Lua notice.
        /// </summary>
        public void CutCamera(int _Index)
        {
            if (_Index < 0 || _Index >= m_Cameras.Count)
            {
                return;
            }

            for (int i = 0, imax = m_Cameras.Count; i < imax; i++)
            {
                if (i == _Index)
                {
                    m_Cameras[i].gameObject.SetActive(true);
                }
                else
                {
                    m_Cameras[i].gameObject.SetActive(false);
                }
            }

            Current = _Index;
            RT_Assist.SetSceneLoaderCtrlCGCamera(CurrentCamera());
        }

        public Camera CurrentCamera()
        {
            if (Current < 0 || Current >= m_Cameras.Count)
            {
                return null;
            }

            return m_Cameras[Current];
        }
    }
}
