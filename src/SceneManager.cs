using UnityEngine;
using UnityEngine.UI;

public class SceneManager : MonoBehaviour
{


    /// <summary>
    /// Loads the scene by name through the legacy Application.LoadLevel call.
    /// </summary>
    public void SceneLoad(string scene)
    {
        Application.LoadLevel(scene);
    }

}
