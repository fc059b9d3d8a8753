/*
 * Reloads the currently loaded scene by name, which resets its state.
 */
using UnityEngine;

public class RestartMap : MonoBehaviour
{
    public void Restart()
    {
        Application.LoadLevel(Application.loadedLevelName);
    }
}
