/*
 * Lets the mouse drag this object across the camera's view plane. The object keeps its screen
 * depth and the cursor offset taken at the click.
 */
using UnityEngine;

public class DragNDrop : MonoBehaviour
{
    Vector3 screenPoint;
    float distX, distY;


    void OnMouseDown()
    {
        Debug.Log("is this getting recognised");
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position); //3D to 2D coords
        // Keeping this offset stops the object from snapping its centre to the cursor.
        distX = Input.mousePosition.x - screenPoint.x;
        distY = Input.mousePosition.y - screenPoint.y;
    }


    void OnMouseDrag()
    {
        Debug.Log("im getting dragged");
        Vector3 newScreenPoint = new Vector3(Input.mousePosition.x - distX, Input.mousePosition.y - distY, screenPoint.z);//keep z axis the same
        transform.position = Camera.main.ScreenToWorldPoint(newScreenPoint);
    }
}
