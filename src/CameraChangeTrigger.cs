/*
 * Entering the trigger disables camera1 and enables camera2; nothing here switches back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CameraChangeTrigger : MonoBehaviour
{
    public Camera camera1;
    public Camera camera2;

    public void OnTriggerEnter()
    {
        camera1.enabled = false;
        camera2.enabled = true;
    }
}
