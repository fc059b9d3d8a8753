using UnityEngine;

public class TetikliObjeler : MonoBehaviour
{
    bool Birkez;
    /// <summary>
    /// Counts this trigger only once toward the door's found-object total.
    /// </summary>
    public void OnTriggerEnter()
    {
        if(!Birkez)
        {
            Destroy(gameObject.GetComponent<BoxCollider>());
            AnahtarliBolumKapisi.BulunanObjeSayisiniArttir();
            Birkez = true;
        }
        
    }
}
