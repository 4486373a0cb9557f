// Replaces the WellFired uSequencer cutscene library's event base. An event is a component on a
// child of an event timeline; the sequencer fires it at FireTime, processes it each frame while it
// runs and ends it once FireTime + Duration has passed.
using UnityEngine;

namespace WellFired
{
    public abstract class USEventBase : MonoBehaviour
    {
        [SerializeField]
        float firingTime;

        [SerializeField]
        float duration;

        // Playback state, kept by the sequencer; fields, so a copied sequencer copies it too.
        internal bool fired;
        internal bool ended;

        /// <summary>Timeline time, in seconds, at which the event fires.</summary>
        public float FireTime { get { return firingTime; } set { firingTime = value; } }

        /// <summary>How long the event runs after it fires; zero or less ends it when it fires.</summary>
        public float Duration { get { return duration; } set { duration = value; } }

        /// <summary>The object its timeline container drives, or null when the container has none.</summary>
        public GameObject AffectedObject
        {
            get
            {
                USTimelineContainer container = GetComponentInParent<USTimelineContainer>();
                return container != null && container.AffectedObject != null ? container.AffectedObject.gameObject : null;
            }
        }

        public abstract void FireEvent();

        /// <summary>Called each frame while the event runs, with the time since it fired.</summary>
        public abstract void ProcessEvent(float runningTime);

        public virtual void EndEvent() { }
    }
}
