using UnityEngine;

/// <summary>
/// Hides the cursor and quits the application while Escape is held.
/// </summary>
public class GameController : MonoBehaviour
{
    private enum GameControls
    {
        /// <summary>
        /// The enum value is the KeyCode itself, so it can be cast straight back to a KeyCode.
        /// </summary>
        exitGame = (int)KeyCode.Escape,
    }

    // Start is called before the first frame update
    void Start()
    {
        Cursor.visible = false;//hides the mouse cursor
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey((KeyCode)GameControls.exitGame))
        {
            Application.Quit();
        }
    }

}
