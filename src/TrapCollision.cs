using UnityEngine;

/// <summary>
/// Placeholder with an empty collision handler.
/// </summary>
public class TrapCollision : MonoBehaviour
{
    void OnCollisionEnter(Collision collision)
    {
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
