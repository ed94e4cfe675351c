/*
 * Builds a random order as a stack of new prefab instances. One of five food types is picked and
 * its base is placed at the world origin. Every later layer is parented to that base and placed
 * 0.025 units above the layer before it. The base sits at index 0, so moving that one transform
 * moves the whole order. Burger and vegetarian stacks get zero to three random condiments, while
 * chicken, steak and sausage get exactly one.
 */
using System.Collections.Generic;
using UnityEngine;

public class OrderMaker : ObjectManager
{

    /// <summary>
    /// Each call creates new scene objects and keeps no reference to them, so the returned list is
    /// the only handle on the order.
    /// </summary>
    public List<GameObject> returnObjects()
    {
        Quaternion quaternion = new Quaternion(0, 0, 0, 0);
        List<GameObject> objectList = new List<GameObject>();
        Vector3 position = new Vector3(0, 0, 0);
        // The integer overload of Random.Range excludes the upper bound, so rand is 0 to 4, one
        // value for each FoodTypes member in declaration order.
        int rand = Random.Range(0, 5);
        switch (rand)
        {
            
            // The burger stack puts the bottom bun at y 0, the patty at 0.025, condiments from
            // 0.05 upward, and the top bun last.
            case (int)FoodTypes.burger:
                objectList.Add(Instantiate(bunBottom,position,quaternion)); //parent at index 0
                position.y += 0.025f;
                // With a parent given, the position is read as world space at creation, and the
                // layer then moves with the bottom bun.
                objectList.Add(Instantiate(burger, position, quaternion,objectList[0].transform));

                position.y += 0.025f;
                // Adds zero to three condiments. For example, with loops at 2 the two condiments
                // sit at y 0.05 and 0.075, and the top bun at 0.1.
                int loops = Random.Range(0, 4);
                for (int i = 0; i < loops; i++)
                {
                    
                        // Random.Range(0, 3) yields 0 to 2, which matches lettuce, ketchup and
                        // mustard, so one case always runs.
                        switch (Random.Range(0, 3))
                        {
                            case (int)Condiments.lettuce:
                                objectList.Add(Instantiate(lettuce, position, quaternion, objectList[0].transform));
                                position.y += 0.025f;
                                break;
                            case (int)Condiments.ketchup:
                                objectList.Add(Instantiate(ketchup, position, quaternion, objectList[0].transform));
                                position.y += 0.025f;
                                break;
                            case (int)Condiments.mustard:
                                objectList.Add(Instantiate(mustard, position, quaternion, objectList[0].transform));
                                position.y += 0.025f;
                                break;
                        }   
                }
                // position already holds the next free height, because each layer raised it after
                // being placed.
                objectList.Add(Instantiate(bunTop, position, quaternion, objectList[0].transform));
                break;

            // Chicken is its own root with one condiment on top and no bun.
            case (int)FoodTypes.chicken:
                objectList.Add(Instantiate(chicken, position, quaternion));
                position.y += 0.025f;
                switch (Random.Range(0, 3))
                {
                    case (int)Condiments.lettuce:
                        objectList.Add(Instantiate(lettuce, position, quaternion, objectList[0].transform));
                        position.y += 0.025f;
                        break;
                    case (int)Condiments.ketchup:
                        objectList.Add(Instantiate(ketchup, position, quaternion, objectList[0].transform));
                        position.y += 0.025f;
                        break;
                    case (int)Condiments.mustard:
                        objectList.Add(Instantiate(mustard, position, quaternion, objectList[0].transform));
                        position.y += 0.025f;
                        break;
                }
                break;

            case (int)FoodTypes.steak:
                objectList.Add(Instantiate(steak, position, quaternion));
                position.y += 0.025f;
                switch (Random.Range(0, 3))
                {
                    case (int)Condiments.lettuce:
                        objectList.Add(Instantiate(lettuce, position, quaternion, objectList[0].transform));
                        position.y += 0.025f;
                        break;
                    case (int)Condiments.ketchup:
                        objectList.Add(Instantiate(ketchup, position, quaternion, objectList[0].transform));
                        position.y += 0.025f;
                        break;
                    case (int)Condiments.mustard:
                        objectList.Add(Instantiate(mustard, position, quaternion, objectList[0].transform));
                        position.y += 0.025f;
                        break;
                }
                break;

            case (int)FoodTypes.sausage:
                // The sausage bun is the root. The sausage shares its position but keeps its
                // prefab rotation.
                objectList.Add(Instantiate(sosigBun, position, quaternion));
                objectList.Add(Instantiate(sosig, position, sosig.transform.rotation,objectList[0].transform));
                // Only the condiment is raised, so it sits at y 0.025 above both the bun and the
                // sausage.
                position.y += 0.025f;
                switch (Random.Range(0, 3))
                {
                    case (int)Condiments.lettuce:
                        objectList.Add(Instantiate(lettuce, position, quaternion, objectList[0].transform));
                        position.y += 0.025f;
                        break;
                    case (int)Condiments.ketchup:
                        objectList.Add(Instantiate(ketchup, position, quaternion, objectList[0].transform));
                        position.y += 0.025f;
                        break;
                    case (int)Condiments.mustard:
                        objectList.Add(Instantiate(mustard, position, quaternion, objectList[0].transform));
                        position.y += 0.025f;
                        break;
                }
                break;

            // The vegetarian stack always gets lettuce at 0.025, then zero to three more
            // condiments, then the top bun.
            case (int)FoodTypes.vegetarian:
                objectList.Add(Instantiate(bunBottom, position, quaternion));
                position.y += 0.025f;

                objectList.Add(Instantiate(lettuce, position, quaternion,objectList[0].transform));
                position.y += 0.025f;

                int loops1 = Random.Range(0, 4);
                for (int i = 0; i < loops1; i++)
                {
                    switch (Random.Range(0, 3))
                    {
                        case (int)Condiments.lettuce:
                            objectList.Add(Instantiate(lettuce, position, quaternion, objectList[0].transform));
                            position.y += 0.025f;
                            break;
                        case (int)Condiments.ketchup:
                            objectList.Add(Instantiate(ketchup, position, quaternion, objectList[0].transform));
                            position.y += 0.025f;
                            break;
                        case (int)Condiments.mustard:
                            objectList.Add(Instantiate(mustard, position, quaternion, objectList[0].transform));
                            position.y += 0.025f;
                            break;
                    }
                }

                objectList.Add(Instantiate(bunTop, position, quaternion, objectList[0].transform));
                break;
        }
    
        // The count ranges from 2 for chicken or steak up to 6 for a burger or vegetarian order
        // with three condiments, and index 0 is always the root.
        return objectList;
    }
    // Start is called before the first frame update

    // Update is called once per frame
    void Update()
    {
        
    }
}
