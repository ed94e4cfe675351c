/*
 * Destroys this spawned item after five seconds or on any trigger contact. It then tells the
 * parent SpawnObject to clear its slot and award score.
 */
using UnityEngine;

public class ObjectScript : MonoBehaviour
{
    float time;


    void Start()
    {
        
    }

    void Update()
    {
        time += Time.deltaTime;
        if (time > 5)
        {
            Destroy(gameObject);
            GetComponentInParent<SpawnObject>().deleteThis();
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        Destroy(gameObject);
        GetComponentInParent<SpawnObject>().deleteThis();
    }
}
