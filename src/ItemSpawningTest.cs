using UnityEngine;

/// <summary>
/// Spawns a burger at this trigger when the object named "Right Arm" is inside it and right click
/// is pressed.
/// </summary>
public class ItemSpawningTest : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject burger;
    public GameObject hand;
    public bool enter = true;
       // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerStay(Collider collider)
    {
        Debug.Log("is this colliding?");
        // GetKeyDown is only true on one frame, so at most one burger is spawned per click while
        // the arm is inside.
        if(Input.GetKeyDown(KeyCode.Mouse1) && collider.gameObject.name == "Right Arm")
        {

             GameObject.Instantiate(burger, this.transform.position, this.transform.rotation);
             Debug.Log("is this instantiating?");
        }

    }

}
