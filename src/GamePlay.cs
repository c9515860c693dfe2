/*
 * A simpler level controller. Start tints the car from the saved color choice, and Update watches
 * the same WaterFail and DropPoint static flags, showing the fail or complete panel and stopping
 * time completely. The remaining methods are button handlers that change scenes, pause and resume,
 * each playing a click through the AudioSource on an object named Click.
 */
using UnityEngine;

public class GamePlay : MonoBehaviour 
{

	public GameObject failPanel;
	public GameObject completePanel;
	
	public GameObject pasuePanel;
	public GameObject rccbuttons;
	public GameObject mybuttons;

	public GameObject carBody;
	public Texture[] carColor;

	int colorNo;

	public AudioClip click;

	/// <summary>
	/// Object named Click, found in Start; every button handler needs it to carry an AudioSource.
	/// </summary>
	GameObject audioSource;

	void Start () 
	{
		Time.timeScale = 1;

		audioSource = GameObject.Find("Click");

		// Saved values 1, 2 and 3 map to carColor[0], [1] and [2] on the second material; 0, which
		// is also the default when nothing is saved, and any other value leave it unchanged.
		colorNo = PlayerPrefs.GetInt ("color");

		switch (colorNo) 
		{
		case 1:
			
			carBody.GetComponent<Renderer>().materials[1].mainTexture = carColor[0];
			
			break;
			
		case 2:
			
			carBody.GetComponent<Renderer>().materials[1].mainTexture = carColor[1];
			
			break;
			
		case 3:
			
			carBody.GetComponent<Renderer>().materials[1].mainTexture = carColor[2];
			
			break;
			
		}

	}
	
	/// <summary>
	/// The flags are not cleared here, so the matching panel is shown again on every frame. A
	/// timeScale of 0 stops scaled time fully.
	/// </summary>
	void Update () 
	{

		if(WaterFail.waterDetected)
		{
			
			failPanel.gameObject.SetActive(true);
			rccbuttons.gameObject.SetActive(false);
			mybuttons.gameObject.SetActive(false);
			Time.timeScale = 0;
			
			
		}
		
		
		if(DropPoint.detectDropPoint)
		{
			
			completePanel.gameObject.SetActive(true);
			rccbuttons.gameObject.SetActive(false);
			mybuttons.gameObject.SetActive(false);
			Time.timeScale = 0;
			
			
		}
	
	}
	
	public void restart()
	{
		Application.LoadLevel (Application.loadedLevel);

		// Plays after LoadLevel is requested. The flags are not cleared here: the reloaded scene's
		// WaterFail and DropPoint clear them in Start, before this script's first Update.
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}
	
	public void pasue()
	{
		pasuePanel.gameObject.SetActive (true);
		mybuttons.gameObject.SetActive (false);
		rccbuttons.gameObject.SetActive (false);
		
		Time.timeScale = 0.01f;

		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}
	
	public void resume()
	{
		
		Time.timeScale = 1;
		pasuePanel.gameObject.SetActive (false);
		mybuttons.gameObject.SetActive (true);
		rccbuttons.gameObject.SetActive (true);

		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);

	}

	public void more()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");

		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}

	/// <summary>
	/// Static flags survive the scene load, so clearing them keeps the next scene from starting in
	/// a win or fail state. LoadLevel does not end the method, so these lines still run.
	/// </summary>
	public void next()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("Levels");
		DropPoint.detectDropPoint = false;
		WaterFail.waterDetected = false;
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	}

	public void home()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("Loading");
		DropPoint.detectDropPoint = false;
		WaterFail.waterDetected = false;
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
	
	}
}
