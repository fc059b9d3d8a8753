using UnityEngine;

[RequireComponent(typeof(AudioSource))]

public class FootStepSound : MonoBehaviour
{

    int timer;
    public AudioClip[] m_FootstepSounds;

    private AudioSource m_AudioSource;
    // Use this for initialization
    void Start()
    {
        m_AudioSource = GetComponent<AudioSource>();
    }

    public void FootStepSound_()
    {
        timer++;
        // Integer division: a step sound plays every 30 calls.
        if (timer / 30 == 1)
        {
            // Index 0 is excluded, because the int overload of Random.Range starts at 1. At least
            // 2 clips are required.
            int n = Random.Range(1, m_FootstepSounds.Length);
            m_AudioSource.clip = m_FootstepSounds[n];
            m_AudioSource.PlayOneShot(m_AudioSource.clip);
            // move picked sound to index 0 so it's not picked next time
            m_FootstepSounds[n] = m_FootstepSounds[0];
            m_FootstepSounds[0] = m_AudioSource.clip;
            timer = 0;
        }
    }
}
