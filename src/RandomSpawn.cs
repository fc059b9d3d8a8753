/*
 * Places Spawn copies of the first Cenevar prefab at distinct random teleport points and parents
 * them to this object.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandomSpawn : MonoBehaviour
{
    private int prefeb_num;
    public int maxNumbers;
    public int Spawn;
    public Transform[] teleport;
    public GameObject[] Cenevar;

    List<int> uniqueNumbers;
    List<int> finishedList;

    void Start()
    {
        uniqueNumbers = new List<int>();
        finishedList = new List<int>();
        GenerateRandomList();
    }

    public void GenerateRandomList()
    {
        for (int i = 0; i < maxNumbers; i++)
        {
            uniqueNumbers.Add(i);
        }
        for (int i = 0; i < Spawn; i++)
        {
            prefeb_num = 0;
            // Picks a value without replacement. With maxNumbers 4, Range(0,4)=2 takes 2 and
            // leaves [0,1,3]; then Range(0,3)=2 takes 3. Spawn must not exceed maxNumbers, and
            // maxNumbers must not exceed the length of teleport.
            int randomIndex = uniqueNumbers[Random.Range(0, uniqueNumbers.Count)];
            finishedList.Add(randomIndex);
            uniqueNumbers.Remove(randomIndex);            
            GameObject go = GameObject.Instantiate(Cenevar[0],teleport[randomIndex].transform.position,teleport[randomIndex].transform.rotation);
            go.transform.parent = this.transform;
            Debug.Log(randomIndex);
        }
    }
}
