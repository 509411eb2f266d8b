/*
 * Runs the loading screen and uses caseToUse from LoadRemotePolicy to decide how an interstitial
 * fits in. Case 1 hides the canvas, may show an ad first, then counts seconds up to loadTime. Case
 * 2 counts seconds, offers an ad once showTime is reached and leaves at loadTime. Case 3 may show
 * an ad and leaves at once. Each path ends in Next, which loads the scene stored under "Scene".
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	GameObject canvasPause;
	int loadTime=5;
	int showTime=2;
	int caseToUse=2;
	int timeSpend = -1;
	// Use this for initialization
	void Start () {
		MyAdsManager.HideBanner ();
		loadTime = GameObject.Find ("LoadAdsApp").GetComponent<LoadRemotePolicy> ().loadTime;
		showTime = GameObject.Find ("LoadAdsApp").GetComponent<LoadRemotePolicy> ().showTime;
		caseToUse = GameObject.Find ("LoadAdsApp").GetComponent<LoadRemotePolicy> ().caseToUse;
		GameObject.Find ("ImageLoad").GetComponent<Animator> ().enabled = false;

		// For a value other than 1, 2 or 3, no path starts and Next is not called from Start.
		switch(caseToUse)
		{
			case 1:
			timeSpend = 0;
				doCase1();
			break;
			case 2:
			// Starts at -1 because doCase2 calls doLoadingCount once right away, which brings it
			// to 0 before the repeating ticks begin.
			timeSpend = -1;
				doCase2();
			break;
			case 3:
			timeSpend = -1;
				doCase3();
			break;
		}
	}
	void loadingCase()
	{

		timeSpend++;
		Debug.Log ("timer " + timeSpend);
		if (timeSpend >= loadTime) {
			
			CancelInvoke ();
			Next ();
		
		}
	}

	public void startCaseone()
	{
		canvasPause.SetActive (true);
		// The animator speed follows the wait: loadTime 5 gives 2/5 = 0.4, so playback runs 2.5
		// times slower.
		float animationShow = 2f / loadTime;
		Debug.Log ("animationShow " + animationShow);
		GameObject.Find ("ImageLoad").GetComponent<Animator> ().speed = animationShow;
		GameObject.Find ("ImageLoad").GetComponent<Animator> ().enabled = true;
		InvokeRepeating ("loadingCase", 1f, 1f);
	}
	
	void doCase1()
	{
		
		canvasPause = GameObject.Find ("Canvas");
		canvasPause.SetActive (false);
		
		// An ad is offered only while GetNumAdsShow reports fewer than four.
		if (MyAdsManager.GetNumAdsShow () < 4) {
			Debug.Log ("MyAdsManager.interstitial.IsLoaded()  " + MyAdsManager.interstitial.IsLoaded());
			if (MyAdsManager.interstitial.IsLoaded ()) {
				// The countdown starts half a second after the interstitial is shown.
				Invoke ("startCaseone",0.5f);
				MyAdsManager.ShowInterStitial ();
			}
			else{
				startCaseone();
			}
		} else {
			startCaseone();
		}
	}
	
	void doCase2(){
		float animationShow = 2f / loadTime;
		GameObject.Find ("ImageLoad").GetComponent<Animator> ().speed = animationShow;
		GameObject.Find ("ImageLoad").GetComponent<Animator> ().enabled = true;
		doLoadingCount ();
		
		if (loadTime == 0) {
			
			if (MyAdsManager.GetNumAdsShow () < 4) {
				
				if (MyAdsManager.interstitial.IsLoaded ()) {
					CancelInvoke ();
					MyAdsManager.ShowInterStitial ();
				} else {
					Next ();
				}
			} else {
				Next ();
			}
		} else {
			
			InvokeRepeating ("doLoadingCount", 1f, 1f);
		}
	}
	
	void doCase3()
	{
		GameObject.Find ("Canvas").SetActive (false);
		if (MyAdsManager.GetNumAdsShow () < 4) {
			if (MyAdsManager.interstitial.IsLoaded ()) {
				MyAdsManager.ShowInterStitial ();
			}
			else{
			}
		} else {
		}
		Next ();
	}
	
	void ShowInterStitial(){
		if (MyAdsManager.GetNumAdsShow () < 4 && MyAdsManager.interstitial.IsLoaded ()) {
			
			// Next is called before the ad is shown, so the level load has already been requested
			// when the interstitial opens.
			CancelInvoke ();
			Next();
			MyAdsManager.ShowInterStitial ();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
	void doLoadingCount(){
		timeSpend++;
		// Worked case: with loadTime 5 and showTime 2, the first call gives 0, an ad is offered at
		// each tick from 2 on, and Next runs at 5 unless an ad has already ended the count.
		if (timeSpend >= loadTime) {
			Debug.Log ("Done Loading");
			 CancelInvoke ();
				Next ();
			
		}
		if (timeSpend >= showTime) {
			ShowInterStitial ();
		}
	}
	
	public void Next(){
		// Scene 7 goes back to ChoseLevel. Any other value loads "Man" plus that number, with 1 as
		// the default.
		if (PlayerPrefs.GetInt ("Scene") == 7) {
			Application.LoadLevel ("ChoseLevel");
		} else {
			Application.LoadLevel ("Man" + PlayerPrefs.GetInt ("Scene", 1));
		}
	}
	
	void OnDestroy()
	{
	}
}
