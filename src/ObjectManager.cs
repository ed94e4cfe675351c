using UnityEngine;

/// <summary>
/// Prefab references for food and condiments, assigned in the Inspector and used by subclasses.
/// </summary>
public class ObjectManager : MonoBehaviour
{
    //the object manager is where all food and condiment GameObjects are stored. Order maker calls the object manager to
    //fill a list of order objects which is sent to the order manager.
    public enum Condiments
    {
        lettuce,
        ketchup,
        mustard
    }
    
    /// <summary>
    /// Values must stay 0 to 4 in this order, because OrderMaker matches Random.Range(0, 5) results
    /// against them.
    /// </summary>
    public enum FoodTypes
    {
        burger,
        chicken,
        steak,
        sausage,
        vegetarian
    }

    [SerializeField]
    public GameObject bunBottom;
    [SerializeField]
    public GameObject bunTop;
    [SerializeField]
    public GameObject burger;
    [SerializeField]
    public GameObject chicken;
    [SerializeField]
    public GameObject ketchup;
    [SerializeField]
    public GameObject lettuce;
    [SerializeField]
    public GameObject mustard;
    [SerializeField]
    public GameObject sosig;
    [SerializeField]
    public GameObject steak;
    [SerializeField]
    public GameObject sosigBun;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
