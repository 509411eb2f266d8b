/*
 * Once isNowPlay is set, plays source a single time after time seconds. Play and Stop act
 * directly. Every path plays or stops only when the "Sound" preference is 0.
 */
using UnityEngine;

public class PlaySoundController : MonoBehaviour {
	public AudioSource source;
	public bool isNowPlay;
	public float time;
	private float sec;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (isNowPlay) {
			sec+=Time.deltaTime;
			if(sec>=time){
				
				if(PlayerPrefs.GetInt("Sound")==0){
					source.Play();
				}
				isNowPlay=false;
			}
		}
	}
	public void Play(){
		if(PlayerPrefs.GetInt("Sound")==0){
			source.Play();
		}
	}
	public void Stop(){
		if(PlayerPrefs.GetInt("Sound")==0){
			source.Stop();
		}
	}
}
