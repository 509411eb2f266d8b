/*
 * CallHelp starts the "Play" animation and puts obHelp at posHelp from this object. A click then
 * stops the animation, plays music and turns the collider off. Five seconds later, End sends
 * "IsHelp" to next and turns every collider in active back on.
 */
using UnityEngine;

public class PlayWalkMen : MonoBehaviour {
	public GameObject effmusic;
	public GameObject [] active;
	public GameObject next;
	public GameObject obHelp;
	public Vector3 posHelp;
	public AudioSource source;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void CallHelp(){
		Animator ani=GetComponent<Animator>();
		ani.SetBool("Play",true);
		obHelp.SetActive(true);
		obHelp.transform.position=transform.position+posHelp;
	}
	void OnMouseDown () {
		Animator ani=GetComponent<Animator>();
		ani.SetBool("Play",false);
		obHelp.SetActive(false);
		effmusic.SetActive(true);
		gameObject.collider2D.enabled=false;
		if(PlayerPrefs.GetInt("Sound")==0){
			audio.Play();
		}
		if(PlayerPrefs.GetInt("Sound")==0){
			source.Play();
		}
		Invoke("End",5f);
	}
	void End(){
		next.SendMessage("IsHelp",SendMessageOptions.DontRequireReceiver);
		for (int i = 0; i < active.Length; i++) {
			active[i].collider2D.enabled=true;
			active[i].GetComponent<ButtonNotUI>().isHelp=false;
		}
		// Clears isHelp on the walkmen object, so its later ActiveWalkmen calls return at once.
		GameObject.FindGameObjectWithTag("walkmen").GetComponent<UseSubGameobject>().isHelp=false;
	}
}
