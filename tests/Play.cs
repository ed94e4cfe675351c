using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the example's scenes as its start does: frames with keys held and the mouse where the test puts it.
/// </summary>
static class Play
{
    public static Vector3 mouse;

    public static bool Run(int frames, params KeyCode[] keys)
    {
        bool running = true;
        for (int i = 0; i < frames; i++)
        {
            running = PlayerLoop.RunFrame(keys, mouse);
        }
        return running;
    }

    /// <summary>
    /// The kitchen after its first frame, with the static state that the menu's Menu button resets.
    /// </summary>
    public static void Kitchen()
    {
        pauseMenu.health = 3;
        pauseMenu.currentstate = GameState.resume;
        mouse = new Vector3();
        Scenes.Begin(1);
        Run(1);
    }

    public static Vector3 ScreenOf(GameObject target)
    {
        return Camera.main.WorldToScreenPoint(target.transform.position);
    }

    public static List<GameObject> ChildrenOf(Transform parent)
    {
        return PlayerLoop.sceneObjects.Where(o => o.transform.parent == parent).ToList();
    }

    public static int Score => Scenes.player.GetComponent<PlayerControls>().playerScore;
}
