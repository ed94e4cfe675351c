/*
 * Spawns a random prefab from foodList as a child 0.6 units below this spawner and marks the slot
 * full. deleteThis frees the slot and adds 10 points.
 */
using UnityEngine;

public class SpawnObject : MonoBehaviour
{
    public bool hasObject;

    public GameObject[] foodList;
    public GameObject player;
    public void SpawnAnObject()
    {
        hasObject = true;
        Instantiate(foodList[Random.Range(0, foodList.Length)], new Vector3(transform.position.x, transform.position.y - 0.6f, transform.position.z), new Quaternion(),transform);
    }

    public void deleteThis()
    {
        hasObject = false;
        player.GetComponent<PlayerControls>().AddScore(10);
    }

}
