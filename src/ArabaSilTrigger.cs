using UnityEngine;

public class ArabaSilTrigger : MonoBehaviour
{
    public GameObject pickup;
    public GameObject pickup1;
    // Start is called before the first frame update
    void Start()
    {
        pickup.SetActive(true);
        pickup1.SetActive(false);
    }


    /// <summary>
    /// Swaps the visible pickup to its second version.
    /// </summary>
    public void OnTriggerEnter()
    {
        pickup.SetActive(false);
        pickup1.SetActive(true);
    }
}
