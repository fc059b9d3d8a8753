/*
 * Spawns a child copy of MarthaAttack at start; each time the length of the first clip in its
 * animator passes, it destroys the object named "KapıyaVurmaPrefab(Clone)" and spawns a new copy.
 */
using UnityEngine;

public class AnimasyonLoop : MonoBehaviour
{
    public GameObject MarthaAttack;
    public float AnimTime;
    public float MyTime;

	// Use this for initialization
	void Start () {

        Spawn();
	}
	
	// Update is called once per frame
	void Update () {

        MyTime += Time.deltaTime;

        if(MyTime >= MarthaAttack.GetComponent<Animator>().runtimeAnimatorController.animationClips[0].length)
        {
            MyTime = 0;
            Destroy(GameObject.Find("KapıyaVurmaPrefab(Clone)").gameObject);
            Spawn(); 
        }
        
	}

    void Spawn()
    {
        GameObject Obj = Instantiate(MarthaAttack,transform.position,transform.rotation);
        Obj.transform.parent = transform;

    }

	
}
