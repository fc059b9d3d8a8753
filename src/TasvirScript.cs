/*
 * Sets CurrentLevel to 10, then after 67 seconds hides the video and shows a canvas with localized
 * button texts. Its buttons either reload this scene or load scene 13.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TasvirScript : MonoBehaviour
{
    string BackMenu ; 
    string Replay ; 
    public float Time_;
    public GameObject Canvas;
    public GameObject Video;
    // Start is called before the first frame update
    void Start()
    {
        BackMenu = Language.Get("Devamet_Note");
        Replay = Language.Get("ReplayButton_Header");
        PlayerPrefs.SetInt("CurrentLevel", 10);
    }

    // Update is called once per frame
    void Update()
    {
        Time_ += Time.deltaTime;
        if(Time_ >= 67)
        {
            Canvas.SetActive(true);
            SetLanguage();
            Video.SetActive(false);
        }
    }

    void SetLanguage()
    {
        // GameObject.Find sees only active objects, so these lookups depend on Canvas being
        // activated just before. They repeat every frame once 67 seconds have passed.
        GameObject.Find("BackToMainMenuButtonText").GetComponent<Text>().text = BackMenu;
        GameObject.Find("ReplayButtonText").GetComponent<Text>().text = Replay;
    }

    public void ReplayScene()
    {
        Application.LoadLevel(Application.loadedLevel);
    }

    public void OpenMainMenu()
    {
        Application.LoadLevel(13); //main awake scene
    }
}
