/*
 * Runs the pause and game-over flow. Escape toggles a static state between resume and pause, and
 * the static health count sets how many heart icons show. The state then drives the menus and
 * Time.timeScale. Both fields are static, so they keep their values across scene loads unless
 * LoadMenu resets them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class pauseMenu : MonoBehaviour
{
    public GameObject PauseMenuUI;
    public GameObject PlayMenuUI;
    public GameObject heart1;
    public GameObject heart2;
    public GameObject heart3;
    public GameObject gameOver;
    public static GameState currentstate = GameState.resume;

    public static int health = 3;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if(currentstate == GameState.resume)
            {
                currentstate = GameState.pause;
            }
            else if(currentstate == GameState.pause)
            {
                currentstate = GameState.resume;
            }

        }

        // Only health values 0 to 3 are handled. Health 0 forces endGame, which Escape cannot
        // leave because it only toggles between resume and pause.
        switch (health)
        {
            case 3:
                heart1.gameObject.SetActive(true);
                heart2.gameObject.SetActive(true);
                heart3.gameObject.SetActive(true);
                gameOver.gameObject.SetActive(false);

                break;

            case 2:
                heart1.gameObject.SetActive(true);
                heart2.gameObject.SetActive(true);
                heart3.gameObject.SetActive(false);

                break;

            case 1:
                heart1.gameObject.SetActive(true);
                heart2.gameObject.SetActive(false);
                heart3.gameObject.SetActive(false);

                break;
            case 0:
                heart1.gameObject.SetActive(false);
                heart2.gameObject.SetActive(false);
                heart3.gameObject.SetActive(false);
                gameOver.gameObject.SetActive(true);
                // This is set before the state switch below, so EndGame runs in this same frame.
                currentstate = GameState.endGame;

                break;
        }

        // Applying the state every frame reasserts timeScale and menu visibility even when nothing
        // has changed.
        switch (currentstate)
        {
            case GameState.resume:
                Resume();
                break;
            case GameState.pause:
                Pause();
                break;
            case GameState.endGame:
                EndGame();
                break;
        }
    }
    public void Resume()
    {
        currentstate = GameState.resume;
        PauseMenuUI.SetActive(false);
        PlayMenuUI.SetActive(true);
        Time.timeScale = 1f;
    }

    public void Pause()
    {
        currentstate = GameState.pause;
        PauseMenuUI.SetActive(true);
        PlayMenuUI.SetActive(false);
        // A timeScale of 0 makes Time.deltaTime zero, which halts the cooking and despawn timers.
        Time.timeScale = 0f;
    }
    public void LoadMenu()
    {
        currentstate = GameState.resume;
        health = 3;
        SceneManager.LoadScene("Main Menu");
        Time.timeScale = 1f;
    }

    public void EndGame()
    {
        currentstate = GameState.endGame;
        PlayMenuUI.SetActive(false);
        Time.timeScale = 0f;
    }
}
