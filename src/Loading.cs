/*
 * Waits 2 seconds after start, shows the banner, native and interstitial ads, waits 5 more
 * seconds, then loads "Menu". timeScale is reset first so both waits run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Time.timeScale = 1;
		StartCoroutine ("MainMenu");
		
	}

	IEnumerator MainMenu(){
		yield return new WaitForSeconds (2.0f);

		ADManager.ShowBanner(1);
		
		ADManager.ShowNativeBanner_Small(280, 80, 3, "Small");
		ADManager.ShowNativeBanner_Large(300, 250, 7, "Large");
		ADManager.ShowNativeBanner_Large2(300, 250, 9, "Large2");

		ADManager.ShowInterstitial();
		yield return new WaitForSeconds (5.0f);
		Application.LoadLevel("Menu");
	}
}
