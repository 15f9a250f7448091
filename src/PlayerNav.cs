using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Pause menu and end-of-show scene change for the player scene.
/// </summary>
public class PlayerNav : MonoBehaviour
{
    public static PlayerNav instance;

    public Button quitButton;
    public Button fullScreenButton;

    public GameObject pauseMenu;
    public bool menuActive;

    void Awake()
    {
        instance = this;
        pauseMenu.SetActive(false);
        menuActive = false;
    }

    /// <summary>
    /// A key going down opens the menu, so a key still held after it submits a button does not reopen
    /// it. Closing happens only through the buttons or the automatic close at each clip switch.
    /// </summary>
    void Update()
    {
        if (Input.anyKeyDown && menuActive == false)
        {
            pauseMenu.SetActive(true);
            menuActive = true;
        }
    }

    public void QuitPowerHour()
    {
        Application.Quit();
    }

    /// <summary>
    /// Closes the menu after the toggle so playback is not left covered.
    /// </summary>
    public void ToggleFullScreen()
    {
        Screen.fullScreen = !Screen.fullScreen;
        ClosePauseMenu();
    }

    public void ClosePauseMenu()
    {
        pauseMenu.SetActive(false);
        menuActive = false;
    }

    public void WrapUp()
    {
        // Scene 2 is the wrap-up list; the build order must keep it there.
        SceneManager.LoadScene(2);
    }

}
