// Stand-in for Unity's ads service UnityEngine.Advertisements (an ad service, not rebuilt): no network
// and nothing displayed. A rewarded video reports Finished unless a test sets another Result.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        internal static bool ready;

        /// <summary>The placements shown, and the result the next videos report (stand-in only).</summary>
        public static readonly List<string> Shown = new List<string>();
        public static ShowResult Result = ShowResult.Finished;

        public static void Initialize(string gameId) { ready = true; }

        public static bool IsReady(string placementId) { return ready; }

        public static void Show(string placementId) { Show(placementId, null); }

        public static void Show(string placementId, ShowOptions options)
        {
            if (ready) Shown.Add(placementId);
            if (options != null && options.resultCallback != null) options.resultCallback(ready ? Result : ShowResult.Failed);
        }
    }
}
