/*
 * On scene start, reads a one-shot spawn index from PlayerPrefs and moves this object to a named
 * marker, then resets the index so later loads keep the scene's own position.
 */
using UnityEngine;

public class StartPosition : MonoBehaviour
{
    public Vector3 BaslangicYeriVector;
    public int StartPositionIndex;

    void Start()
    {
        StartPositionIndex = PlayerPrefs.GetInt("StartPositionIndex");


     
        // Index 0, missing key or any unlisted value leaves the position untouched.
        switch (StartPositionIndex)
        {

            case 0:
                break;
           
            case 1:
                BaslangicYeriVector = GameObject.Find("UstKatKapisiYeri").transform.position;
                transform.position = BaslangicYeriVector;
                // Yaw of 270 degrees about the vertical axis.
                transform.localRotation = Quaternion.Euler(0, 270, 0);
                PlayerPrefs.SetInt("StartPositionIndex", 0);
                break;
            case 2:
                BaslangicYeriVector = GameObject.Find("BodrumKapisiYeri").transform.position;
                transform.position = BaslangicYeriVector;
                transform.localRotation = Quaternion.Euler(0, 0, 0);
                PlayerPrefs.SetInt("StartPositionIndex", 0);
                break;

        }


    }

   
}
