// Replaces the WellFired uSequencer cutscene library's event attributes: the editor menu path, the
// display name and the hidden-duration mark that the game's timeline events carry. They only
// describe an event; playback does not read them.
using System;

namespace WellFired
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class USequencerEventAttribute : Attribute
    {
        public USequencerEventAttribute(string eventPath) { EventPath = eventPath; }
        public string EventPath { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class USequencerFriendlyNameAttribute : Attribute
    {
        public USequencerFriendlyNameAttribute(string friendlyName) { FriendlyName = friendlyName; }
        public string FriendlyName { get; private set; }
    }

    /// <summary>Marks an event that acts once when it fires, so its duration is not edited.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class USequencerEventHideDurationAttribute : Attribute { }
}
