/*
 * Draws a key icon with a "0/1" or "1/1" count near the top left corner. KeyIndex picks which
 * saved PlayerPrefs flags, "DownStairsKey" or "ExitKey", count as already having the key;
 * otherwise the KeyHave field set by GetKey decides. Both boxes are computed once in Start from
 * the screen size.
 */
using UnityEngine;

public class AnahtarAlmakGui : MonoBehaviour {
    
	private Rect position;
    private Rect position2;

    public Texture2D KeyTex;
	public bool KeyHave = false;

    string Empty = "0/1";
    string Full = "1/1";

    public int KeyIndex;
    // Use this for initialization
    void Start () {
        // At 1920x1080 the icon sits at (32, 90) sized 147x72, and the label at (147, 90) sized
        // 147x83; the boxes are not recomputed if the screen changes.
        position = new Rect(Screen.width / 60,Screen.height / 12, Screen.width / 13, Screen.height/15);
        position2 = new Rect(Screen.width / 13, Screen.height / 12, Screen.width/13, Screen.height/13);
	}
	
    public void GetKey()
    {
        KeyHave = true;
    }

	public void OnGUI () {
        // A KeyIndex outside 0 to 2 draws nothing.
        switch(KeyIndex)
        {
            case 0: //İlk Bölüm
                // GetInt returns 0 for a missing key, so without a save the live KeyHave value
                // decides.
                if (PlayerPrefs.GetInt("DownStairsKey") != 1)
                {

                    
                    GUI.DrawTexture(position, KeyTex);

                    if (KeyHave == false)
                    {
                        GUI.Label(position2, Empty);
                    }
                    else
                    {
                        GUI.Label(position2, Full);
                    }
                }
                else
                {
                    GUI.DrawTexture(position, KeyTex);
                    GUI.Label(position2, Full);
                }
                break;
            case 1: //İkinci Bölüm
                if (PlayerPrefs.GetInt("ExitKey") != 1)
                {
                    GUI.DrawTexture(position, KeyTex);

                    if (KeyHave == false)
                    {
                        GUI.Label(position2, Empty);
                    }
                    else
                    {
                        GUI.Label(position2, Full);
                    }
                }
                else
                {
                    GUI.DrawTexture(position, KeyTex);
                    GUI.Label(position2, Full);
                }
                break;
            // This case ignores KeyHave: the label shows 1/1 if either saved flag equals 1,
            // otherwise 0/1.
            case 2: //Level 1
                if (PlayerPrefs.GetInt("ExitKey") != 1)
                {
                    if (PlayerPrefs.GetInt("DownStairsKey") != 1)
                    {

                        GUI.DrawTexture(position, KeyTex);

                        GUI.Label(position2, Empty);
                    }
                    else
                    {
                        GUI.DrawTexture(position, KeyTex);
                        GUI.Label(position2, Full);
                    }                
                }
                else
                {
                    GUI.DrawTexture(position, KeyTex);
                    GUI.Label(position2, Full);
                }

                break;
        }

    }
}
