using System;
using UnityEngine;

namespace TalnoRa
{
    /// <summary>
    /// Finds what a press on the screen hits in the scene: Lua ticks it each frame and reads the
    /// hits of the press that began in that tick, nearest first, through the ray camera.
    /// </summary>
    public class TouchScreen : IDisposable
    {
        private Camera rayCamera;

        private RaycastHit[] hits = new RaycastHit[0];

        public void SetRayCamera(Camera camera)
        {
            rayCamera = camera;
        }

        public void Tick(float deltaTime)
        {
            hits = new RaycastHit[0];
            if (rayCamera == null)
            {
                return;
            }
            if (Input.touchCount > 0)
            {
                Touch touch = Input.GetTouch(0);
                if (touch.phase == TouchPhase.Began)
                {
                    hits = Cast(touch.position);
                }
            }
            else if (Input.GetMouseButtonDown(0))
            {
                hits = Cast(Input.mousePosition);
            }
        }

        private RaycastHit[] Cast(Vector2 position)
        {
            RaycastHit[] found = Physics.RaycastAll(rayCamera.ScreenPointToRay(position));
            Array.Sort(found, (a, b) => a.distance.CompareTo(b.distance));
            return found;
        }

        public RaycastHit[] GetRayCastHit()
        {
            return hits;
        }

        public void Dispose()
        {
            rayCamera = null;
            hits = new RaycastHit[0];
        }
    }
}
