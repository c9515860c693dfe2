/*
 * Runs the level-picker scene. Start adjusts the ad banners, resets the chosen level and looks up
 * the level objects named "2" to "24". Each frame Update reads the saved "lvN" flags and hides the
 * object for level N+1, and also handles Escape. The lv1 to lv24 button handlers store their
 * number in the static TruckLevels, show the loading panel and start the gameplay coroutine. That
 * coroutine shows ads, waits five seconds and loads "Green", where TruckLevels is still readable
 * because it is static.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class LevelSelection : MonoBehaviour
{
    /// <summary>
    /// Panel made visible by every lvN handler. It must be assigned in the Inspector, or those
    /// handlers fail when they call SetActive on it.
    /// </summary>
    public GameObject loading;
    /// <summary>
    /// 0 means no level has been picked yet, and 1 to 24 are set by the matching handler. Being
    /// static, it outlives the scene change started by gameplay.
    /// </summary>
    public static int TruckLevels;

    /// <summary>
    /// Filled in Start by GameObject.Find, which returns only active objects. Each named object
    /// must therefore exist and be active when the scene starts, or Update's SetActive call on it
    /// throws.
    /// </summary>
    GameObject l2;
    GameObject l3;
    GameObject l4;
    GameObject l5;
    GameObject l6;
    GameObject l7;
    GameObject l8;
    GameObject l9;
    GameObject l10;
    GameObject l11;
    GameObject l12;
    GameObject l13;
    GameObject l14;
    GameObject l15;
    GameObject l16;
    GameObject l17;
    GameObject l18;
    GameObject l19;
    GameObject l20;
    GameObject l21;
    GameObject l22;
    GameObject l23;
    GameObject l24;

    // Use this for initialization
    void Start()
    {
        ADManager.ShowBanner(1);
        // timeScale is global and carries over between scenes. The WaitForSeconds in gameplay
        // counts scaled time, so a value of 0 left by an earlier scene would stall the load.
        Time.timeScale = 1;

        ADManager.HideNativeBanner("Large");
        ADManager.HideNativeBanner("Large2");
        ADManager.ShowNativeBanner_Small2(280, 80, 9, "Small2");

        // Cleared on every entry to this scene, so a number picked on an earlier visit does not
        // carry over.
        TruckLevels = 0;
        l2 = GameObject.Find("2");
        l3 = GameObject.Find("3");
        l4 = GameObject.Find("4");
        l5 = GameObject.Find("5");
        l6 = GameObject.Find("6");
        l7 = GameObject.Find("7");
        l8 = GameObject.Find("8");
        l9 = GameObject.Find("9");
        l10 = GameObject.Find("10");
        l11 = GameObject.Find("11");

        l12 = GameObject.Find("12");
        l13 = GameObject.Find("13");
        l14 = GameObject.Find("14");
        l15 = GameObject.Find("15");
        l16 = GameObject.Find("16");
        l17 = GameObject.Find("17");
        l18 = GameObject.Find("18");
        l19 = GameObject.Find("19");
        l20 = GameObject.Find("20");
        l21 = GameObject.Find("21");

        l22 = GameObject.Find("22");
        l23 = GameObject.Find("23");
        l24 = GameObject.Find("24");



    }

    // Update is called once per frame
    void Update()
    {
        // A scene load is not immediate, so BackPress below still runs in this scene after
        // LoadLevel is called.
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.LoadLevel("Truck Selection");
            ADManager.BackPress();
        }

        // Flag "lvN" equal to 1 hides the object for level N+1; for example, lv1 = 1 deactivates
        // object "2". A missing key reads as 0, so nothing is hidden. The flags are polled every
        // frame, so a value saved while the scene is open takes effect at once, and this file
        // never re-activates a hidden object.
        if(PlayerPrefs.GetInt("lv1") == 1)
        {
            l2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv2") == 1)
        {
            l3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv3") == 1)
        {
            l4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv4") == 1)
        {
            l5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv5") == 1)
        {
            l6.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv6") == 1)
        {
            l7.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv7") == 1)
        {
            l8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv8") == 1)
        {
            l9.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv9") == 1)
        {
            l10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv10") == 1)
        {
            l11.SetActive(false);
        }

        if (PlayerPrefs.GetInt("lv11") == 1)
        {
            l12.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv12") == 1)
        {
            l13.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv13") == 1)
        {
            l14.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv14") == 1)
        {
            l15.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv15") == 1)
        {
            l16.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv16") == 1)
        {
            l17.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv17") == 1)
        {
            l18.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv18") == 1)
        {
            l19.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv19") == 1)
        {
            l20.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv20") == 1)
        {
            l21.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv21") == 1)
        {
            l22.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv22") == 1)
        {
            l23.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv23") == 1)
        {
            // lv23 is the last flag read, because the highest object looked up is "24".
            l24.SetActive(false);
        }


    }
    /// <summary>
    /// StartCoroutine runs gameplay at once, as far as its first yield, so the ad calls happen
    /// before the panel is shown and TruckLevels is set. Both still finish well before the
    /// five-second wait ends and the scene loads.
    /// </summary>
    public void lv1()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 1;
    }
    /// <summary>
    /// Each lvN handler below matches lv1 except for the number it stores.
    /// </summary>
    public void lv2()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 2;
    }
    public void lv3()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 3;
    }
    public void lv4()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 4;
    }
    public void lv5()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 5;
    }
    public void lv6()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 6;
    }
    public void lv7()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 7;
    }
    public void lv8()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 8;
    }
    public void lv9()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 9;
    }
    public void lv10()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 10;
    }
    public void lv11()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 11;
    }
    public void lv12()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 12;
    }
    public void lv13()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 13;
    }
    public void lv14()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 14;
    }
    public void lv15()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 15;
    }
    public void lv16()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 16;
    }
    public void lv17()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 17;
    }
    public void lv18()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 18;
    }
    public void lv19()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 19;
    }
    public void lv20()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 20;
    }
    public void lv21()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 21;
    }
    public void lv22()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 22;
    }
    public void lv23()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 23;
    }
    public void lv24()
    {
        StartCoroutine("gameplay");
        loading.SetActive(true);
        TruckLevels = 24;
    }


    /// <summary>
    /// Does the same as Escape in Update, but also shows the large native banner before BackPress.
    /// </summary>
    public void back()
    {
        Application.LoadLevel("Truck Selection");

        ADManager.ShowNativeBanner_Large(300, 280, 7, "Large");
        ADManager.BackPress();
    }
    /// <summary>
    /// Started by its string name, so renaming the method would stop the lvN handlers from starting
    /// it.
    /// </summary>
    IEnumerator gameplay(){
		
		ADManager.ShowNativeBanner_Large(300, 250, 7, "Large");
		ADManager.ShowNativeBanner_Large2(300, 250, 9, "Large2");
		ADManager.HideNativeBanner("Small2");

		ADManager.ShowInterstitial();
	
		// Counts scaled time, so the five seconds depend on timeScale staying 1, as set in Start.
		yield return new WaitForSeconds (5.0f);
		Application.LoadLevel("Green");
	}
}
