/*
 * Declares the food data types; FoodBBQ holds the cooking state that Cooking advances and
 * ColourChange displays.
 */
using System.Collections.Generic;
using UnityEngine;

public class Item
{
    List<GameObject> order;
}
 
public class FoodBBQ : MonoBehaviour
{
    public enum ECookingState
    {
        Raw,
        Cooked,
        Burnt
    }
    public ECookingState eFoodState = ECookingState.Raw;
}

public class FoodCondements : Item 
{
    private FoodCondements()
    {
    }
}
