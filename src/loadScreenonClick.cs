/*
 * Loads a scene by its build index when loadByIndex is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadScreenonClick : MonoBehaviour
{
    public void loadByIndex(int sceneIndex)
    {
        SceneManager.LoadScene(sceneIndex);
    }

    public void changeBackgroundImage()
    {
        
    }

}
