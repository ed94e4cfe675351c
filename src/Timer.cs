using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the time since Start as minutes and seconds to one decimal place.
/// </summary>
public class Timer : MonoBehaviour
{
    public Text timerText;
    private float startTime;
    public float t;


    // Start is called before the first frame update
    void Start()
    {
       startTime = Time.time;
    }

    // Update is called once per frame
    public void Update()
    {
        // Time.time is scaled, so the timer stops while timeScale is zero.
        t = Time.time - startTime;

        string minutes = ((int)t / 60).ToString();
        // For t = 75.34 this shows "1:15.3"; seconds are not zero-padded.
        string seconds = (t % 60f).ToString("f1");

        timerText.text = minutes + ":" + seconds;
    }
}
