/*
 * Each frame, looks along the camera's forward ray to decide whether to draw a hand icon at screen
 * centre. On a left click it casts the same ray again and calls the interaction method of the
 * component that matches the hit collider's tag. Hover and click use separate tag lists.
 * ToplanabilenNesne and FabrikaOzelAnahtar show the hand but have no click branch here, and
 * DreamSokakKapısı is clickable without showing it.
 */
using UnityEngine;

public class InteractScripts : MonoBehaviour
{
    private Ray ray;
    private RaycastHit hit;
    public float interactDistance = 3f;
    public Texture2D HandTex;
    public Texture2D EyeTex;
    Rect position;
    public bool DrawObjectOpenBool;
    public bool DrawNoteOpenBool;

    public Transform Camera_;

    void Start()
    {
        // The box is one tenth of the screen wide and one sixth tall, centred. At 1920x1080 that
        // is 192x180 at (864, 450). It uses integer division and is computed once, so later
        // resolution changes do not move it.
        position = new Rect((Screen.width - (Screen.width / 10)) / 2, (Screen.height - (Screen.height / 6)) / 2, (Screen.width / 10), (Screen.height / 6));
    }

    void Update()
    {
        ray = new Ray(Camera_.position, Camera_.forward);
        // Only colliders within interactDistance (3 units by default) count. A miss or a hit with
        // an unlisted tag clears the cursor through case 3.
        if (Physics.Raycast(ray, out hit, interactDistance))
        {
            if (hit.transform.tag == "DoorObject")
            {
                ChangeCursor(1);
            }
            else if (hit.transform.tag == "Key")
            {
                ChangeCursor(1);
            }
            else if (hit.transform.tag == "LockedDoorObject")
            {
                ChangeCursor(1);
            }
            else if (hit.transform.tag == "InteractifNesne")
            {
                ChangeCursor(1);
            }
            else if (hit.transform.tag == "ToplanabilenNesne")
            {
                ChangeCursor(1);
            }
            else if (hit.transform.tag == "KacısKapıları")
            {
                ChangeCursor(1);
            }
            else if (hit.transform.tag == "KacısObjeleri")
            {
                ChangeCursor(1);
            }
            else if (hit.transform.tag == "TuzakKapı")
            {
                ChangeCursor(1);
            }
            else if (hit.transform.tag == "İsiklar")
            {
                ChangeCursor(1);
            }
            else if (hit.transform.tag == "FabrikaOzelAnahtar")
            {
                ChangeCursor(1);
            }
            else if (hit.transform.tag == "DreamMartha")
            {
                ChangeCursor(1);
            }
            else
            {
                ChangeCursor(3);
            }
        }

        else
        {
            ChangeCursor(3);
        }


        // GetKeyDown is true only on the frame the button goes down, so one click triggers at most
        // one interaction.
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            // The same ray as the hover, so a click uses the object that shows the hand.
            ray = new Ray(Camera_.position, Camera_.forward);

            if (Physics.Raycast(ray, out hit, interactDistance))
            {

                // Each branch assumes the tagged object carries the named component; otherwise
                // GetComponent returns null and the call throws. The first matching tag wins.
                if (hit.collider.CompareTag("DoorObject"))
                {
                    hit.collider.transform.GetComponent<DoorScript>().ChangeDoorState();
                }
                else if (hit.collider.CompareTag("LockedDoorObject"))
                {
                    hit.collider.transform.GetComponent<DoorLockedScript>().ChangeDoorState();
                }
                else if (hit.collider.CompareTag("KacısKapıları"))
                {
                    hit.collider.transform.GetComponent<AnahtarliBolumKapisi>().KapıyıAc();
                }
                else if (hit.collider.CompareTag("DreamSokakKapısı"))
                {
                    hit.collider.transform.GetComponent<AnahtarliBolumKapisi>().KapıyıAc();
                }
                else if (hit.collider.CompareTag("TuzakKapı"))
                {
                    hit.collider.transform.GetComponent<MartaKapıyıArkadanKapatıcak>().ChangeDoorState();
                }
                else if (hit.collider.CompareTag("KacısObjeleri"))
                {
                    hit.collider.transform.GetComponent<KacisBolumleriItemGecme>().BolumuGec();
                }
                else if (hit.collider.CompareTag("InteractifNesne"))
                {
                    hit.collider.transform.GetComponent<NesnelerinHareketi>().ChangeDoorState();
                }
                else if (hit.collider.CompareTag("Key"))
                {
                    hit.collider.transform.GetComponent<KeyScript>().GetKey();
                }
                else if (hit.collider.CompareTag("İsiklar"))
                {
                    hit.collider.transform.GetComponent<IsıklarinAcılmasi>().IsıklariAc();
                }
                else if (hit.collider.CompareTag("DreamMartha"))
                {
                    hit.collider.transform.GetComponent<Dream7MarthaBicaklama>().MarthayıBıcakla();
                }
            }
        }

    }

    /// <summary>
    /// Index 1 shows the hand, 2 sets the note flag and 3 clears both; any other value leaves the
    /// flags as they were. OnGUI only draws DrawObjectOpenBool.
    /// </summary>
    public void ChangeCursor(int index)
    {
        switch (index)
        {
            case 1:
                DrawObjectOpenBool = true;
                DrawNoteOpenBool = false;
                break;
            case 2:
                DrawNoteOpenBool = true;
                DrawObjectOpenBool = false;
                break;
            case 3:
                DrawObjectOpenBool = false;
                DrawNoteOpenBool = false;
                break;
        }
    }

    /// <summary>
    /// Unity can call this several times a frame, so it only draws from the flag that Update has
    /// already set.
    /// </summary>
    public void OnGUI()
    {
        // Only if the Object is pickable currently
        if (DrawObjectOpenBool)
        {
            GUI.DrawTexture(position, HandTex);
        }

    }


}
