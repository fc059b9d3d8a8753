using UnityEngine;

public class SeyirenIsik : MonoBehaviour
{
    public float blinkFrequency;
    public GameObject myLight;

    void Start()
    {
        // The integer overload of Random.Range is used, so the first toggle comes after 0 to 4
        // whole seconds.
        blinkFrequency = Random.Range(0, 5);
    }

    // Update is called once per frame
    void Update()
    {
        blinkFrequency -= Time.deltaTime;
        
        if (blinkFrequency <= 0)
        {
            if(myLight.activeSelf == false)
            {
                myLight.SetActive(true);
            }

            else
            {
                myLight.SetActive(false);
            }
            // Later waits are 1, 2 or 3 seconds, because the integer Random.Range excludes its
            // maximum.
            blinkFrequency = Random.Range(1, 4);
        }
    }
}
