using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Ends a run: after RestartDelay the level starts again.
/// </summary>
public class GameManager : MonoBehaviour
{
    public float RestartDelay;

    public void EndTheGame()
    {
        // Invoke takes the method by name, as Collision15 delays LoadNextLevel.
        Invoke("Restart", RestartDelay);
    }

    void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
