using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pushes the player with forces, turns it by keys and shows the score.
/// </summary>
public class PlayerControls : MonoBehaviour
{
    // Start is called before the first frame update
   
    public int playerScore;

    public float PlayerSpeed;

    public Text myText;


    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKey(KeyCode.W))
        {
            // The push of a frame is scaled by deltaTime, so it is the same at any frame rate.
            GetComponent<Rigidbody>().AddForce(transform.forward * PlayerSpeed * Time.deltaTime, ForceMode.Impulse);
        }
        if (Input.GetKey(KeyCode.S))
        {
            GetComponent<Rigidbody>().AddForce(transform.forward * -PlayerSpeed * Time.deltaTime, ForceMode.Impulse);
        }
        if (Input.GetKey(KeyCode.A))
        {
            // Turn speed is five times PlayerSpeed in degrees per second.
            transform.Rotate(new Vector3(0.0f, -PlayerSpeed * Time.deltaTime*5, 0.0f));
        }
        if (Input.GetKey(KeyCode.D))
        {
            transform.Rotate(new Vector3(0.0f, PlayerSpeed * Time.deltaTime*5, 0.0f));
        }

        myText.text = "Score: " + playerScore;
    }

    public void AddScore(int val)
    {
        playerScore += val;
    }
}
