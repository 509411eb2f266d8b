/*
 * Ends a step of the scene. EndEvent and EndEventKg spawn the effect, play the clip when sound is
 * on, ask obRun's ButtonNotUI for help and destroy obClose. EndEventHuyetAp instead waits two
 * seconds, then tweens the object back to its starting place.
 */
using UnityEngine;
using Holoville.HOTween;

public class KetthucSk : MonoBehaviour {
	public GameObject obRun;
	public GameObject effect;
	public GameObject obClose;
	private Vector3 endPos;
	public AudioSource source;
	void Start () {
		// Saves the starting position so that Move can tween back to it later.
		endPos=transform.position;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void EndEvent(){
		GameObject.Instantiate(effect);
		obRun.GetComponent<ButtonNotUI>().CallHelp();
		if(PlayerPrefs.GetInt("Sound")==0){
			source.Play();
		}
		Destroy(obClose);
	}
	public void EndEventKg(){
		GameObject.Instantiate(effect);
		if(PlayerPrefs.GetInt("Sound")==0){
			source.Play();
		}
		obRun.GetComponent<ButtonNotUI>().CallHelp();
		Destroy(obClose);
		// Also sends the object tagged "mommy" back to its saved height.
		GameObject.FindGameObjectWithTag("mommy").GetComponent<MommyController>().EndCan();
	}
	public void EndEventHuyetAp(){
		GameObject.Instantiate(effect);
		if(PlayerPrefs.GetInt("Sound")==0){
			source.Play();
		}
		Invoke("Move",2f);
	}
	private void Move(){
		TweenParms parms = new TweenParms().Prop("position", endPos);
		HOTween.To(transform, 1.5f,parms);
		obRun.GetComponent<ButtonNotUI>().CallHelp();
	}
}
