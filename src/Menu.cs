/*
 * Runs the main menu by switching between the button group, an exit-confirmation panel and a
 * control-choice panel. Picking a control scheme saves "Button", "Tilt" or "Steering" under the
 * PlayerPrefs key "Control" and loads "Truck Selection". When MoveAround.back has set the static
 * panelChecker, Start opens the control panel straight away and clears the flag, so later menu
 * loads show the buttons again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Menu : MonoBehaviour {
    public GameObject buttons;
    public GameObject exitPanel;
    public GameObject controlPanel;

	
	void Start () {
		
		ADManager.ShowBanner(1);
		ADManager.HideNativeBanner("Large2");

        if (MoveAround.panelChecker == true)
        {

            controlPanel.SetActive(true);
            buttons.SetActive(false);
            MoveAround.panelChecker = false;
        }
	}
	void Update () {
       
       // GetKeyDown fires once a press, so holding the key calls Paused only once.
       if (Input.GetKeyDown(KeyCode.Escape)){
            exitPanel.SetActive(true);
            buttons.SetActive(false);
        	ADManager.Paused();
		}	
       
	}
    public void exited()
    {
        exitPanel.SetActive(true);
        buttons.SetActive(false);
        ADManager.Paused();
    }
    /// <summary>
    /// Application.Quit does nothing inside the Editor, so this only ends a built player.
    /// </summary>
    public void yes()
    {
        Application.Quit();
    }
    public void no()
    {
        buttons.SetActive(true);
        exitPanel.SetActive(false);
    }
    public void play()
    {
        
        controlPanel.SetActive(true);
        buttons.SetActive(false);
        
    }
    public void back()
    {
        
        buttons.SetActive(true);
        controlPanel.SetActive(false);

        ADManager.BackPress();
    }
    /// <summary>
    /// Opens an external store page in the system browser, and the menu stays loaded.
    /// </summary>
    public void more()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
    }
    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
    }
    public void buttonControl()
    {
        PlayerPrefs.SetString("Control", "Button");
        Application.LoadLevel("Truck Selection");
    }
    public void tiltControl()
    {
        PlayerPrefs.SetString("Control", "Tilt");
        Application.LoadLevel("Truck Selection");
    }
    public void steeringControl()
    {
        PlayerPrefs.SetString("Control", "Steering");
        Application.LoadLevel("Truck Selection");
    }
	
}
