/// <summary>
/// The game flow states that pauseMenu switches between and acts on each frame.
/// </summary>
public enum GameState
{
    resume,
    pause,
    endGame
}
