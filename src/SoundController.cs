/*
 * A click toggles the "Sound" preference between 0 (on) and 1 (off) and shows the matching sprite.
 * A missing key reads as 0, so sound starts on.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	public Sprite on;
	public Sprite off;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("Sound")==0){
			GetComponent<SpriteRenderer>().sprite=on;
		}else{
			GetComponent<SpriteRenderer>().sprite=off;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseUpAsButton(){
		if(PlayerPrefs.GetInt("Sound")==1){
			GetComponent<SpriteRenderer>().sprite=on;
			PlayerPrefs.SetInt("Sound",0);
		}else{
			GetComponent<SpriteRenderer>().sprite=off;
			PlayerPrefs.SetInt("Sound",1);
		}
	}
}
