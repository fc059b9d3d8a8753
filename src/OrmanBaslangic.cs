/*
 * Plays an opening sequence. Controls and yeniel stay hidden and time runs at 1.1 until CountDown
 * expires, with eskiel hidden once 32.5 remains. Then yeniel and the controls appear, time returns
 * to normal and the component removes itself.
 */
using UnityEngine;

public class OrmanBaslangic : MonoBehaviour {
    
    public float CountDown;                 //Önce Oyuncuya Geri Sayım Süresini vereceğiz.
    public GameObject Controls;
    public GameObject eskiel;
    public GameObject yeniel;

	void Start ()
    {
        Controls.SetActive(false);
        yeniel.SetActive(false);
        Time.timeScale = 1.1f;
    }
	
	void Update ()
    {
        // deltaTime is scaled, so at a time scale of 1.1 the countdown drains 10% faster than real
        // time.
        CountDown -= Time.deltaTime;
        if (CountDown <= 32.5f)
        {
            eskiel.SetActive(false);
        }
        if (CountDown <= 0.0f)
        {
            yeniel.SetActive(true);
            Controls.SetActive(true);
            Time.timeScale = 1;
            Destroy(this);
        }
    }
}
