using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts down the level timer and shows the end panel when time runs out.
/// </summary>
public class ZamanBolumYoneticisi : MonoBehaviour
{
    /// <summary>
    /// 
    /// 
    /// BU SCRIPT ZAMANI YÖNETMEKTEDİR ŞUANLIK
    /// </summary>
    public float BolumZamanSiniri;

    public Text GeriSayimText;
    /// <summary>
    /// 0 enables the countdown; any other value means unlimited time.
    /// </summary>
    public int GeriSayimVarMi;
    Toggle SettingButton;
    GameObject BitisButonlariPanel;



    // Start is called before the first frame update
    void Start()
    {
        if(GeriSayimVarMi == 0)
        {
            GeriSayimText.text = BolumZamanSiniri.ToString();
        } // bitiren ve ya olmayan kontrolu toggle buton zamana sınırsız
        // Requires an active object named SettingsButton; otherwise this throws.
        SettingButton = GameObject.Find("SettingsButton").GetComponent<Toggle>();
    }

    // Update is called once per frame
    void Update()
    {

        

         if(GeriSayimVarMi == 0)
        {
            
            // eğer süre bitmediyse geri sayım benış
            if (BolumZamanSiniri > 0.9f)
            {
                BolumZamanSiniri -= Time.deltaTime;
                GeriSayimText.text = Mathf.Floor(BolumZamanSiniri / 60).ToString() + ":" + Mathf.Floor(BolumZamanSiniri % 60f).ToString("00");
            }
            // eğer süre 0 olursa
            else if(BolumZamanSiniri <= 0.9f)
            {
                // The panel is the first child of BolumGecmeVeZamanPaneli. This runs every frame
                // while time is up.
                BitisButonlariPanel = GameObject.Find("BolumGecmeVeZamanPaneli").transform.GetChild(0).gameObject;
                BitisButonlariPanel.SetActive(true);

                // Stops all scaled time; something else has to reset timeScale to 1 later.
                Time.timeScale = 0; // OYUNU DURDURUR
                SettingButton.interactable = false;

            }


        }
    }



    public void MevcutBolumIndexGuncelle() // BITIS PANELINE BASILINCA CAGIRILIR
    {
        BitisButonlariPanel = GameObject.Find("BolumGecmeVeZamanPaneli").transform.GetChild(0).gameObject;
        BitisButonlariPanel.SetActive(false);
    }



}
