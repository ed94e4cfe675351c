/*
 * Clones the prefab that matches spawnFood, using the prefab fields inherited from ObjectManager,
 * and returns the clone in a new list.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemSpawner : ObjectManager
{
    public FoodTypes spawnFood;

    /// <summary>
    /// The clone keeps the prefab's own position and rotation. The vegetarian case yields only a
    /// bottom bun, and a value that matches no case returns an empty list.
    /// </summary>
    public List<GameObject> returnObjects()
    {
        List<GameObject> objectList = new List<GameObject>();
        switch (spawnFood)
        {
            case FoodTypes.burger:
                objectList.Add(Instantiate(burger));
                break;
            case FoodTypes.chicken:
                objectList.Add(Instantiate(chicken));
                break;
            case FoodTypes.steak:
                objectList.Add(Instantiate(steak));
                break;
            case FoodTypes.sausage:
                objectList.Add(Instantiate(sosig));
                break;
            case FoodTypes.vegetarian:
                objectList.Add(Instantiate(bunBottom));
                break;
        }
        return objectList;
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
