using System.Collections.Generic;
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    List<int> uniqueNumbers;
    List<int> finishedList;
    int maxNumbers = 3;

    // Start is called before the first frame update
    void Start()
    {
        uniqueNumbers = new List<int>();
        finishedList = new List<int>();
        GenerateRandomList();
    }

    /// <summary>
    /// Fills uniqueNumbers with 0 to maxNumbers−1, then draws, removes and appends one at a time,
    /// which shuffles them into finishedList (for 3, e.g. 2,0,1). A second call appends another
    /// shuffle because neither list is cleared.
    /// </summary>
    public void GenerateRandomList()
    {
        for (int i = 0; i < maxNumbers; i++)
        {
            uniqueNumbers.Add(i);
        }

        for (int i = 0; i < maxNumbers; i++)
        {
            int random = uniqueNumbers[Random.Range(0, uniqueNumbers.Count)];
            finishedList.Add(random);
            uniqueNumbers.Remove(random);
            Debug.Log(random);
        }
    }
}
