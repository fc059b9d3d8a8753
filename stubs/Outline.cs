// Stand-in for the cakeslice outline effect (an outline renderer, not rebuilt): a component that the
// scripts switch on and off.
namespace cakeslice
{
    public class Outline : UnityEngine.MonoBehaviour { }
}
