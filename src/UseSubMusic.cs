using UnityEngine;

public class UseSubMusic : MonoBehaviour {
	public AudioClip[] clips;
	// Use this for initialization
	void Start () {
		// Picks from the first 8 clips, so clips needs at least 8 entries.
		audio.clip=clips[Random.Range(0,8)];
		audio.loop=false;
		audio.Play();
		Invoke("Des",2f);
	}
	// Update is called once per frame
	void Update () {
	
	}
	public void Play(){

	}
	void Des(){
		Destroy(gameObject);
	}
}
