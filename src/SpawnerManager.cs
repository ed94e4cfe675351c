/*
 * Each frame, asks every listed spawner that has no object to spawn one, which keeps all slots
 * filled.
 */
using UnityEngine;

public class SpawnerManager : MonoBehaviour
{
    public GameObject[] spawners;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < spawners.Length;i++)
        {
            if (spawners[i].GetComponent<SpawnObject>().hasObject == false)
            {
                spawners[i].GetComponent<SpawnObject>().SpawnAnObject();
            }
        }
    }
}
