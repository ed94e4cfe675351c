using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Selects a starting UI object on the first vertical input, so keyboard and controller navigation
/// has a target.
/// </summary>
public class selectOnInput : MonoBehaviour
{

    public EventSystem eventSystem;
    public GameObject selectedObject;
    private bool buttonSelected;
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

            // The axis name must match an Input Manager axis exactly, including case.
            if (Input.GetAxisRaw("Vertical") != 0 && buttonSelected == false)
            {
                eventSystem.SetSelectedGameObject(selectedObject);
                buttonSelected = true;
            }
    }

    private void OnDisable()
    {
        // Cleared so that selection happens again the next time the menu is shown.
        buttonSelected = false;
    }
}
