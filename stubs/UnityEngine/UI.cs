// Stand-in for the Unity engine (not Unity's code): UI text, scene loading and the event system's selection.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Loads at the end of the frame; a name that is not in the build order loads nothing.
    /// </summary>
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            PlayerLoop.sceneToLoad = sceneBuildIndex;
        }

        public static void LoadScene(string sceneName)
        {
            PlayerLoop.sceneToLoad = PlayerLoop.IndexOf(sceneName);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Component
    {
        public GameObject currentSelectedGameObject { get; private set; }

        public void SetSelectedGameObject(GameObject selected)
        {
            currentSelectedGameObject = selected;
        }
    }
}
