/*
 * Fills six 3D text notes with localized strings once at start. Each Text3D object must also carry
 * a TextMesh, and Update does nothing.
 */
using UnityEngine;

public class ZeminKat : MonoBehaviour {
    public Text3D Note1, Note2, Note3, Note4, Note5, Note6;

    void Start()
    {
        Note1.GetComponent<TextMesh>().text = Language.Get("Zemin_3DNote1");
        Note2.GetComponent<TextMesh>().text = Language.Get("Zemin_3DNote2");
        Note3.GetComponent<TextMesh>().text = Language.Get("Zemin_3DNote3");
        Note4.GetComponent<TextMesh>().text = Language.Get("Zemin_3DNote4");
        Note5.GetComponent<TextMesh>().text = Language.Get("Zemin_3DNote5");
        Note6.GetComponent<TextMesh>().text = Language.Get("Zemin_3DNote6");
    }
	void Update () {
	
	}
}
