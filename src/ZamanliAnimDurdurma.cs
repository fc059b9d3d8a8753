using UnityEngine;

/// <summary>
/// Stops the animator once AnimTime seconds have passed.
/// </summary>
public class ZamanliAnimDurdurma : MonoBehaviour
{
    public float AnimTime;
    float Time_;

    // Update is called once per frame
    void Update()
    {
        Time_ += Time.deltaTime;
        if(Time_ >= AnimTime)
        {
            GetComponent<Animator>().enabled = false;
        }
    }
}
