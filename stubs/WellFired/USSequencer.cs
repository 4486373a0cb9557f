// Replaces the WellFired uSequencer cutscene library's player. The chain is the sequencer, its
// timeline containers (child objects, each driving one affected object), their event timelines
// (children of the containers) and the events (components under the timelines). While playing,
// each frame moves the running time on and fires, processes and ends the events it passes.
using System.Linq;
using UnityEngine;

namespace WellFired
{
    public class USSequencer : MonoBehaviour
    {
        [SerializeField]
        float duration;

        /// <summary>Timeline seconds per scaled second of game time.</summary>
        public float PlaybackRate = 1f;

        float runningTime;
        bool playing;
        bool skipPending;
        float skipTime;
        // Counts the resets, so an update that an event's Stop has reset does not go on.
        int resets;

        public float Duration { get { return duration; } set { duration = value; } }

        public bool IsPlaying { get { return playing; } }

        /// <summary>True once the running time has reached Duration and playback has stopped.</summary>
        public bool IsComplete { get { return !playing && runningTime >= duration; } }

        public USTimelineContainer[] TimelineContainers { get { return GetComponentsInChildren<USTimelineContainer>(true); } }

        /// <summary>Starts or resumes playback; a finished sequence starts again from the beginning.</summary>
        public void Play()
        {
            if (runningTime >= duration)
            {
                Stop();
            }
            playing = true;
        }

        /// <summary>Holds the running time and the running events until Play.</summary>
        public void Pause()
        {
            playing = false;
        }

        /// <summary>Ends the running events and goes back to the beginning, not playing.</summary>
        public void Stop()
        {
            USEventBase[] events = AllEvents();
            foreach (USEventBase e in events)
            {
                if (e.fired && !e.ended)
                {
                    e.ended = true;
                    e.EndEvent();
                }
            }
            foreach (USEventBase e in events)
            {
                e.fired = false;
                e.ended = false;
            }
            playing = false;
            runningTime = 0f;
            skipPending = false;
            resets++;
        }

        /// <summary>
        /// Moves the running time to the given time at the next update. Running events that are over
        /// by then are ended, events whose span holds that time are fired, and events that would
        /// begin and end before it are passed over.
        /// </summary>
        public void SkipTimelineTo(float time)
        {
            skipPending = true;
            skipTime = time;
        }

        void Update()
        {
            if (playing)
            {
                UpdateSequencer(Time.deltaTime);
            }
        }

        /// <summary>
        /// Moves the running time on by deltaTime times PlaybackRate, or to a pending skip's time,
        /// and runs the events; at Duration, ends the events still running and stops.
        /// </summary>
        public void UpdateSequencer(float deltaTime)
        {
            bool skipping = skipPending;
            skipPending = false;
            runningTime = Mathf.Clamp(skipping ? skipTime : runningTime + deltaTime * PlaybackRate, 0f, duration);
            int reset = resets;
            foreach (USTimelineContainer container in TimelineContainers)
            {
                foreach (USTimelineEvent timeline in container.Timelines)
                {
                    foreach (USEventBase e in timeline.Events)
                    {
                        if (!Advance(e, skipping, reset))
                        {
                            return;
                        }
                    }
                }
            }
            if (runningTime >= duration)
            {
                foreach (USEventBase e in AllEvents())
                {
                    if (e.fired && !e.ended)
                    {
                        e.ended = true;
                        e.EndEvent();
                    }
                }
                playing = false;
            }
        }

        /// <summary>Brings one event to the running time; false when one of its calls reset the sequencer.</summary>
        bool Advance(USEventBase e, bool skipping, int reset)
        {
            float end = e.FireTime + Mathf.Max(e.Duration, 0f);
            if (!e.fired)
            {
                if (runningTime < e.FireTime)
                {
                    return true;
                }
                e.fired = true;
                if (skipping && runningTime >= end)
                {
                    e.ended = true;
                    return true;
                }
                e.FireEvent();
                if (resets != reset)
                {
                    return false;
                }
            }
            if (e.ended)
            {
                return true;
            }
            if (runningTime < end)
            {
                e.ProcessEvent(runningTime - e.FireTime);
                return resets == reset;
            }
            e.ended = true;
            e.ProcessEvent(end - e.FireTime);
            if (resets != reset)
            {
                return false;
            }
            e.EndEvent();
            return resets == reset;
        }

        USEventBase[] AllEvents()
        {
            return TimelineContainers.SelectMany(c => c.Timelines).SelectMany(t => t.Events).ToArray();
        }
    }

    /// <summary>Groups the timelines that drive one object of the scene.</summary>
    public class USTimelineContainer : MonoBehaviour
    {
        [SerializeField]
        Transform affectedObject;

        public Transform AffectedObject { get { return affectedObject; } set { affectedObject = value; } }

        public USTimelineEvent[] Timelines { get { return GetComponentsInChildren<USTimelineEvent>(true); } }
    }

    /// <summary>A timeline of events, held as components under it, in order of firing time.</summary>
    public class USTimelineEvent : MonoBehaviour
    {
        public USEventBase[] Events
        {
            get { return GetComponentsInChildren<USEventBase>(true).OrderBy(e => e.FireTime).ToArray(); }
        }
    }
}
