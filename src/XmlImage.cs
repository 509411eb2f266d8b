/*
 * Shows a promotion sprite taken from LoadXmlImage on "LoadAdsApp". isFirst selects the first
 * sprite and Google Play id, otherwise the end pair is used. The object deactivates itself when
 * there is no connection or when the pair is incomplete. gotoLink destroys it and opens the store
 * page for the chosen id.
 */
using UnityEngine;

public class XmlImage : MonoBehaviour {
	public SpriteRenderer myXmlImage;
	public bool isFirst;
	TestConnect Testconnect;
	LoadXmlImage loadXmlImage;
	// Use this for initialization
	void  Awake(){
		if (isFirst) 
		{
			loadXmlImage = GameObject.Find("LoadAdsApp").GetComponent<LoadXmlImage> ();
			Testconnect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect> ();
			// Both checks must pass: if either InternetConnect or Connected is false, the object
			// is deactivated.
			if (!Testconnect.InternetConnect () || !Testconnect.Connected) {
				gameObject.SetActive (false);
			}
			if (Testconnect.Connected) {
				// A null or empty id hides the object even when the sprite has loaded.
				if (loadXmlImage.mySprite == null || loadXmlImage.GooglePlayId == string.Empty || loadXmlImage.GooglePlayId == null) {
					gameObject.SetActive (false);
				} else {
					myXmlImage.sprite = loadXmlImage.mySprite;
				}
			}
		} 
		else 
		{
			loadXmlImage = GameObject.Find ("LoadAdsApp").GetComponent<LoadXmlImage> ();
			Testconnect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect> ();
			if (!Testconnect.InternetConnect () || !Testconnect.Connected) {
				gameObject.SetActive (false);
			}
			if (Testconnect.Connected) {
				if (loadXmlImage.mySpriteEnd == null || loadXmlImage.GooglePlayIdEnd == string.Empty || loadXmlImage.GooglePlayIdEnd == null) {
					gameObject.SetActive (false);
				} else {
					myXmlImage.sprite = loadXmlImage.mySpriteEnd;
				}
			}
		}
	}
	void gotoLink()
	{
		if (isFirst) 
		{
			if (loadXmlImage.mySprite != null || loadXmlImage.GooglePlayId != string.Empty || loadXmlImage.GooglePlayId != null) {
				Destroy (gameObject);
				// The market scheme opens the Play Store app page for the given package id.
				Application.OpenURL ("market://details?id=" + loadXmlImage.GooglePlayId);
			}
		} 
		else
		{
			if (loadXmlImage.mySpriteEnd != null || loadXmlImage.GooglePlayIdEnd != string.Empty || loadXmlImage.GooglePlayIdEnd != null) {
				Destroy (gameObject);
				Application.OpenURL ("market://details?id=" + loadXmlImage.GooglePlayIdEnd);
			}
		}

	}
	void DestroyXmlImage()
	{
		Destroy (gameObject);
	}
	void Start () {
	}	
	// Update is called once per frame
	void Update () {
	}
}
