/*
 * Runs one truck level. Awake tints the car body and caches the player found by tag. Start reads
 * LevelSelection.TruckLevels to place the truck, choose the skybox, enable that level's objects
 * and mission text, and set the steering mode from the saved control choice. Update then polls
 * static flags set by other scripts: sack count, drop point, water and luggage. On a win or loss
 * it freezes the truck, hides the controls and starts a 3.5 s coroutine that shows the result
 * panel and slows time to 0.01. The public methods are button handlers for pause, resume, reload,
 * leaving, camera, horn and music, and handled static flags are cleared here because static values
 * survive scene reloads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameManger : MonoBehaviour
{


	
	/// <summary>
	/// Rigidbody of the player object; Update makes it kinematic to freeze the truck on a win or a
	/// loss.
	/// </summary>
	Rigidbody player;
	

	/// <summary>
	/// Refers to the same object as player and is looked up again in Awake, so any value set in the
	/// Inspector is overwritten there; Start moves and rotates it.
	/// </summary>
	public GameObject player2;

	public GameObject infoScreen;
	/// <summary>
	/// Mission texts indexed by layout: level n reads element (n - 1) % 8, so the array needs at
	/// least 8 entries.
	/// </summary>
	public string[] allmessage;
	
	public Text MissionText;
	public GameObject rccButtons;
	public GameObject myButton;
	public GameObject blackImgWait;
	public GameObject truckhorn;
	
	/// <summary>
	/// One root object per layout; Start activates exactly one of them for levels 1–24 and none for
	/// any other level value.
	/// </summary>
	public GameObject lv1;
	public GameObject lv2;
	public GameObject lv3;
	public GameObject lv4;
	public GameObject lv5;
	public GameObject lv6;
	public GameObject lv7;
	public GameObject lv8;
	
	
	public GameObject completePanel;
	public GameObject failPanel;
	public GameObject pasuePanel;
	public GameObject mapData;
	/// <summary>
	/// Skyboxes paired with lv1–lv8 by number; Start assigns one of them to RenderSettings.skybox.
	/// </summary>
	public Material skybox1;
	public Material skybox2;
	public Material skybox3;
	public Material skybox4;
	public Material skybox5;
	public Material skybox6;
	public Material skybox7;
	public Material skybox8;
	/// <summary>
	/// Extra objects enabled per layout in Start: layout 1 enables bori, layouts 2 and 8 wood, 4
	/// bhosa, 5 kapaas, 6 box and 7 pumpkin, while layout 3 enables none of them.
	/// </summary>
	public GameObject bori;
	public GameObject wood;
	public GameObject bhosa;
	public GameObject kapaas;
	public GameObject box;
	public GameObject pumpkin;

	
	
	/// <summary>
	/// Set once the level is won and never cleared in this class, so Update writes the unlock key
	/// again on every frame after the win.
	/// </summary>
	private bool lvComplete;
	
	/// <summary>
	/// Shared by completeWait and failWait so that only the first of them to finish shows the
	/// banner; Start sets it back to true.
	/// </summary>
	bool add = true;

	/// <summary>
	/// Toggle states for camSecond and musicOnOff; both start at 0, so the first press switches to
	/// secondCam and to gaana respectively.
	/// </summary>
	int camCheck;
	int music;
	public GameObject gaana;
	public GameObject bgMusic;
	public GameObject secondCam;
	public GameObject rccCam;


	public GameObject carBody;
	public Texture[] carColor;

	/// <summary>
	/// MoveAround.Counter values 0, 1 and 2 select carColor[0..2] for the renderer's first
	/// material, and any other value keeps the default texture. The lookups below need an active
	/// object tagged Player that has a Rigidbody, and both fields end up pointing at that one
	/// object.
	/// </summary>
	void Awake()
	{
		colorNo = MoveAround.Counter;

		if (colorNo == 0)
		{
			carBody.GetComponent<Renderer>().materials[0].mainTexture = carColor[0];
			print(colorNo);
		}
		else if (colorNo == 1)
		{
			carBody.GetComponent<Renderer>().materials[0].mainTexture = carColor[1];
			print(colorNo);
		}
		else if (colorNo == 2)
		{
			carBody.GetComponent<Renderer>().materials[0].mainTexture = carColor[2];
			print(colorNo);
		}



		player2 = GameObject.FindGameObjectWithTag ("Player");
		player = GameObject.FindGameObjectWithTag ("Player").GetComponent<Rigidbody> ();

	
	}
	
	/// <summary>
	/// Start runs after every Awake in the scene, so player2 is already set before it is moved
	/// here.
	/// </summary>
	void Start()
	{
		add = true;
		// Time.timeScale is global and persists across scene loads; pasue and the result
		// coroutines leave it at 0.01, and restart reloads without touching it, so it is reset
		// here.
		Time.timeScale = 1;

		ADManager.HideNativeBanner("Large");
		ADManager.HideNativeBanner("Large2");

		
		
		// Only the exact strings Button, Tilt and Steering change the steering mode; any other or
		// missing value leaves RCC_Settings as it was.
		if (PlayerPrefs.GetString ("Control") == "Button") {

			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
		} 
		
		if (PlayerPrefs.GetString ("Control") == "Tilt") {

			RCC_Settings.Instance.useAccelerometerForSteering = true;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
		}  

		if (PlayerPrefs.GetString ("Control") == "Steering") {

			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = true;
		}
		
		
		// Levels 1–24 repeat eight layouts: level n uses layout ((n - 1) % 8) + 1 for position,
		// yaw, skybox, lv object and extra object. For example, level 13 gives layout 5, which
		// means lv5, skybox5 and kapaas. A value outside 1–24 leaves the truck where the scene
		// placed it and changes nothing else here.
		if(LevelSelection.TruckLevels == 1){
			player2.transform.position = new Vector3 (1037,182.83f,1415);
			
			 // Pitch and roll are copied from this manager's own rotation, not the truck's, and
			 // only yaw is replaced. Quaternion.Euler accepts angles beyond ±360, so a yaw of -726
			 // gives the same heading as -6.
			 Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -102;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox1;
			lv1.gameObject.SetActive( true);
			bori.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 2){
			player2.transform.position = new Vector3 (770,139.92f,1693);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -186;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox2;
			lv2.gameObject.SetActive( true);
			wood.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 3){
			player2.transform.position = new Vector3 (1778,100.71f,137.92f);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -346;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox3;
			lv3.gameObject.SetActive( true);
			
		}
		else if(LevelSelection.TruckLevels == 4){
			player2.transform.position = new Vector3 (1137,138.76f,947);

			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -726;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox4;
			lv4.gameObject.SetActive( true);
			bhosa.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 5){
			player2.transform.position = new Vector3 (1240,129.8f,1118);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -726;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox5;
			lv5.gameObject.SetActive( true);
			kapaas.gameObject.SetActive( true);
			
		}
		else if(LevelSelection.TruckLevels == 6){
			player2.transform.position = new Vector3 (477,113,473);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -614;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox6;
			lv6.gameObject.SetActive( true);
			box.gameObject.SetActive( true);

		}
		else if(LevelSelection.TruckLevels == 7){
			player2.transform.position = new Vector3 (1815,118.81f,482);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -637;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox7;
			lv7.gameObject.SetActive( true);
			pumpkin.gameObject.SetActive( true);
			

		}
		else if(LevelSelection.TruckLevels == 8){
			player2.transform.position = new Vector3 (1562,148.66f,742);

			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = 354.60f;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox8;
			lv8.gameObject.SetActive( true);
			wood.gameObject.SetActive( true);

		}
		else if(LevelSelection.TruckLevels == 9){
			player2.transform.position = new Vector3 (1037,182.83f,1415);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -102;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox1;
			lv1.gameObject.SetActive( true);
			bori.gameObject.SetActive( true);
			
		}
		else if(LevelSelection.TruckLevels == 10){
			player2.transform.position = new Vector3 (770,139.92f,1693);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -186;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox2;
			lv2.gameObject.SetActive( true);
			wood.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 11){
			player2.transform.position = new Vector3 (1778,100.71f,137.92f);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -346;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox3;
			lv3.gameObject.SetActive( true);
			
		}
		else if(LevelSelection.TruckLevels == 12){
			player2.transform.position = new Vector3 (1137,138.76f,947);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -726;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox4;
			lv4.gameObject.SetActive( true);
			bhosa.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 13){
			player2.transform.position = new Vector3 (1240,129.8f,1118);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -726;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox5;
			lv5.gameObject.SetActive( true);
			kapaas.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 14){
			player2.transform.position = new Vector3 (477,113f,473);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -614;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox6;
			lv6.gameObject.SetActive( true);
			box.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 15){
			player2.transform.position = new Vector3 (1815,118.81f,482);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -637;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox7;
			lv7.gameObject.SetActive( true);
			pumpkin.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 16){
			player2.transform.position = new Vector3 (1562,148.66f,742);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = 354.60f;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox8;
			lv8.gameObject.SetActive( true);
			wood.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 17){
			player2.transform.position = new Vector3 (1037,182.83f,1415);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -102;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox1;
			lv1.gameObject.SetActive( true);
			bori.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 18){
			player2.transform.position = new Vector3 (770,139.92f,1693);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -186;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox2;
			lv2.gameObject.SetActive( true);
			wood.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 19){
			player2.transform.position = new Vector3 (1778,100.71f,137.92f);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -346;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox3;
			lv3.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 20){
			player2.transform.position = new Vector3 (1137,138.76f,947);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -726;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox4;
			lv4.gameObject.SetActive( true);
			bhosa.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 21){
			player2.transform.position = new Vector3 (1240,129.8f,1118);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -726;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox5;
			lv5.gameObject.SetActive( true);
			kapaas.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 22){
			player2.transform.position = new Vector3 (477,113,473);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -614;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox6;
			lv6.gameObject.SetActive( true);
			box.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 23){
			player2.transform.position = new Vector3 (1815,118.81f,482);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = -637;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox7;
			lv7.gameObject.SetActive( true);
			pumpkin.gameObject.SetActive( true);
		}
		else if(LevelSelection.TruckLevels == 24){
			player2.transform.position = new Vector3 (1562,148.66f,742);
			
			Vector3 tempRotation= transform.rotation.eulerAngles;
			tempRotation.y = 354.60f;
			player2.transform.rotation = Quaternion.Euler( tempRotation );
			
			RenderSettings.skybox = skybox8;
			lv8.gameObject.SetActive( true);
			wood.gameObject.SetActive( true);
		}
		
		
		
		
		
		// Picks the mission text with the same eight-step cycle; a level outside 1–24 leaves
		// MissionText unchanged.
		if (LevelSelection.TruckLevels == 1)
		{
			MissionText.text = allmessage[0];
		}
		else if (LevelSelection.TruckLevels == 2)
		{
			MissionText.text = allmessage[1];
		}
		else if (LevelSelection.TruckLevels == 3)
		{
			MissionText.text = allmessage[2];
		}
		else if (LevelSelection.TruckLevels == 4)
		{
			MissionText.text = allmessage[3];
		}
		else if (LevelSelection.TruckLevels == 5)
		{
			MissionText.text = allmessage[4];
		}
		else if (LevelSelection.TruckLevels == 6)
		{
			MissionText.text = allmessage[5];
		}
		else if (LevelSelection.TruckLevels == 7)
		{
			MissionText.text = allmessage[6];
		}
		else if (LevelSelection.TruckLevels == 8)
		{
			MissionText.text = allmessage[7];
		}
		else if (LevelSelection.TruckLevels == 9)
		{
			MissionText.text = allmessage[0];
		}
		else if (LevelSelection.TruckLevels == 10)
		{
			MissionText.text = allmessage[1];
		}
		else if (LevelSelection.TruckLevels == 11)
		{
			MissionText.text = allmessage[2];
		}
		else if (LevelSelection.TruckLevels == 12)
		{
			MissionText.text = allmessage[3];
		}
		else if (LevelSelection.TruckLevels == 13)
		{
			MissionText.text = allmessage[4];
		}
		else if (LevelSelection.TruckLevels == 14)
		{
			MissionText.text = allmessage[5];
		}
		else if (LevelSelection.TruckLevels == 15)
		{
			MissionText.text = allmessage[6];
		}
		else if (LevelSelection.TruckLevels == 16)
		{
			MissionText.text = allmessage[7];
		}
		else if (LevelSelection.TruckLevels == 17)
		{
			MissionText.text = allmessage[0];
		}
		else if (LevelSelection.TruckLevels == 18)
		{
			MissionText.text = allmessage[1];
		}
		else if (LevelSelection.TruckLevels == 19)
		{
			MissionText.text = allmessage[2];
		}
		else if (LevelSelection.TruckLevels == 20)
		{
			MissionText.text = allmessage[3];
		}
		else if (LevelSelection.TruckLevels == 21)
		{
			MissionText.text = allmessage[4];
		}
		else if (LevelSelection.TruckLevels == 22)
		{
			MissionText.text = allmessage[5];
		}
		else if (LevelSelection.TruckLevels == 23)
		{
			MissionText.text = allmessage[6];
		}
		else if (LevelSelection.TruckLevels == 24)
		{
			MissionText.text = allmessage[7];
		}
		
		
		
		
		
	}

	/// <summary>
	/// Sack objects revealed one at a time as SackCounter.sack rises; a count of k activates
	/// sacks[k - 1].
	/// </summary>
	public GameObject[] sacks;

	int colorNo;

	/// <summary>
	/// Set when the sack count reaches 10, and it triggers the same completion path as reaching the
	/// drop point.
	/// </summary>
	bool sackLevel;
	
	/// <summary>
	/// Polls static flags on every frame. Sacks that are already shown are never hidden, so after
	/// counts 1, 2 and 3 the first three stay visible. Reaching a count of 10 needs at least ten
	/// entries in sacks.
	/// </summary>
	void Update()
	{

		if(SackCounter.sack == 1){
			sacks[0].SetActive( true );
		} 

		if(SackCounter.sack == 2){
			sacks[1].SetActive( true );
		}

		if(SackCounter.sack == 3){
			sacks[2].SetActive( true );
		}
		if(SackCounter.sack == 4){
			sacks[3].SetActive( true );
		}
		if(SackCounter.sack == 5){
			sacks[4].SetActive( true );
		}
		if(SackCounter.sack == 6){
			sacks[5].SetActive( true );
		}
		if(SackCounter.sack == 7){
			sacks[6].SetActive( true );
		}
		if(SackCounter.sack == 8){
			sacks[7].SetActive( true );
		}
		if(SackCounter.sack == 9){
			sacks[8].SetActive( true );
		}
		if(SackCounter.sack == 10){
			sacks[9].SetActive( true );
		}
		

		// Resetting the counter to 0 makes this fire only once. It runs after the activation
		// checks above, so sacks[9] is still shown in that frame.
		if (SackCounter.sack == 10)
		{
			sackLevel = true;
			SackCounter.sack = 0;
		}

		// Clearing DropPoint.detectDropPoint and sackLevel at the end of the block keeps
		// completeWait from starting again on the next frame. Setting isKinematic stops physics
		// from moving the truck while the wait image is up.
		if (DropPoint.detectDropPoint || sackLevel == true)
		{
			player.isKinematic = true;
			rccButtons.gameObject.SetActive (false);
			myButton.gameObject.SetActive (false);
			mapData.SetActive(false);
		
			blackImgWait.gameObject.SetActive (true);
			lvComplete = true;
			StartCoroutine ("completeWait");
			DropPoint.detectDropPoint = false;
			sackLevel = false;


		}

		// Checked after the win block, so if both fire in one frame both coroutines start. The
		// flags are cleared so failWait starts only once, and lvComplete is not set, so no unlock
		// key is written.
		if (WaterFail.waterDetected || Luggage.Over)
		{
			player.isKinematic = true;
			rccButtons.gameObject.SetActive (false);
			myButton.gameObject.SetActive (false);
			blackImgWait.gameObject.SetActive (true);
			mapData.SetActive(false);
			StartCoroutine ("failWait");
			
			
			WaterFail.waterDetected = false;
			Luggage.Over = false;
		}
		
		// Writes the key lv plus the level number with the value 1, e.g. lv13 for level 13; a
		// level outside 1–24 writes nothing.
		if (lvComplete)
		{
			if(LevelSelection.TruckLevels == 1)
			{
				PlayerPrefs.SetInt ("lv1", 1);
			}
			
			if(LevelSelection.TruckLevels == 2)
			{
				PlayerPrefs.SetInt ("lv2", 1);
			}
			
			if(LevelSelection.TruckLevels == 3)
			{
				PlayerPrefs.SetInt ("lv3", 1);
			}
			
			if(LevelSelection.TruckLevels == 4)
			{
				PlayerPrefs.SetInt ("lv4", 1);
			}
			
			if(LevelSelection.TruckLevels == 5)
			{
				PlayerPrefs.SetInt ("lv5", 1);
			}
			
			if(LevelSelection.TruckLevels == 6)
			{
				PlayerPrefs.SetInt ("lv6", 1);
			}
			if(LevelSelection.TruckLevels == 7)
			{
				PlayerPrefs.SetInt ("lv7", 1);
			}
			if(LevelSelection.TruckLevels == 8)
			{
				PlayerPrefs.SetInt ("lv8", 1);
			}
			if(LevelSelection.TruckLevels == 9)
			{
				PlayerPrefs.SetInt ("lv9", 1);
			}
			
			if(LevelSelection.TruckLevels == 10)
			{
				PlayerPrefs.SetInt ("lv10", 1);
			}
			
			if(LevelSelection.TruckLevels == 11)
			{
				PlayerPrefs.SetInt ("lv11", 1);
			}
			
			if(LevelSelection.TruckLevels == 12)
			{
				PlayerPrefs.SetInt ("lv12", 1);
			}
			
			if(LevelSelection.TruckLevels == 13)
			{
				PlayerPrefs.SetInt ("lv13", 1);
			}
			if(LevelSelection.TruckLevels == 14)
			{
				PlayerPrefs.SetInt ("lv14", 1);
			}
			if(LevelSelection.TruckLevels == 15)
			{
				PlayerPrefs.SetInt ("lv15", 1);
			}
			if(LevelSelection.TruckLevels == 16)
			{
				PlayerPrefs.SetInt ("lv16", 1);
			}

			if(LevelSelection.TruckLevels == 17)
			{
				PlayerPrefs.SetInt ("lv17", 1);
			}
			
			if(LevelSelection.TruckLevels == 18)
			{
				PlayerPrefs.SetInt ("lv18", 1);
			}
			
			if(LevelSelection.TruckLevels == 19)
			{
				PlayerPrefs.SetInt ("lv19", 1);
			}
			
			if(LevelSelection.TruckLevels == 20)
			{
				PlayerPrefs.SetInt ("lv20", 1);
			}
			
			if(LevelSelection.TruckLevels == 21)
			{
				PlayerPrefs.SetInt ("lv21", 1);
			}
			
			if(LevelSelection.TruckLevels == 22)
			{
				PlayerPrefs.SetInt ("lv22", 1);
			}
			
			if(LevelSelection.TruckLevels == 23)
			{
				PlayerPrefs.SetInt ("lv23", 1);
			}
			if(LevelSelection.TruckLevels == 24)
			{
				PlayerPrefs.SetInt ("lv24", 1);
			}
		}
		
	}
	
	
	
	/// <summary>
	/// Restores normal time before leaving, since a result panel leaves it at 0.01, then loads the
	/// Levels scene and shows a small banner.
	/// </summary>
	public void next()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("Levels");
		ADManager.ShowNativeBanner_Small2 (280, 80, 9, "Small2");
	
	}
	
	/// <summary>
	/// Reloads the current scene without restoring timeScale; Start in the reloaded scene sets it
	/// back to 1.
	/// </summary>
	public void restart()
	{
		
		Application.LoadLevel (Application.loadedLevel);
	}
	
	/// <summary>
	/// Restores normal time and loads the Loading scene.
	/// </summary>
	public void home()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("Loading");
	}
	
	
	/// <summary>
	/// Slows time to 0.01 rather than 0, so scaled timers keep advancing at one hundredth of normal
	/// speed; the 3 s horn timer, for instance, would take about 300 real seconds.
	/// </summary>
	public void pasue()
	{
		pasuePanel.gameObject.SetActive (true);
		myButton.gameObject.SetActive (false);
		rccButtons.gameObject.SetActive (false);
		
		mapData.SetActive(false);
		
		Time.timeScale = 0.01f;

		ADManager.ShowNativeBanner_Large (300, 250, 7, "Large");
		
		ADManager.Failed ();
		
	}
	
	/// <summary>
	/// Reverses pasue: restores normal time, hides the large banner and shows the controls and map
	/// again.
	/// </summary>
	public void resume()
	{
		
		Time.timeScale = 1;
		ADManager.HideNativeBanner ("Large");
		pasuePanel.gameObject.SetActive (false);
		myButton.gameObject.SetActive (true);
		rccButtons.gameObject.SetActive (true);
		
		mapData.SetActive(true);
		
	}
	
	public void more()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
		
	}
	
	/// <summary>
	/// Hides the info screen.
	/// </summary>
	public void ok()
	{
		infoScreen.gameObject.SetActive (false);
		
	}
	
	/// <summary>
	/// The 3.5 s wait uses scaled time, so it stretches if the game is paused meanwhile. It then
	/// shows the complete panel, hides the wait image, shows the banner only while add is still
	/// true, and slows time to 0.01.
	/// </summary>
	IEnumerator completeWait()
	{
		yield return new WaitForSeconds (3.5f);
		completePanel.gameObject.SetActive (true);
		blackImgWait.gameObject.SetActive (false);
		
		if(add)
		{
			
			
			
			ADManager.ShowNativeBanner_Large (300, 250, 7, "Large");
			
			ADManager.Paused ();

			add = false;
		}
		
		
		Time.timeScale = 0.01f;
	}
	
	/// <summary>
	/// Mirrors completeWait for the fail panel and shares the add flag with it, so at most one
	/// banner is shown per scene load.
	/// </summary>
	IEnumerator failWait()
	{
		yield return new WaitForSeconds (3.5f);
		failPanel.gameObject.SetActive (true);
		blackImgWait.gameObject.SetActive (false);
		
		if(add)
		{
		
			ADManager.ShowNativeBanner_Large (300, 250, 7, "Large");

			ADManager.Paused ();

			add = false;
		}
		Time.timeScale = 0.01f;
	}
	
	/// <summary>
	/// Switches between secondCam and rccCam; camCheck is 1 while secondCam is on.
	/// </summary>
	public void camSecond()
	{
		if(camCheck == 0)
		{
			
			secondCam.gameObject.SetActive(true);
			rccCam.gameObject.SetActive(false);
			camCheck = 1;
		}
		
		else
		{
			secondCam.gameObject.SetActive(false);
			rccCam.gameObject.SetActive(true);
			camCheck = 0;
		}
	}
	
	/// <summary>
	/// Shows the horn object for 3 s. A second press within that time starts another timer, but the
	/// first timer still hides the object 3 s after the first press.
	/// </summary>
	public void horn()
	{
		truckhorn.gameObject.SetActive(true);
		
		StartCoroutine("hornOff");
	}
	
	IEnumerator hornOff()
	{
		yield return new WaitForSeconds(3);
		truckhorn.gameObject.SetActive(false);
	}
	
	
	/// <summary>
	/// Swaps between gaana and bgMusic; music is 1 while gaana is on.
	/// </summary>
	public void musicOnOff()
	{
		
		if(music == 0)
		{
			
			gaana.gameObject.SetActive(true);
			bgMusic.gameObject.SetActive(false);
			music = 1;
			
			
		}
		
		else
		{
			
			bgMusic.gameObject.SetActive(true);
			gaana.gameObject.SetActive(false);
			music = 0;
			
		}
		
	}
	
}
