using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each Space press builds an order and lines it up under t.
/// </summary>
public class spacebardogood : MonoBehaviour
{
    List<List<GameObject>> orderList = new List<List<GameObject>>();
    [SerializeField]
    OrderMaker maker;
    [SerializeField]
    Transform t;
    int numOrders;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Space))
        {
            orderList.Add(maker.returnObjects());
            // Parenting the root at index 0 brings the whole order stack along.
            orderList[orderList.Count - 1][0].transform.SetParent(t);
            // Orders are spaced 0.2 apart along x, starting at 0.2 for the first order.
            orderList[orderList.Count - 1][0].transform.localPosition = new Vector3(orderList.Count * 0.2f, 0, 0);
        }
    }
}
