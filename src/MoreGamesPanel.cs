/*
 * Shows or hides one panel on each ChangePanelStatus call, starting hidden; Open tracks the state
 * this script last set.
 */
using UnityEngine;

public class MoreGamesPanel : MonoBehaviour
{
    public GameObject Panel;
    bool Open;
	void Start ()
    {
        Panel.SetActive(false);
        Open = false;
	}
	
	public void ChangePanelStatus()
    {
        if (Open == false)
        {
            Panel.SetActive(true);
            Open = true;
        }
        else
        {
            Panel.SetActive(false);
            Open = false;
        }
    }
}
