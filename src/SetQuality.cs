using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SetQuality : MonoBehaviour
{

	/// <summary>
	/// Each method selects a quality level by its index in the project's Quality settings list: 0,
	/// 3 or 5.
	/// </summary>
	public void SetLow ()
    {
        QualitySettings.SetQualityLevel(0);
    }

    public void SetMedium()
    {
        QualitySettings.SetQualityLevel(3);
    }
    public void SetHigh()
    {
        QualitySettings.SetQualityLevel(5);
    }
}
