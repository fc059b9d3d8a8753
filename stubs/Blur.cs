// Stand-in for the standard assets' Blur image effect (an image effect, not rebuilt): a component that
// the scripts switch on and off.
namespace UnityStandardAssets.ImageEffects
{
    public class Blur : UnityEngine.MonoBehaviour { }
}
