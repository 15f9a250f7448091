/*
 * Hides the how-to panel on wake, shows or hides it from buttons, and starts the session by
 * loading build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Navigation : MonoBehaviour
{
    public GameObject howToMenu;

    void Awake()
    {
        howToMenu.SetActive(false);
    }


    public void StartPowerHour()
    {
        SceneManager.LoadScene(1);
    }

    public void HowToOn()
    {
        howToMenu.SetActive(true);
    }
    public void HowToOff()
    {
        howToMenu.SetActive(false);
    }
}
