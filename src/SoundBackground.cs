/*
 * Keeps the music object alive across scene loads and checks the "Sound" preference every frame.
 * It plays the attached audio when the preference turns 0 and pauses it when it turns 1.
 */
using UnityEngine;

public class SoundBackground : MonoBehaviour {
	public AudioSource source;
	/// <summary>
	/// Remembers whether play was issued last, so each change is acted on only once.
	/// </summary>
	bool checkPlay=false;

	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad(gameObject);
	}
	void Start(){
		if(PlayerPrefs.GetInt("Sound")==0){
			source.Play();
		}
	}
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("Sound")==0&& !checkPlay){
			if(audio!=null){
				audio.Play();
			}
			checkPlay=true;
		}
		if(PlayerPrefs.GetInt("Sound")==1&&checkPlay){
			if(audio!=null){
				audio.Pause();
			}
			checkPlay=false;
		}
	}
}
