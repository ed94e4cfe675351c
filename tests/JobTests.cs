/*
 * Xunit facts that each start a scene through Play, step whole frames with chosen keys and mouse
 * position, and then check what the scripts left in shared static state: scene objects, texts,
 * pause state, time scale and cooking state. Kitchen resets health and pause state before loading
 * the kitchen and runs its first frame, so frame counts below include that frame. Thirty frames
 * are called half a second, so one default frame is a sixtieth of a second, and the timing tests
 * are counted in those frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// One test for each job of the game's scripts.
/// </summary>
public class JobTests
{
    [Fact]
    public void MenuSelectsPlayOnTheFirstVerticalInput()
    {
        Scenes.Begin(0);
        Run(2);
        // Two idle frames leave nothing selected; only vertical input picks the first button.
        Assert.Null(Scenes.eventSystem.currentSelectedGameObject);
        Run(1, KeyCode.DownArrow);
        Assert.Equal("Play", Scenes.eventSystem.currentSelectedGameObject.name);
    }

    [Fact]
    public void PlayLoadsTheKitchen()
    {
        Scenes.Begin(0);
        Scenes.buttons["Play"].onClick();
        // Loading waits for the end of the frame, so the scene name changes only after a frame
        // runs.
        Run(1);
        Assert.Equal("Kitchen", PlayerLoop.sceneName);
    }

    [Fact]
    public void QuitEndsTheProgram()
    {
        Scenes.Begin(0);
        Scenes.buttons["Quit"].onClick();
        // Run returns the last frame's result, which is false once the program has been asked to
        // end.
        Assert.False(Run(1));
    }

    [Fact]
    public void MenuHidesTheCursorAndEscapeQuits()
    {
        Scenes.Begin(0);
        Assert.True(Run(1));
        Assert.False(Cursor.visible);
        // On the menu, Escape ends the program instead of pausing.
        Assert.False(Run(1, KeyCode.Escape));
    }

    [Fact]
    public void EscapePausesAndResumesAndMenuGoesBack()
    {
        Kitchen();
        Run(1, KeyCode.Escape);
        // Pausing zeroes the time scale and swaps the play overlay for the pause menu; Resume
        // reverses both on the following frame.
        Assert.Equal(GameState.pause, pauseMenu.currentstate);
        Assert.Equal(0, Time.timeScale);
        Assert.True(Scenes.pause.PauseMenuUI.activeSelf);
        Assert.False(Scenes.pause.PlayMenuUI.activeSelf);
        Scenes.buttons["Resume"].onClick();
        Run(1);
        Assert.Equal(GameState.resume, pauseMenu.currentstate);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Scenes.pause.PauseMenuUI.activeSelf);
        Assert.True(Scenes.pause.PlayMenuUI.activeSelf);

        Run(1, KeyCode.Escape);
        // Health is lowered first, so the checks below show the Menu button restoring it to 3
        // along with the resumed state and time scale.
        pauseMenu.health = 1;
        Scenes.buttons["Menu"].onClick();
        Run(1);
        Assert.Equal("Main Menu", PlayerLoop.sceneName);
        Assert.Equal(3, pauseMenu.health);
        Assert.Equal(GameState.resume, pauseMenu.currentstate);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TimerShowsScaledTimeAndStopsWhilePaused()
    {
        Kitchen();
        // With Kitchen's frame these make 4460 sixtieths, about 74.3 s, shown as 1:14.3; the 120
        // frames after Escape run at time scale 0 and add nothing.
        Run(4459);
        Run(1, KeyCode.Escape);
        Run(120);
        Assert.Equal("1:14.3", Scenes.timerText.text);
    }

    [Fact]
    public void KeysPushAndTurnThePlayer()
    {
        Kitchen();
        Run(30, KeyCode.W);
        // The player starts at z 10, so this is how far half a second of W moved it.
        float pushed = Scenes.player.transform.position.z - 10;
        Assert.True(pushed > 0.1f);
        Run(30, KeyCode.D);
        Assert.True(Scenes.player.transform.forward.x > 0.1f);
        Assert.Equal("Score: 0", Scenes.scoreText.text);
        // The same half second of W at twice the frame rate pushes as far.
        Kitchen();
        for (int i = 0; i < 60; i++)
        {
            PlayerLoop.RunFrame(new[] { KeyCode.W }, mouse, 1f / 120);
        }
        // Ten percent either way, so the push must scale with frame time rather than count frames.
        Assert.InRange(Scenes.player.transform.position.z - 10, pushed * 0.9f, pushed * 1.1f);
    }

    [Fact]
    public void SpawnersAreFilledAndARemovalScoresTen()
    {
        Kitchen();
        foreach (GameObject spawner in Scenes.spawners)
        {
            Assert.Equal(1, spawner.transform.childCount);
            // Each food hangs 0.6 below its spawner, compared to four decimal places.
            Assert.Equal(spawner.transform.position.y - 0.6f, ChildrenOf(spawner.transform)[0].transform.position.y, 4);
        }
        // Removing a spawner's food directly adds ten to the score text shown after the next
        // frame.
        Scenes.spawners[0].GetComponent<SpawnObject>().deleteThis();
        Run(1);
        Assert.Equal("Score: 10", Scenes.scoreText.text);
    }

    [Fact]
    public void FoodTimesOutAndIsReplaced()
    {
        Kitchen();
        GameObject food = ChildrenOf(Scenes.spawners[0].transform)[0];
        // With Kitchen's frame these are 299 frames, just under five seconds, so the food is still
        // there; four more pass five seconds, and it is gone and replaced by a new child.
        Run(298);
        Assert.Contains(food, PlayerLoop.sceneObjects);
        Run(4);
        Assert.DoesNotContain(food, PlayerLoop.sceneObjects);
        Assert.Equal(1, Scenes.spawners[0].transform.childCount);
        Assert.Equal(20, Score);
    }

    [Fact]
    public void HandFollowsTheMouseAndRightButtonClosesTheGrip()
    {
        Kitchen();
        mouse = new Vector3(600, 450, 0);
        // The hand sits under the cursor at depth 10, and the closed arm shows only on frames with
        // the right button held.
        Run(1, KeyCode.Mouse1);
        Vector3 hand = ScreenOf(Scenes.hand);
        Assert.Equal(600, hand.x, 3);
        Assert.Equal(450, hand.y, 3);
        Assert.Equal(10, hand.z, 3);
        Assert.True(Scenes.armClosed.GetComponent<Renderer>().enabled);
        Assert.False(Scenes.armOpen.GetComponent<Renderer>().enabled);
        Run(1);
        Assert.False(Scenes.armClosed.GetComponent<Renderer>().enabled);
        Assert.True(Scenes.armOpen.GetComponent<Renderer>().enabled);
    }

    [Fact]
    public void RightClickInTheBoxSpawnsABurger()
    {
        Kitchen();
        mouse = ScreenOf(Scenes.box);
        // One frame first moves the hand into the box; the right click on the next frame spawns
        // exactly one burger level with the box.
        Run(1);
        Run(1, KeyCode.Mouse1);
        GameObject burger = Assert.Single(PlayerLoop.sceneObjects, o => o.name == "Burger(Clone)");
        Assert.Equal(Scenes.box.transform.position.y, burger.transform.position.y);
    }

    [Fact]
    public void DraggingKeepsDepthAndGrabOffset()
    {
        Kitchen();
        Vector3 offset = new Vector3(5, 3, 0);
        // Grabbing off centre by (5, 3) pixels and releasing with the same offset over the grill
        // puts the patty's centre on the grill, so the grab offset is kept and depth stays 10.
        mouse = ScreenOf(Scenes.patty) + offset;
        Run(1, KeyCode.Mouse0);
        mouse = ScreenOf(Scenes.grill) + offset;
        Run(1, KeyCode.Mouse0);
        Assert.Equal(Scenes.grill.transform.position.x, Scenes.patty.transform.position.x, 3);
        Assert.Equal(Scenes.grill.transform.position.y, Scenes.patty.transform.position.y, 3);
        Assert.Equal(10, Scenes.patty.transform.position.z, 3);
    }

    [Fact]
    public void GrillCooksAtTwelveAndBurnsAfterFifteenSeconds()
    {
        Kitchen();
        Cooking cooking = Scenes.patty.GetComponent<Cooking>();
        // Moved after Kitchen's frame, so every counted frame is on the grill: 714 frames is 11.9
        // s and still raw, 726 is 12.1 s and cooked, 906 is 15.1 s and burnt.
        Scenes.patty.transform.position = Scenes.grill.transform.position;
        Run(714);
        Assert.Equal(FoodBBQ.ECookingState.Raw, cooking.eFoodState);
        Run(12);
        Assert.Equal(FoodBBQ.ECookingState.Cooked, cooking.eFoodState);
        Run(180);
        Assert.Equal(FoodBBQ.ECookingState.Burnt, cooking.eFoodState);
    }

    [Fact]
    public void MaterialFollowsTheCookingState()
    {
        Kitchen();
        // Setting the state directly is enough; the material follows on the next frame.
        Scenes.patty.GetComponent<Cooking>().eFoodState = FoodBBQ.ECookingState.Burnt;
        Run(1);
        Assert.Equal("burnt", Scenes.patty.GetComponent<MeshRenderer>().material.name);
    }

    [Fact]
    public void AnOrderIsAStackUnderItsFirstPiece()
    {
        Kitchen();
        var order = Scenes.orderMaker.returnObjects();
        // Every order has at least two pieces, the first unparented and each other piece its
        // child.
        Assert.True(order.Count >= 2);
        Assert.Null(order[0].transform.parent);
        Assert.All(order.Skip(1), piece => Assert.Same(order[0].transform, piece.transform.parent));
    }

    [Fact]
    public void SpaceLinesOrdersUpUnderTheHolder()
    {
        Kitchen();
        // An empty frame separates the two presses; each new order sits 0.2 further along the
        // holder's x.
        Run(1, KeyCode.Space);
        Run(1);
        Run(1, KeyCode.Space);
        Assert.Equal(2, Scenes.orderHolder.childCount);
        Assert.Equal(0.2f, ChildrenOf(Scenes.orderHolder)[0].transform.localPosition.x);
        Assert.Equal(0.4f, ChildrenOf(Scenes.orderHolder)[1].transform.localPosition.x);
    }

    [Fact]
    public void ItemSpawnerMakesThePrefabOfTheSelectedType()
    {
        // Built without a scene: vegetarian gives a single clone of bunBottom, and a value outside
        // the named types gives an empty list.
        ItemSpawner spawner = new GameObject("Item Spawner").AddComponent<ItemSpawner>();
        spawner.bunBottom = new GameObject("bunBottom");
        spawner.spawnFood = ObjectManager.FoodTypes.vegetarian;
        Assert.Equal("bunBottom(Clone)", Assert.Single(spawner.returnObjects()).name);
        spawner.spawnFood = (ObjectManager.FoodTypes)5;
        Assert.Empty(spawner.returnObjects());
    }
}
