using UnityEngine;

/// <summary>
/// Holds cooking amounts and states but has no behaviour yet.
/// </summary>
public class CookedFoodStates : MonoBehaviour
{
    /// <summary>
    /// Cooking amount at which an item counts as fully cooked.
    /// </summary>
    public float maxCooked = 12;
    public float amountCooked;

    enum itemStates
    {
        raw,
        cooked,
        burned,
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
