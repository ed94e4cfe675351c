/*
 * Quits the player when Quit is called; the Editor ignores this call.
 */
using UnityEngine;

public class quitOnClick : MonoBehaviour
{
    public void Quit()
    {
        
        Application.Quit();
    }
}
