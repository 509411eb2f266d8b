using UnityEngine;

public class intro : MonoBehaviour {
	// Use this for initialization
	void Start () {
		AudioSource audio=GetComponent<AudioSource>();
		// The voice starts 1.5 seconds after the scene begins.
		audio.PlayDelayed(1.5f);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
