using System;
using System.Collections.Generic;
using UnityEngine;

namespace TalnoRa
{
    /// <summary>
    /// Turns touches (or the mouse, with keys that add a second simulated finger) into fingers and
    /// gestures, once a frame: finger down/up/tap/swipe/held events, drag deltas and the pinch
    /// scale. GameMain adds it once Lua has started. With UseLua the events also go to the Lua
    /// functions CheapTouch.OnFingerDown, OnFingerUp, OnFingerTap, OnFingerSwipe,
    /// OnFingerHeldDown, OnMultiTap, OnPinchStart, OnPinchEnd, OnDragStart and OnDragEnd.
    /// </summary>
    public class CheapTouch : MonoBehaviour
    {
        public static CheapTouch Instance;

        public static List<CheapFinger> Fingers = new List<CheapFinger>();

        /// <summary>Fingers that went up, kept for reuse and for counting quick taps.</summary>
        public static List<CheapFinger> InactiveFingers = new List<CheapFinger>();

        /// <summary>The average movement of the fingers this frame.</summary>
        public static Vector2 DragDelta;

        /// <summary>DragDelta while exactly one finger is down, else zero.</summary>
        public static Vector2 SoloDragDelta;

        /// <summary>DragDelta while two or more fingers are down, else zero.</summary>
        public static Vector2 MultiDragDelta;

        /// <summary>How much the fingers spread this frame: above 1 apart, below 1 together.</summary>
        public static float PinchScale = 1f;

        public static Action<CheapFinger> OnFingerDown;

        public static Action<CheapFinger> OnFingerUp;

        public static Action<CheapFinger> OnFingerTap;

        public static Action<CheapFinger> OnFingerSwipe;

        public static Action<CheapFinger> OnFingerHeldDown;

        /// <summary>A finger tapped again in quick succession; the argument is its tap count.</summary>
        public static Action<int> OnMultiTap;

        public static Action OnPinchStart;

        public static Action OnPinchEnd;

        public static Action<CheapFinger> OnDragStart;

        public static Action OnDragEnd;

        private static Camera defaultCamera;

        public bool UseLua = true;

        /// <summary>
        /// Longest press, in seconds, that still counts as a tap (if it did not move as far as a
        /// drag); also the longest gap between quick taps.
        /// </summary>
        public float TapThreshold = 0.2f;

        /// <summary>Scaled pixels that the finger distances must change by before a pinch starts.</summary>
        public float PinchThreshold = 10f;

        /// <summary>Scaled pixels a finger must move in TapThreshold seconds for a swipe.</summary>
        public float SwipeThreshold = 50f;

        /// <summary>Scaled pixels a finger must move before a drag starts.</summary>
        public float DragThreshold = 10f;

        /// <summary>Seconds a finger must stay down without dragging to be held.</summary>
        public float HeldThreshold = 1f;

        public int ReferenceDpi = 200;

        public bool RecordFingers = true;

        /// <summary>Pixels a finger must move before another snapshot is recorded.</summary>
        public float RecordThreshold = 5f;

        /// <summary>Seconds of snapshots kept; 0 keeps them all.</summary>
        public float RecordLimit = 10f;

        public bool SimulateMultiFingers = true;

        /// <summary>Held with the mouse button: a second finger mirrors the mouse about the screen centre.</summary>
        public KeyCode PinchKey = KeyCode.LeftControl;

        /// <summary>Held with the mouse button: a second finger follows the mouse at a fixed offset.</summary>
        public KeyCode MultiDragKey = KeyCode.LeftAlt;

        public Texture2D FingerTexture;

        private bool pinching;

        private float pinchAmount;

        private bool dragging;

        private Vector2 multiDragOffset;

        private bool multiDragHeld;

        /// <summary>Scales screen pixels to ReferenceDpi pixels, so thresholds feel the same on every screen.</summary>
        public static float ScalingFactor
        {
            get
            {
                float dpi = Screen.dpi;
                if (dpi <= 0f || Instance == null)
                {
                    return 1f;
                }
                return Instance.ReferenceDpi / dpi;
            }
        }

        public static Vector2 ScaledDragDelta { get { return DragDelta * ScalingFactor; } }

        public static Vector2 ScaledSoloDragDelta { get { return SoloDragDelta * ScalingFactor; } }

        public static Vector2 ScaledMultiDragDelta { get { return MultiDragDelta * ScalingFactor; } }

        public static bool AnyMouseButtonSet
        {
            get { return Input.GetMouseButton(0) || Input.GetMouseButton(1) || Input.GetMouseButton(2); }
        }

        /// <summary>Whether a finger down now is over the UI.</summary>
        public static bool GuiInUse
        {
            get
            {
                foreach (CheapFinger finger in Fingers)
                {
                    if (finger.Set && (finger.StartedOverGui || finger.IsOverGui))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>The camera the fingers' world positions use when no camera is given.</summary>
        public static void SetCamera(Camera camera)
        {
            defaultCamera = camera;
        }

        internal static Camera GetCamera(Camera camera)
        {
            if (camera != null)
            {
                return camera;
            }
            return defaultCamera != null ? defaultCamera : Camera.main;
        }

        public static Vector2 GetCenterOfFingers()
        {
            return Center(false);
        }

        public static Vector2 GetLastCenterOfFingers()
        {
            return Center(true);
        }

        public static float GetAverageFingerDistance(Vector2 referencePoint)
        {
            return AverageDistance(referencePoint, false);
        }

        public static float GetLastAverageFingerDistance(Vector2 referencePoint)
        {
            return AverageDistance(referencePoint, true);
        }

        private static Vector2 Center(bool last)
        {
            Vector2 sum = Vector2.zero;
            int count = 0;
            foreach (CheapFinger finger in Fingers)
            {
                if (finger.Set || (last && finger.LastSet))
                {
                    sum += last ? finger.LastScreenPosition : finger.ScreenPosition;
                    count++;
                }
            }
            return count > 0 ? sum / count : Vector2.zero;
        }

        private static float AverageDistance(Vector2 referencePoint, bool last)
        {
            float sum = 0f;
            int count = 0;
            foreach (CheapFinger finger in Fingers)
            {
                if (finger.Set || (last && finger.LastSet))
                {
                    sum += last ? finger.GetLastDistance(referencePoint) : finger.GetDistance(referencePoint);
                    count++;
                }
            }
            return count > 0 ? sum / count : 0f;
        }

        private void OnEnable()
        {
            if (Instance == null)
            {
                Instance = this;
            }
        }

        private void OnDisable()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }

        private void Update()
        {
            if (Instance != this)
            {
                return;
            }
            float deltaTime = Time.deltaTime;
            BeginFrame(deltaTime);
            ReadInput();
            foreach (CheapFinger finger in Fingers.ToArray())
            {
                UpdateFinger(finger, deltaTime);
            }
            UpdateGestures();
        }

        /// <summary>Fingers that went up last frame become inactive; the others remember this frame's start.</summary>
        private void BeginFrame(float deltaTime)
        {
            foreach (CheapFinger finger in InactiveFingers)
            {
                finger.Age += deltaTime;
            }
            for (int i = Fingers.Count - 1; i >= 0; i--)
            {
                CheapFinger finger = Fingers[i];
                if (!finger.Set)
                {
                    Fingers.RemoveAt(i);
                    finger.Age = 0f;
                    finger.LastSet = false;
                    finger.HeldSet = false;
                    finger.LastHeldSet = false;
                    finger.Tap = false;
                    InactiveFingers.Add(finger);
                    continue;
                }
                finger.LastSet = finger.Set;
                finger.LastHeldSet = finger.HeldSet;
                finger.LastScreenPosition = finger.ScreenPosition;
                finger.Set = false;
                finger.Tap = false;
            }
        }

        private void ReadInput()
        {
            if (Input.touchCount > 0)
            {
                foreach (Touch touch in Input.touches)
                {
                    if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
                    {
                        AddFinger(touch.fingerId, touch.position);
                    }
                }
                return;
            }
            if (!Input.GetMouseButton(0))
            {
                multiDragHeld = false;
                return;
            }
            Vector2 mouse = Input.mousePosition;
            AddFinger(0, mouse);
            if (!SimulateMultiFingers)
            {
                return;
            }
            Vector2 centre = new Vector2(Screen.width, Screen.height) * 0.5f;
            if (Input.GetKey(PinchKey))
            {
                AddFinger(1, centre * 2f - mouse);
            }
            else if (Input.GetKey(MultiDragKey))
            {
                if (!multiDragHeld)
                {
                    multiDragOffset = (centre - mouse) * 2f;
                    multiDragHeld = true;
                }
                AddFinger(1, mouse + multiDragOffset);
            }
            else
            {
                multiDragHeld = false;
            }
        }

        private void AddFinger(int index, Vector2 position)
        {
            CheapFinger finger = Fingers.Find(f => f.Index == index);
            if (finger == null)
            {
                finger = InactiveFingers.Find(f => f.Index == index);
                if (finger != null)
                {
                    InactiveFingers.Remove(finger);
                    // A new press after more than a tap's time ends the run of quick taps.
                    if (finger.Age > TapThreshold)
                    {
                        finger.TapCount = 0;
                    }
                }
                else
                {
                    finger = new CheapFinger();
                    finger.Index = index;
                }
                finger.Age = 0f;
                finger.StartScreenPosition = position;
                finger.LastScreenPosition = position;
                finger.TotalDeltaMagnitude = 0f;
                finger.ClearSnapshots(-1);
                Fingers.Add(finger);
            }
            finger.Set = true;
            finger.ScreenPosition = position;
        }

        private void UpdateFinger(CheapFinger finger, float deltaTime)
        {
            if (finger.Down)
            {
                finger.StartedOverGui = finger.IsOverGui;
                Fire("OnFingerDown", OnFingerDown, finger);
            }
            if (finger.Set)
            {
                if (!finger.Down)
                {
                    finger.Age += deltaTime;
                }
                finger.TotalDeltaMagnitude += finger.DeltaScreenPosition.magnitude;
                finger.HeldSet = finger.Age >= HeldThreshold && finger.ScaledTotalDeltaMagnitude < DragThreshold;
                if (RecordFingers)
                {
                    Record(finger);
                }
                if (finger.HeldDown)
                {
                    Fire("OnFingerHeldDown", OnFingerHeldDown, finger);
                }
                if (!dragging && finger.ScaledTotalDeltaMagnitude >= DragThreshold)
                {
                    dragging = true;
                    Fire("OnDragStart", OnDragStart, finger);
                }
            }
            if (finger.Up)
            {
                finger.HeldSet = false;
                if (finger.Age <= TapThreshold && finger.ScaledTotalDeltaMagnitude < DragThreshold)
                {
                    finger.Tap = true;
                    finger.TapCount++;
                    Fire("OnFingerTap", OnFingerTap, finger);
                    if (finger.TapCount > 1)
                    {
                        if (OnMultiTap != null)
                        {
                            OnMultiTap(finger.TapCount);
                        }
                        CallLua("OnMultiTap", finger.TapCount);
                    }
                }
                else if (finger.ScaledSwipeDelta.magnitude >= SwipeThreshold)
                {
                    Fire("OnFingerSwipe", OnFingerSwipe, finger);
                }
                Fire("OnFingerUp", OnFingerUp, finger);
            }
        }

        private void Record(CheapFinger finger)
        {
            List<CheapFinger.Snapshot> snapshots = finger.Snapshots;
            if (snapshots.Count == 0 || Vector2.Distance(snapshots[snapshots.Count - 1].ScreenPosition, finger.ScreenPosition) >= RecordThreshold)
            {
                finger.RecordSnapshot();
            }
            if (RecordLimit > 0f)
            {
                int old = 0;
                while (old < snapshots.Count - 1 && finger.Age - snapshots[old].Age > RecordLimit)
                {
                    old++;
                }
                finger.ClearSnapshots(old);
            }
        }

        private void UpdateGestures()
        {
            Vector2 sum = Vector2.zero;
            int moving = 0;
            int down = 0;
            foreach (CheapFinger finger in Fingers)
            {
                if (finger.Set)
                {
                    down++;
                }
                if (finger.Set && finger.LastSet)
                {
                    sum += finger.DeltaScreenPosition;
                    moving++;
                }
            }
            DragDelta = moving > 0 ? sum / moving : Vector2.zero;
            SoloDragDelta = down == 1 ? DragDelta : Vector2.zero;
            MultiDragDelta = down > 1 ? DragDelta : Vector2.zero;

            PinchScale = 1f;
            if (down > 1 && moving > 1)
            {
                float distance = GetAverageFingerDistance(GetCenterOfFingers());
                float lastDistance = GetLastAverageFingerDistance(GetLastCenterOfFingers());
                if (lastDistance > 0f)
                {
                    PinchScale = distance / lastDistance;
                }
                pinchAmount += Mathf.Abs(distance - lastDistance) * ScalingFactor;
                if (!pinching && pinchAmount >= PinchThreshold)
                {
                    pinching = true;
                    Fire("OnPinchStart", OnPinchStart);
                }
            }
            else
            {
                pinchAmount = 0f;
                if (pinching && down < 2)
                {
                    pinching = false;
                    Fire("OnPinchEnd", OnPinchEnd);
                }
            }
            if (dragging && down == 0)
            {
                dragging = false;
                Fire("OnDragEnd", OnDragEnd);
            }
        }

        private void Fire(string name, Action<CheapFinger> handler, CheapFinger finger)
        {
            if (handler != null)
            {
                handler(finger);
            }
            CallLua(name, finger);
        }

        private void Fire(string name, Action handler)
        {
            if (handler != null)
            {
                handler();
            }
            CallLua(name);
        }

        private void CallLua(string name, params object[] args)
        {
            if (UseLua && LuaScriptMgr.Instance != null)
            {
                LuaScriptMgr.Instance.CallLuaFunction("CheapTouch." + name, args);
            }
        }

        private void OnGUI()
        {
            if (FingerTexture == null)
            {
                return;
            }
            foreach (CheapFinger finger in Fingers)
            {
                if (finger.Set)
                {
                    finger.Show(FingerTexture);
                }
            }
        }
    }
}
