using UnityEngine;

public class CameraFollow : MonoBehaviour {
	public GameObject action;
	bool checkPlay;

	public float scalesize=1.6666666f;
	// Use this for initialization
	void Start () {
		// Forces a fixed aspect ratio of about 5:3 whatever the screen size.
		Camera.main.aspect=scalesize;
	}
	
	// Update is called once per frame
	void Update () {
		// Escape (the Android back key) toggles the action object, if one is set.
		if (Input.GetKeyDown (KeyCode.Escape)&&action!=null) {
			if(action.activeSelf){
				action.SetActive(false);
			}else{
				action.SetActive(true);
			}
		}
	}
}
