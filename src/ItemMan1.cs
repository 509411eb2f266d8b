/*
 * A spawned item that flies to the object tagged by tag. Start picks its sprite from index and
 * starts a one-second HOTween move. On arrival Eat plays its clip and, if statusEat, starts
 * shrinking. Four seconds after spawning, Des stops the clip, hands help to the helpTag object
 * once, plays source and hides the renderer.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class ItemMan1 : MonoBehaviour {
	public Sprite[] items;
	GameObject end;
	SpriteRenderer render;
	public int index;
	bool check;
	public string tag;
	public string helpTag;
	public bool statusEat;
	public bool statusHelp;
	AudioSource audio;
	public AudioSource source;
	bool checkDes = false;
	float sec = 3;
	// Use this for initialization
	void Start () {
		render = this.GetComponent<SpriteRenderer> ();
		end = GameObject.FindGameObjectWithTag (tag);
		render.sprite = items [index];
		Move ();
		audio = this.GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (check) {
			Vector3 tempScale = this.transform.localScale;
			tempScale.x-=Time.deltaTime/3;
			tempScale.y-=Time.deltaTime/3;
			this.transform.localScale=tempScale;
		}
	}
	public void SetSprite(int index){
		render.sprite = items [index];
	}
	void Move(){
		TweenParms parms = new TweenParms().Prop("position", end.transform.position);
		HOTween.To(transform, 1f, parms).ApplyCallback(CallbackType.OnComplete, Eat);
		// Des is timed from the start of the move, so it runs about 3 seconds after the one-second
		// tween ends.
		Invoke ("Des", 4);
	}
	void Des(){
		audio.Stop ();
		check = false;
		if (!checkDes) {
			if(helpTag.Equals("walkmen")){
				GameObject.FindGameObjectWithTag(helpTag).GetComponent<UseSubGameobject>().ActiveWalkmen();
			}else{
				GameObject.FindGameObjectWithTag(helpTag).GetComponent<ButtonNotUI>().CallHelp ();
			}
				checkDes = true;
		}
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			source.Play ();
				}
		this.gameObject.renderer.enabled=false;
	}
	void Eat(){
		if (statusEat) {
						check = true;
		}
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			audio.Play ();
				}
		}
}
