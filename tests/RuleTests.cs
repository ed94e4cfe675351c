/*
 * Xunit theories and facts that pin down the branches the job tests rest on: which pieces each
 * seeded order stacks, how hearts and game over follow health, that the ended state ignores
 * Escape, and that grill time pauses off the grill. They also cover what the box and the menu
 * selection do in odd cases and what touching food does. They use the same Play helpers and shared
 * static state.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests
{
    [Theory]
    [InlineData(14, "bunBottom@0 burger@0.025 ketchup@0.05 ketchup@0.075 ketchup@0.1 bunTop@0.125")]
    [InlineData(1, "chicken@0 lettuce@0.025")]
    [InlineData(9, "steak@0 ketchup@0.025")]
    [InlineData(0, "sosigBun@0 sosig@0 mustard@0.025")]
    [InlineData(10, "bunBottom@0 lettuce@0.025 mustard@0.05 mustard@0.075 mustard@0.1 bunTop@0.125")]
    public void EachFoodTypeStacksItsPieces(int seed, string stack)
    {
        Kitchen();
        // The seed is set after Kitchen so returnObjects draws the same food type each time;
        // pieces rise 0.025 per layer, and the sausage shares its bun's height.
        Random.InitState(seed);
        var order = Scenes.orderMaker.returnObjects();
        Assert.Equal(stack, string.Join(" ", order.Select(o => o.name.Replace("(Clone)", "") + "@" + o.transform.position.y.ToString("0.###"))));
    }

    [Theory]
    [InlineData(2, false)]
    [InlineData(1, false)]
    [InlineData(0, true)]
    public void HeartsFollowHealth(int health, bool gameOver)
    {
        Kitchen();
        pauseMenu.health = health;
        Run(1);
        // The number of active hearts equals health, and game over shows only at zero.
        Assert.Equal(health, new[] { Scenes.pause.heart1, Scenes.pause.heart2, Scenes.pause.heart3 }.Count(h => h.activeSelf));
        Assert.Equal(gameOver, Scenes.pause.gameOver.activeSelf);
    }

    [Fact]
    public void EscapeDoesNothingOnceTheGameHasEnded()
    {
        Kitchen();
        pauseMenu.health = 0;
        Run(1);
        // Health 0 forces the end again each frame; with 1 only the state holds it.
        pauseMenu.health = 1;
        // Escape is ignored in the ended state: time stays stopped and the play overlay stays
        // hidden.
        Run(1, KeyCode.Escape);
        Assert.Equal(GameState.endGame, pauseMenu.currentstate);
        Assert.Equal(0, Time.timeScale);
        Assert.False(Scenes.pause.PlayMenuUI.activeSelf);
    }

    [Fact]
    public void CookingStopsOffTheGrillAndResumes()
    {
        Kitchen();
        Cooking cooking = Scenes.patty.GetComponent<Cooking>();
        Vector3 aside = Scenes.patty.transform.position;
        Scenes.patty.transform.position = Scenes.grill.transform.position;
        // 360 frames is 6 s on the grill, and the 600 frames off it would make 16 s if counted;
        // 366 more on the grill bring the total to 12.1 s, so cooking pauses instead of resetting.
        Run(360);
        Scenes.patty.transform.position = aside;
        Run(600);
        Assert.Equal(FoodBBQ.ECookingState.Raw, cooking.eFoodState);
        Scenes.patty.transform.position = Scenes.grill.transform.position;
        Run(366);
        Assert.Equal(FoodBBQ.ECookingState.Cooked, cooking.eFoodState);
    }

    [Fact]
    public void TheBoxSpawnsNothingForAnotherObject()
    {
        Kitchen();
        // The patty in the box, with the cursor at the origin, must not spawn a burger the way the
        // hand does.
        Scenes.patty.transform.position = Scenes.box.transform.position;
        Run(1);
        Run(1, KeyCode.Mouse1);
        Assert.DoesNotContain(PlayerLoop.sceneObjects, o => o.name == "Burger(Clone)");
    }

    [Fact]
    public void TheMenuSelectsAgainAfterItWasHidden()
    {
        Scenes.Begin(0);
        Run(1, KeyCode.UpArrow);
        // Clearing the selection and hiding the panel for a frame must not stop S, as vertical
        // input, from selecting Play again.
        Scenes.eventSystem.SetSelectedGameObject(null);
        Scenes.menuPanel.SetActive(false);
        Run(1);
        Scenes.menuPanel.SetActive(true);
        Run(1, KeyCode.S);
        Assert.Equal("Play", Scenes.eventSystem.currentSelectedGameObject.name);
    }

    [Fact]
    public void TheHandTouchingAFoodRemovesItAndScores()
    {
        Kitchen();
        GameObject food = ChildrenOf(Scenes.spawners[0].transform)[0];
        // Pointing the hand at a spawned food for two frames, with no button, removes it, refills
        // the spawner and scores ten.
        mouse = ScreenOf(food);
        Run(2);
        Assert.DoesNotContain(food, PlayerLoop.sceneObjects);
        Assert.Equal(1, Scenes.spawners[0].transform.childCount);
        Assert.Equal(10, Score);
    }
}
