/*
 * Moves this object between three positions like a carousel. The static Counter (0 to 2) picks the
 * target Transform, and each frame Update steps toward it and shows only the arrows that can still
 * move. CounterLeft and CounterRight keep Counter within 0 to 2. Select loads "Levels". back loads
 * "Menu" and sets the static panelChecker, which Menu.Start reads to open its control panel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MoveAround : MonoBehaviour {
    public  Transform position1;
    public  Transform position2;
    public  Transform position3;
    public GameObject leftArrow;
    public GameObject RightArrow;
    public float cameraSpeed;
	public static int activeObjectIdx;
    /// <summary>
    /// Static and never reset in Start, so the last choice stays in place when this scene is
    /// entered again.
    /// </summary>
    public static int Counter = 0;
	int i;
    public static bool panelChecker;
    public Texture[] colors;
	// Use this for initialization
    void Start()
    {
		
		ADManager.HideNativeBanner("Small2");
		ADManager.ShowNativeBanner_Large(300, 280, 7, "Large");

	    if(Counter==0)
        {
            RightArrow.SetActive(true);
            leftArrow.SetActive(false);
        }
		
    }
    void Update()
    {
        if (Counter == 0)
        {
            print("truck 1");
            // Speed is in units per second; for example, cameraSpeed 10 with a 0.02 s frame moves
            // 0.2 units. MoveTowards stops exactly on the target and never overshoots.
            float step = cameraSpeed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, position1.position, step);
            RightArrow.SetActive(true);
            leftArrow.SetActive(false);
        }
        if (Counter == 1)
        {
            print("truck 2");
            float step = cameraSpeed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, position2.position, step);
            RightArrow.SetActive(true);
            leftArrow.SetActive(true);
        }
        if (Counter == 2)
        {
            print("truck 3");
            float step = cameraSpeed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, position3.position, step);
            RightArrow.SetActive(false);
            leftArrow.SetActive(true);
        }
    }
	public void CounterLeft(){
        if (Counter > 0)
        {
            Counter--;
        }
	}
	public void CounterRight(){
        if (Counter < 2)
        {
            Counter++;
        }
	}
	public void Select(){
		Application.LoadLevel("Levels");
	}
    public void back()
    {
        Application.LoadLevel("Menu");
        panelChecker = true;
        ADManager.BackPress();
    }
}
