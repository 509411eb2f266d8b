using UnityEngine;

public class CheckRun : MonoBehaviour {
	public GameObject intro;

	// Use this for initialization
	void Start () {
		// Until the terms are accepted, only the intro object stays active.
		if (PlayerPrefs.GetInt ("CheckTermsOfUse", 0) != 0) {
			intro.SetActive (false);
			
		}else{
			gameObject.SetActive(false);
			intro.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
