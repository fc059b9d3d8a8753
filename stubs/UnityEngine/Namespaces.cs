// Stand-in for the Unity engine (not Unity itself): namespaces the scripts import but call nothing from.
namespace UnityEngine.SceneManagement { }

namespace UnityEngine.Purchasing { }
