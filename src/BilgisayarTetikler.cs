/*
 * When the player enters this trigger, AltyaziZemin.BilgisayarNotuAc is called, rendering moves to
 * camera2, the objects named "Move" and "Look" are scaled to zero, and Kol2 replaces Kol. Update
 * then counts time so that Compt1 appears at AnimTime1 and Compt2 at AnimTime2. At TotalAnimTime
 * the view is restored and the object's BoxCollider is turned off.
 */
using UnityEngine;

public class BilgisayarTetikler : MonoBehaviour
{

    public Camera camera1;
    public Camera camera2;

    public GameObject Kol;
    public GameObject Kol2;

    public GameObject Compt1;
    public GameObject Compt2;

    public float TotalAnimTime;
    public float AnimTime1;
    public float AnimTime2;

    /// <summary>
    /// Seconds since the trigger fired. It only ever grows, so the restore runs once because Enter
    /// is cleared.
    /// </summary>
    public float Timer;

    public bool Enter;
    public AltyazilarZemin AltyaziZemin;

    // Use this for initialization
    void Start()
    {
        Kol2.SetActive(false);
    }

    public void OnTriggerEnter()
    {
        AltyaziZemin.BilgisayarNotuAc();

        camera1.enabled = false;
        camera2.enabled = true;

        // Scaling to zero hides these objects but keeps them active, so GameObject.Find can still
        // locate them when they are restored.
        GameObject.Find("Move").transform.localScale = new Vector3(0, 0, 0);
        GameObject.Find("Look").transform.localScale = new Vector3(0, 0, 0);

        Kol.SetActive(false);
        Kol2.SetActive(true);

        Enter = true;
    }

    private void Update()
    {
        if(Enter == true)
        {
            Timer += Time.deltaTime;

            // Returns to the player view once.
            if(Timer >= TotalAnimTime)
            {
                Enter = false;
                Kol2.SetActive(false);
                camera2.enabled = false;

                GameObject.Find("Move").transform.localScale = new Vector3(1, 1, 1);
                GameObject.Find("Look").transform.localScale = new Vector3(1, 1, 1);


                camera1.enabled = true;

                Kol.SetActive(true);
                gameObject.GetComponent<BoxCollider>().enabled = false;
            }
            // These checks still run in the frame that clears Enter. After that frame, any
            // AnimTime set beyond TotalAnimTime is not reached.
            if (Timer >= AnimTime1)
            {
                Compt1.SetActive(true);
            }
            if (Timer >= AnimTime2)
            {
                Compt2.SetActive(true);
            }



        }
        
    }
}
