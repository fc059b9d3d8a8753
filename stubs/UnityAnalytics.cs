// Stand-in for Unity's analytics service UnityEngine.Analytics (not rebuilt): it records the events.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        /// <summary>The events sent (stand-in only).</summary>
        public static readonly List<string> Events = new List<string>();

        public static void CustomEvent(string customEventName) { Events.Add(customEventName); }
    }
}
