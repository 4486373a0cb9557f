using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace TalnoRa
{
    /// <summary>
    /// One finger (a touch, or the mouse) as CheapTouch follows it: where it is, where it was last
    /// frame and where it started, how long it has been down, and the positions it went through
    /// (snapshots). Screen positions are in pixels; the scaled values are multiplied by
    /// CheapTouch.ScalingFactor so they read the same at every screen density.
    /// </summary>
    public class CheapFinger
    {
        /// <summary>A position the finger went through, and its age then.</summary>
        public class Snapshot
        {
            public float Age;

            public Vector2 ScreenPosition;
        }

        public int Index;

        /// <summary>Seconds since the finger went down; while it is inactive, seconds since it went up.</summary>
        public float Age;

        public bool Set;

        public bool LastSet;

        public bool HeldSet;

        public bool LastHeldSet;

        public bool Tap;

        public int TapCount;

        public bool StartedOverGui;

        public Vector2 StartScreenPosition;

        public Vector2 LastScreenPosition;

        public Vector2 ScreenPosition;

        public float TotalDeltaMagnitude;

        public List<Snapshot> Snapshots = new List<Snapshot>();

        private GameObject cur3DGameObject;

        public bool IsActive { get { return CheapTouch.Fingers.Contains(this); } }

        public bool Down { get { return Set && !LastSet; } }

        public bool Up { get { return !Set && LastSet; } }

        public bool HeldDown { get { return HeldSet && !LastHeldSet; } }

        public bool HeldUp { get { return !HeldSet && LastHeldSet; } }

        public Vector2 DeltaScreenPosition { get { return ScreenPosition - LastScreenPosition; } }

        public Vector2 ScaledDeltaScreenPosition { get { return DeltaScreenPosition * CheapTouch.ScalingFactor; } }

        public Vector2 TotalDeltaScreenPosition { get { return ScreenPosition - StartScreenPosition; } }

        public Vector2 ScaledTotalDeltaScreenPosition { get { return TotalDeltaScreenPosition * CheapTouch.ScalingFactor; } }

        public float ScaledTotalDeltaMagnitude { get { return TotalDeltaMagnitude * CheapTouch.ScalingFactor; } }

        /// <summary>The movement of the last tap threshold's time, the part of a stroke that makes a swipe.</summary>
        public Vector2 SwipeDelta
        {
            get { return GetSnapshotDelta(CheapTouch.Instance != null ? CheapTouch.Instance.TapThreshold : 0.2f); }
        }

        public Vector2 ScaledSwipeDelta { get { return SwipeDelta * CheapTouch.ScalingFactor; } }

        public float SnapshotDuration
        {
            get { return Snapshots.Count > 0 ? Snapshots[Snapshots.Count - 1].Age - Snapshots[0].Age : 0f; }
        }

        /// <summary>The movement between the last two snapshots.</summary>
        public Vector2 LastSnapshotDelta
        {
            get
            {
                int count = Snapshots.Count;
                return count > 1 ? Snapshots[count - 1].ScreenPosition - Snapshots[count - 2].ScreenPosition : Vector2.zero;
            }
        }

        /// <summary>Whether a UI element is under the finger now.</summary>
        public bool IsOverGui { get { return RaycastUI(ScreenPosition) != null; } }

        public bool IsOverUI { get { return IsOverGui; } }

        /// <summary>The topmost UI element under the finger now.</summary>
        public GameObject CurUIGameObject { get { return RaycastUI(ScreenPosition); } }

        public GameObject Cur3DGameObject { get { return cur3DGameObject; } }

        /// <summary>
        /// Finds the nearest collider under the finger within distance along the camera's ray (the
        /// CheapTouch camera when none is given).
        /// </summary>
        public void GetHitInfo(float distance, Camera camera)
        {
            cur3DGameObject = null;
            camera = CheapTouch.GetCamera(camera);
            RaycastHit hit;
            if (camera != null && Physics.Raycast(GetRay(camera), out hit, distance))
            {
                cur3DGameObject = hit.collider.gameObject;
            }
        }

        private static GameObject RaycastUI(Vector2 position)
        {
            EventSystem eventSystem = EventSystem.current;
            if (eventSystem == null)
            {
                return null;
            }
            PointerEventData data = new PointerEventData(eventSystem);
            data.position = position;
            List<RaycastResult> results = new List<RaycastResult>();
            eventSystem.RaycastAll(data, results);
            return results.Count > 0 ? results[0].gameObject : null;
        }

        public Ray GetRay(Camera camera)
        {
            camera = CheapTouch.GetCamera(camera);
            return camera != null ? camera.ScreenPointToRay(ScreenPosition) : default(Ray);
        }

        public Ray GetStartRay(Camera camera)
        {
            camera = CheapTouch.GetCamera(camera);
            return camera != null ? camera.ScreenPointToRay(StartScreenPosition) : default(Ray);
        }

        /// <summary>The point distance in front of the camera, under the finger.</summary>
        public Vector3 GetWorldPosition(float distance, Camera camera)
        {
            return ToWorld(ScreenPosition, distance, camera);
        }

        public Vector3 GetLastWorldPosition(float distance, Camera camera)
        {
            return ToWorld(LastScreenPosition, distance, camera);
        }

        public Vector3 GetDeltaWorldPosition(float distance, Camera camera)
        {
            return GetDeltaWorldPosition(distance, distance, camera);
        }

        public Vector3 GetDeltaWorldPosition(float lastDistance, float distance, Camera camera)
        {
            return ToWorld(ScreenPosition, distance, camera) - ToWorld(LastScreenPosition, lastDistance, camera);
        }

        private static Vector3 ToWorld(Vector2 screen, float distance, Camera camera)
        {
            camera = CheapTouch.GetCamera(camera);
            return camera != null ? camera.ScreenToWorldPoint(new Vector3(screen.x, screen.y, distance)) : Vector3.zero;
        }

        /// <summary>The angle of the finger around a reference point, from the +x axis, counter-clockwise.</summary>
        public float GetRadians(Vector2 referencePoint)
        {
            return Angle(ScreenPosition - referencePoint);
        }

        public float GetDegrees(Vector2 referencePoint)
        {
            return GetRadians(referencePoint) * Mathf.Rad2Deg;
        }

        public float GetLastRadians(Vector2 referencePoint)
        {
            return Angle(LastScreenPosition - referencePoint);
        }

        public float GetLastDegrees(Vector2 referencePoint)
        {
            return GetLastRadians(referencePoint) * Mathf.Rad2Deg;
        }

        public float GetDeltaRadians(Vector2 referencePoint)
        {
            return GetDeltaRadians(referencePoint, referencePoint);
        }

        /// <summary>How far the finger turned since last frame, from -PI to PI.</summary>
        public float GetDeltaRadians(Vector2 lastReferencePoint, Vector2 referencePoint)
        {
            float delta = GetRadians(referencePoint) - GetLastRadians(lastReferencePoint);
            while (delta > Mathf.PI) delta -= 2f * Mathf.PI;
            while (delta <= -Mathf.PI) delta += 2f * Mathf.PI;
            return delta;
        }

        public float GetDeltaDegrees(Vector2 referencePoint)
        {
            return GetDeltaRadians(referencePoint) * Mathf.Rad2Deg;
        }

        public float GetDeltaDegrees(Vector2 lastReferencePoint, Vector2 referencePoint)
        {
            return GetDeltaRadians(lastReferencePoint, referencePoint) * Mathf.Rad2Deg;
        }

        private static float Angle(Vector2 v)
        {
            return Mathf.Atan2(v.y, v.x);
        }

        public float GetDistance(Vector2 point)
        {
            return Vector2.Distance(ScreenPosition, point);
        }

        public float GetLastDistance(Vector2 point)
        {
            return Vector2.Distance(LastScreenPosition, point);
        }

        public void RecordSnapshot()
        {
            Snapshot snapshot = new Snapshot();
            snapshot.Age = Age;
            snapshot.ScreenPosition = ScreenPosition;
            Snapshots.Add(snapshot);
        }

        /// <summary>Drops the oldest count snapshots; a negative count drops them all.</summary>
        public void ClearSnapshots(int count)
        {
            if (count < 0 || count >= Snapshots.Count)
            {
                Snapshots.Clear();
            }
            else
            {
                Snapshots.RemoveRange(0, count);
            }
        }

        public void GetSnapshot(int index, out float age, out Vector2 screenPosition)
        {
            Snapshot snapshot = Snapshots[index];
            age = snapshot.Age;
            screenPosition = snapshot.ScreenPosition;
        }

        /// <summary>The index of the last snapshot taken at or before targetAge; -1 when none was.</summary>
        public int GetLowerSnapshotIndex(float targetAge)
        {
            int index = -1;
            for (int i = 0; i < Snapshots.Count && Snapshots[i].Age <= targetAge; i++)
            {
                index = i;
            }
            return index;
        }

        /// <summary>Where the finger was at targetAge, between the snapshots around it.</summary>
        public Vector2 GetSnapshotScreenPosition(float targetAge)
        {
            int count = Snapshots.Count;
            if (count == 0)
            {
                return targetAge < 0f ? StartScreenPosition : ScreenPosition;
            }
            int lower = GetLowerSnapshotIndex(targetAge);
            if (lower < 0)
            {
                return Snapshots[0].ScreenPosition;
            }
            Snapshot a = Snapshots[lower];
            Snapshot b = lower + 1 < count ? Snapshots[lower + 1] : null;
            if (b == null)
            {
                b = new Snapshot();
                b.Age = Age;
                b.ScreenPosition = ScreenPosition;
            }
            float span = b.Age - a.Age;
            float t = span > 0f ? Mathf.Clamp01((targetAge - a.Age) / span) : 1f;
            return a.ScreenPosition + (b.ScreenPosition - a.ScreenPosition) * t;
        }

        /// <summary>The movement over the last deltaTime seconds.</summary>
        public Vector2 GetSnapshotDelta(float deltaTime)
        {
            return ScreenPosition - GetSnapshotScreenPosition(Age - deltaTime);
        }

        public Vector2 GetScaledSnapshotDelta(float deltaTime)
        {
            return GetSnapshotDelta(deltaTime) * CheapTouch.ScalingFactor;
        }

        /// <summary>Draws the texture centred on the finger (from OnGUI, where y grows downwards).</summary>
        public void Show(Texture texture)
        {
            if (texture == null)
            {
                return;
            }
            Rect rect = new Rect(0f, 0f, texture.width, texture.height);
            rect.center = new Vector2(ScreenPosition.x, Screen.height - ScreenPosition.y);
            GUI.DrawTexture(rect, texture);
        }
    }
}
