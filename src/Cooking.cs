/*
 * Extends FoodBBQ with a grill timer. While this object's trigger overlaps the assigned grill
 * object, onGrill stays set and elapsed time builds up, moving eFoodState to Cooked and then to
 * Burnt.
 */
using UnityEngine;
using UnityEngine.UI;

public class Cooking : FoodBBQ
{
    public float whenCooked = 12;
    public float whenBurnt = 15;
    public GameObject itemBBQ;
    public GameObject grill;
    float timer = 0;
    float timeStart;
    public bool onGrill;


    // Update is called once per frame
    void Update()
    {
        if (onGrill == true)
        {
            timer += Time.deltaTime;

            if (timer >= whenCooked)
            {
                eFoodState = ECookingState.Cooked;
            }

            // This check runs after the cooked check, so once the timer passes 15 seconds, Burnt
            // overwrites Cooked in the same frame.
            if (timer > whenBurnt)
            {
                eFoodState = ECookingState.Burnt;
            }
        }
    }
     
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject == grill)
        {
            onGrill = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject == grill)
        {
            onGrill = false;
        }
    }

}
