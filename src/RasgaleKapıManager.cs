/*
 * Opens doors from Kapılar one at a time in array order, stopping after seven. The first opens two
 * seconds after start, then one every DegisiklikZamanAralıgı seconds. With an interval of 5 they
 * open at about 2, 7 and 12 seconds.
 */
using UnityEngine;

public class RasgaleKapıManager : MonoBehaviour {

    public GameObject[] Kapılar;

    public float DegisiklikZamanAralıgı;
    public float GecenSure;

    public int Index;

    // Use this for initialization
    void Start () {
        GecenSure = DegisiklikZamanAralıgı - 2;
    }
	
	// Update is called once per frame
	void Update () {
        GecenSure += Time.deltaTime;
        if (GecenSure >= DegisiklikZamanAralıgı)
        {
            // Index stops at 7, so entries 0 to 6 are used. Kapılar needs at least seven entries,
            // each with a DreamOtomatikOzelKapı.
            if (Index != 7)
            {
                KapıyıAc();
                Index += 1;
                GecenSure = 0;
            }
        }

    }

    void KapıyıAc()
    {
        Kapılar[Index].GetComponent<DreamOtomatikOzelKapı>().ChangeDoorState();
    }
}
