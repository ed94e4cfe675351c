/*
 * Moves this object to follow the mouse at a fixed distance in front of the main camera. While the
 * right mouse button is held, it shows the closed arm renderer instead of the open one.
 */
using UnityEngine;

public class HandMovement : MonoBehaviour
{
    public float distance = 10f;
    // Update is called once per frame

    [SerializeField] GameObject armOpen;
    [SerializeField] GameObject armClosed;

    private bool cursorActive = true;

    void Update()
    {
        if (cursorActive == false)
        {
            Cursor.visible = true;
            Cursor.lockState = CursorLockMode.None;
            return;
        }
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Confined;

        //keeps the cursor inside the game window, where it still moves
        Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distance);
        // The z value is the depth from the camera in world units, so with a distance of 10 the
        // hand sits 10 units in front of it.
        transform.position = Camera.main.ScreenToWorldPoint(mousePos);

        if (Input.GetKeyDown(KeyCode.Mouse1))
        {
            armOpen.GetComponent<Renderer>().enabled = false;
            armClosed.GetComponent<Renderer>().enabled = true;
        }

        if (Input.GetKeyUp(KeyCode.Mouse1))
        {
            armOpen.GetComponent<Renderer>().enabled = true;
            armClosed.GetComponent<Renderer>().enabled = false;
        }
    }
}
