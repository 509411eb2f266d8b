/*
 * Arms a help step. It enables the collider on this object (IsHelp) or on its parent (IsHelp2). It
 * disables the collider on every close object, so only the hinted target takes clicks. It plays
 * source when the "Sound" preference is 0.
 */
using UnityEngine;

public class HelpController : MonoBehaviour {
	public GameObject[] run;
	public GameObject[] close;
	public AudioSource source;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void IsHelp(){
		this.gameObject.collider2D.enabled = true;
		for(int i=0;i<close.Length;i++){
			close[i].collider2D.enabled=false;
		}
		if (PlayerPrefs.GetInt("Sound")==0) {
			if(source!=null){
				source.Play();
			}
				}
	}
	public void IsHelp2(){
		transform.parent.gameObject.collider2D.enabled = true;
		if (PlayerPrefs.GetInt("Sound")==0) {
			if(source!=null){
				source.Play();
			}
				}
		for(int i=0;i<close.Length;i++){
			close[i].collider2D.enabled=false;
		}
	}
}
