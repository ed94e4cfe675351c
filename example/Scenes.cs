// The host's part of the engine: builds the game's two scenes in code, in build order, and sets the scripts' fields
// as the engine's scene loading would. There is no art: every object is a plain GameObject.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Scenes
{
    public static readonly Dictionary<string, (GameObject button, Action onClick)> buttons = new Dictionary<string, (GameObject, Action)>();
    public static bool started;
    public static EventSystem eventSystem;
    public static GameObject menuPanel;
    public static GameObject player;
    public static GameObject hand;
    public static GameObject armOpen;
    public static GameObject armClosed;
    public static GameObject box;
    public static GameObject grill;
    public static GameObject patty;
    public static GameObject[] spawners;
    public static OrderMaker orderMaker;
    public static Transform orderHolder;
    public static pauseMenu pause;
    public static Text scoreText;
    public static Text timerText;

    public static void Begin(int sceneIndex)
    {
        PlayerLoop.Begin(sceneIndex, ("Main Menu", MainMenu), ("Kitchen", Kitchen));
    }

    static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
    {
        GameObject made = new GameObject(name);
        made.transform.SetParent(parent);
        made.transform.position = new Vector3(x, y, z);
        return made;
    }

    static Collider AddCollider(GameObject owner, bool isTrigger, float radius)
    {
        Collider collider = owner.AddComponent<Collider>();
        collider.isTrigger = isTrigger;
        collider.radius = radius;
        return collider;
    }

    /// <summary>
    /// Sets a private [SerializeField] field, as the engine's scene loading does.
    /// </summary>
    static void SetField(object script, string field, object value)
    {
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    }

    static selectOnInput Panel(string name, GameObject firstButton)
    {
        GameObject panel = Make(name);
        firstButton.transform.SetParent(panel.transform);
        selectOnInput select = panel.AddComponent<selectOnInput>();
        select.eventSystem = eventSystem = Make("EventSystem").AddComponent<EventSystem>();
        select.selectedObject = firstButton;
        return select;
    }

    static void MainMenu()
    {
        buttons.Clear();
        started = true;
        Make("Game Controller").AddComponent<GameController>();
        loadScreenonClick loader = Make("Play").AddComponent<loadScreenonClick>();
        menuPanel = Panel("Menu Panel", loader.gameObject).gameObject;
        quitOnClick quitter = Make("Quit", menuPanel.transform).AddComponent<quitOnClick>();
        buttons["Play"] = (loader.gameObject, () => loader.loadByIndex(1));
        buttons["Quit"] = (quitter.gameObject, quitter.Quit);
    }

    /// <summary>
    /// The camera is at the origin; the hand, the patty, the grill, the burger box and the food sit 10 in front of it.
    /// </summary>
    static void Kitchen()
    {
        buttons.Clear();
        started = true;
        Make("Main Camera").AddComponent<Camera>();
        GameObject prefabs = Make("Prefabs");
        prefabs.SetActive(false);

        GameObject playMenuUI = Make("Play Menu UI");
        scoreText = Make("Score", playMenuUI.transform).AddComponent<Text>();
        timerText = Make("Timer Text", playMenuUI.transform).AddComponent<Text>();
        Make("Timer").AddComponent<Timer>().timerText = timerText;

        player = Make("Player", null, 0, -8, 10);
        player.AddComponent<Rigidbody>();
        AddCollider(player, false, 0.5f);
        PlayerControls controls = player.AddComponent<PlayerControls>();
        controls.myText = scoreText;
        controls.PlayerSpeed = 5;

        HandMovement handMovement = Make("Hand", null, 0, 0, 10).AddComponent<HandMovement>();
        hand = handMovement.gameObject;
        armOpen = Make("Arm Open", hand.transform);
        armOpen.AddComponent<MeshRenderer>();
        armClosed = Make("Arm Closed", hand.transform);
        armClosed.AddComponent<MeshRenderer>().enabled = false;
        SetField(handMovement, "armOpen", armOpen);
        SetField(handMovement, "armClosed", armClosed);
        // Just behind the point the hand is at, so that the mouse presses what the hand is over.
        AddCollider(Make("Right Arm", hand.transform, 0, 0, 10.5f), false, 0.3f);

        box = Make("Burger Box", null, 0, -3, 10);
        AddCollider(box, true, 1);
        ItemSpawningTest spawning = box.AddComponent<ItemSpawningTest>();
        spawning.burger = Make("Burger", prefabs.transform);
        spawning.hand = hand;

        grill = Make("Grill", null, 3, -1, 10);
        AddCollider(grill, true, 1);

        patty = Make("Patty", null, -3, -1, 10);
        AddCollider(patty, false, 0.5f);
        MeshRenderer renderer = patty.AddComponent<MeshRenderer>();
        Cooking cooking = patty.AddComponent<Cooking>();
        cooking.itemBBQ = patty;
        cooking.grill = grill;
        ColourChange colours = patty.AddComponent<ColourChange>();
        foreach (string state in new[] { "Raw", "Cooked", "Burnt" })
        {
            SetField(colours, "material" + state, new Material { name = state.ToLower() });
        }
        renderer.material = new Material { name = "raw" };
        patty.AddComponent<DragNDrop>();

        GameObject[] foods = { Make("Corn", prefabs.transform), Make("Pepper", prefabs.transform) };
        foreach (GameObject food in foods)
        {
            food.AddComponent<ObjectScript>();
            AddCollider(food, true, 0.5f);
        }
        spawners = new GameObject[2];
        for (int i = 0; i < spawners.Length; i++)
        {
            spawners[i] = Make("Spawner " + (i + 1), null, i * 6 - 3, 3.6f, 10);
            SpawnObject spawn = spawners[i].AddComponent<SpawnObject>();
            spawn.foodList = foods;
            spawn.player = player;
        }
        Make("Spawner Manager").AddComponent<SpawnerManager>().spawners = spawners;

        orderMaker = Make("Order Maker").AddComponent<OrderMaker>();
        foreach (FieldInfo field in typeof(ObjectManager).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            field.SetValue(orderMaker, Make(field.Name, prefabs.transform));
        }
        orderHolder = Make("Order Holder", null, -6, 4, 12).transform;
        spacebardogood lineUp = orderMaker.gameObject.AddComponent<spacebardogood>();
        SetField(lineUp, "maker", orderMaker);
        SetField(lineUp, "t", orderHolder);

        GameObject resume = Make("Resume");
        GameObject pauseMenuUI = Panel("Pause Menu UI", resume).gameObject;
        pause = Make("Pause Menu").AddComponent<pauseMenu>();
        pause.PauseMenuUI = pauseMenuUI;
        pause.PlayMenuUI = playMenuUI;
        pause.heart1 = Make("Heart 1");
        pause.heart2 = Make("Heart 2");
        pause.heart3 = Make("Heart 3");
        pause.gameOver = Make("Game Over");
        pause.gameOver.SetActive(false);
        buttons["Resume"] = (resume, pause.Resume);
        buttons["Menu"] = (Make("Menu", pauseMenuUI.transform), pause.LoadMenu);
    }
}
