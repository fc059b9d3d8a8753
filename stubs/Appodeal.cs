// Stand-in for the Appodeal ads SDK's AppodealAds.Unity (an ad service, not rebuilt): no network and
// nothing displayed. Initializing loads the ad types asked for; what is shown or hidden can be read.
namespace AppodealAds.Unity.Api
{
    public class Appodeal
    {
        /// <summary>Ad type flags loaded, and shown and not hidden since (stand-in only).</summary>
        public static int Loaded, Showing;

        public static void initialize(string appKey, int adTypes) { Loaded |= adTypes; }

        public static bool isLoaded(int adTypes) { return (Loaded & adTypes) == adTypes; }

        public static bool show(int adTypes)
        {
            if (!isLoaded(adTypes)) return false;
            Showing |= adTypes;
            return true;
        }

        public static void hide(int adTypes) { Showing &= ~adTypes; }
    }
}

namespace AppodealAds.Unity.Common { }
