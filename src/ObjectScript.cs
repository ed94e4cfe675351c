using UnityEngine;

/// <summary>
/// After five seconds or on any trigger contact, tells the parent spawner to score and respawn.
/// </summary>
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
            // Destroy(this) removes only this component, so the food object stays in the scene.
            Destroy(this);
            GetComponentInParent<SpawnObject>().deleteThis();
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        Destroy(this);
        GetComponentInParent<SpawnObject>().deleteThis();
    }
}
