/*
 * Each frame reads the cooking state on the FoodBBQ component of this same object and swaps the
 * MeshRenderer material to the raw, cooked or burnt material set in the Inspector.
 */
using UnityEngine;

public class ColourChange : MonoBehaviour
{

    private enum cookedState
    {
        raw,
        cooked,
        burnt,
    }

    // The cookedState values stand in the same order as FoodBBQ.ECookingState.
    void Update()
    {
        // A Burnt value, which is 2, casts to burnt and selects materialBurnt.
        SetState((cookedState)GetComponent<FoodBBQ>().eFoodState);
    }

    private void SetState(cookedState thisState)
    {
        switch (thisState)
        {
            case cookedState.raw:
                GetComponent<MeshRenderer>().material = materialRaw;
                break;
            case cookedState.cooked:
                GetComponent<MeshRenderer>().material = materialCooked;
                break;
            case cookedState.burnt:
                GetComponent<MeshRenderer>().material = materialBurnt;
                break;
        }
    }

    [SerializeField] Material materialRaw;
    [SerializeField] Material materialCooked;
    [SerializeField] Material materialBurnt;
}
