using UnityEngine;

public class TermsOfUse : MonoBehaviour {
	public bool ok;
	public GameObject exitDialog;
	public string url;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseUpAsButton(){
		// The accept button opens Intro; any other button opens url.
		if (ok) {
			PlayerPrefs.SetInt ("CheckTermsOfUse", 1);
			Application.LoadLevel ("Intro");
		} else {
			Application.OpenURL(url);
		}
	}
}
