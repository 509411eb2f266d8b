using UnityEngine;

public class MuoiControll : MonoBehaviour {
	public AudioSource audio;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("Sound")==0){
			audio.Play();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.tag=="ngua"){
			// A "ngua" object becomes visible when it enters this trigger.
			other.gameObject.renderer.enabled=true;
		}
	}
	void DeActive(){
		// Stops only under the same sound-on check that started the sound.
		if(PlayerPrefs.GetInt("Sound")==0){
			audio.Stop();
		}
	}
}
