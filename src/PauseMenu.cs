/*
 * Pause shows the pause panel, hides the normal UI and stops time-scaled updates with timeScale 0;
 * Resume reverses all three.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
    public GameObject pauseMenuUI;
    public GameObject normalUI;
    public void Pause()
    {
        

        pauseMenuUI.SetActive(true);
        Time.timeScale = 0f; 
        normalUI.SetActive(false);
    }

    public void Resume()
    {
        pauseMenuUI.SetActive(false);
        Time.timeScale = 1f;
        normalUI.SetActive(true) ; 
    }
}
