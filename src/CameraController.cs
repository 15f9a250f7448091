/*
 * Singleton that shows or hides the office overlay canvas. Player hides it for the intro and for
 * movie clips, and shows it during office clips with the shot number written into both the main
 * text and its shadow.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class CameraController : MonoBehaviour
{

    public static CameraController instance;

    public GameObject office;
    public GameObject movie;

    public Canvas officeOverlay;

    public Text shotNumberText;
    public Text shotNumberShadow;




    private void Awake()
    {
        instance = this;
    }

    public void PlayFirstClipSetup()
    {
        officeOverlay.enabled = false;
    }

    public void SetOfficeCam(int number)
    {
        officeOverlay.enabled = true;
        shotNumberText.text = number.ToString();
        shotNumberShadow.text = number.ToString();
    }
    public void SetMovieCam()
    {
        officeOverlay.enabled = false;
    }

}
