/*
 * On start, reads the TextMesh string and writes the same string back.
 */
using UnityEngine;

public class Text3D : MonoBehaviour
{

    string text = string.Empty;

    void Start()
    {
         
        text = GetComponent<TextMesh>().text;
        transform.GetComponent<TextMesh>().text = text;
    }
}
