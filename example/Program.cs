// The start: plays the game's scenes on the engine stand-in, one frame for each line of standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// A line holds the KeyCodes held during the frame, "x,y" for the mouse in pixels, "*N" to hold it all for N
    /// frames and "click:NAME" for a button of the running scene.
    /// </summary>
    public static void Main()
    {
        Scenes.Begin(0);
        Vector3 mouse = new Vector3();
        PrintPoints();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            List<KeyCode> held = new List<KeyCode>();
            Vector3 pointer = mouse;
            int frames = 1;
            string click = null;
            string unknown = null;
            foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] xy = word.Split(',');
                if (char.IsLetter(word[0]) && Enum.TryParse(word, out KeyCode key))
                {
                    held.Add(key);
                }
                else if (word.StartsWith("*") && int.TryParse(word.Substring(1), out frames))
                {
                }
                else if (word.StartsWith("click:"))
                {
                    click = word.Substring(6);
                }
                else if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                    && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
                {
                    pointer = new Vector3(x, y, 0);
                }
                else
                {
                    unknown = word;
                }
            }
            if (unknown != null)
            {
                Console.WriteLine("unknown input: " + unknown + " (line skipped)");
                continue;
            }
            mouse = pointer;
            if (click != null)
            {
                Click(click);
            }
            bool running = true;
            for (int i = 0; i < frames && running; i++)
            {
                running = PlayerLoop.RunFrame(held, mouse);
            }
            Console.WriteLine(Status());
            PrintPoints();
            if (!running)
            {
                Console.WriteLine("quit");
                return;
            }
        }
    }

    /// <summary>
    /// A button of a hidden panel does nothing.
    /// </summary>
    static void Click(string name)
    {
        if (Scenes.buttons.TryGetValue(name, out var button) && button.button.activeInHierarchy)
        {
            button.onClick();
        }
        else
        {
            Console.WriteLine("no button " + name + " shown");
        }
    }

    static string Screen(Vector3 world)
    {
        Vector3 screen = Camera.main.WorldToScreenPoint(world);
        return $"{screen.x:F0},{screen.y:F0}";
    }

    static void PrintPoints()
    {
        if (Scenes.started)
        {
            Console.WriteLine(Points());
            Scenes.started = false;
        }
    }

    /// <summary>
    /// Where the mouse points at what a user can reach in the scene.
    /// </summary>
    static string Points()
    {
        if (PlayerLoop.sceneName != "Kitchen")
        {
            return PlayerLoop.sceneName + ": buttons " + string.Join(", ", Scenes.buttons.Keys);
        }
        return "Kitchen: patty " + Screen(Scenes.patty.transform.position) + " | grill " + Screen(Scenes.grill.transform.position)
            + " | burger box " + Screen(Scenes.box.transform.position)
            + string.Concat(Scenes.spawners.Select(s => " | " + s.name + " food " + Screen(s.transform.position - new Vector3(0, 0.6f, 0))));
    }

    static string Status()
    {
        GameObject selected = Scenes.eventSystem.currentSelectedGameObject;
        string status = PlayerLoop.sceneName + " | cursor " + (Cursor.visible ? "visible " : "hidden ") + Cursor.lockState
            + " | selected " + (selected == null ? "none" : selected.name);
        if (PlayerLoop.sceneName != "Kitchen")
        {
            return status;
        }
        pauseMenu pause = Scenes.pause;
        Cooking cooking = Scenes.patty.GetComponent<Cooking>();
        return status + " | " + Scenes.scoreText.text + " | timer " + Scenes.timerText.text + " | " + pauseMenu.currentstate
            + " | hearts " + new[] { pause.heart1, pause.heart2, pause.heart3 }.Count(h => h.activeSelf)
            + " | game over " + (pause.gameOver.activeSelf ? "shown" : "hidden") + " | orders " + Scenes.orderHolder.childCount
            + " | patty " + cooking.eFoodState + " (" + Scenes.patty.GetComponent<MeshRenderer>().material.name + ")"
            + " | hand " + Scenes.hand.transform.position + (Scenes.armClosed.GetComponent<Renderer>().enabled ? " closed" : " open")
            + " | food " + Scenes.spawners.Sum(s => s.transform.childCount)
            + " | burgers " + PlayerLoop.sceneObjects.Count(o => o.name == "Burger(Clone)")
            + " | player " + Scenes.player.transform.position;
    }
}
