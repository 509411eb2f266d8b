/*
 * A configurable clickable item that drives a scripted help sequence. A click stops its pulse,
 * turns off its collider and uses SendMessage to call the method named by curentState. With
 * multiHelp the state moves to nextState, and several handlers step stateAnimation or valueAction,
 * so repeated clicks walk through obAction. IsHelp arms an item: sound, pulse or obHelp marker,
 * and collider; NextHelp passes IsHelp on. Update runs the pulse, a fade that ends in NextHelp,
 * and a timed ShowObject.
 */
using UnityEngine;

public class ItemController : MonoBehaviour {
	// Use this for initialization
	
	public GameObject effect;//Hieu ung
	public GameObject nextHelp;
	public GameObject obHelp;
	public GameObject[] obAction;
	public bool typeHelp;
	public bool isStart;
	public bool isEnd = false;
	public bool isActiveOrDeActiveTurnHelp = false;
	/// <summary>
	/// Each value is a method name sent by SendMessage on click, so renaming either side breaks the
	/// link; a value with no matching method does nothing because DontRequireReceiver is used.
	/// </summary>
	public enum State{
		RunAnimation,RunAction,NextHelp,
		RunActionChangeImage,ChangePosAndImage,
		ChangeZ,Visiable,ShowObject,HiddenObject,Next
		,Home,HiddenAndShow,Yes,No,ChoseLevel,CreateObject,MoreGame
				}
	public State curentState;
	public State nextState;
	public int stateAnimation;
	public int valueAction;
	public bool checkHelp;
	int kn = 1;
	bool isHidden;
	float a;
	Vector3 saveScale;
	public Vector3 helpPos;
	public bool playEffect;
	public bool multiHelp;
	public AudioSource source;
	public bool checkWaiting=false;
	float ct=0;
	public bool playSoundAwake;


	void Start () {
		saveScale = this.transform.localScale;
		a = 1;
		if (isStart) {
			IsHelp ();
				}
		if (PlayerPrefs.GetInt ("Sound") == 0&&playSoundAwake) {			
			source.Play ();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(checkHelp){		
			Vector3 temp = this.transform.localScale;
			if(temp.y>=1.15f)a=-1;
			if(temp.y<=1f)a=1;
			temp.y+=a*(Time.deltaTime/3);
			temp.x+=a*(Time.deltaTime/3);
			this.transform.localScale=temp;
		}
		if(isHidden){
			Color colorTemp = this.gameObject.GetComponent<SpriteRenderer>().color;	
			// Alpha falls by 0.005 per frame, not per second: a full fade takes 200 frames, about
			// 3.3 seconds at 60 fps.
			colorTemp.a-=0.005f;
			if(colorTemp.a<=0){
				colorTemp.a=0;			
				EndHidden();
			}
			this.gameObject.GetComponent<SpriteRenderer>().color=colorTemp;
		}
		if(checkWaiting){
			if (isEnd) {
				ct+=Time.deltaTime;
				// The delay reuses stateAnimation, counted in whole seconds; ShowObject runs once, then
				// the wait ends.
				if(ct>=stateAnimation){
					ShowObject ();
					checkWaiting=false;
				}
					}
		}
	}
	void OnMouseEnter(){
		this.transform.localScale=new Vector3(1.2f,1.2f,1f);
	}

	void OnMouseExit(){
		this.transform.localScale=new Vector3(1f,1f,1f);
	}
	void OnMouseUpAsButton(){
		checkHelp = false;
		// The collider stays off until IsHelp turns it back on, so the item can't be clicked twice
		// in a row.
		this.gameObject.collider2D.enabled = false;
		if (typeHelp) {
			obHelp.SetActive (false);
				}
		this.transform.localScale=saveScale;
		this.gameObject.SendMessage (curentState.ToString (), SendMessageOptions.DontRequireReceiver);
		if (multiHelp) {
			// The switch comes after the dispatch: this click ran the old state, and the next
			// click runs nextState.
			curentState=nextState;
				}
	}
	void Next(){
		// Scene is set to valueAction+1. Level, which defaults to 1, is raised only when it equals
		// valueAction, so replaying an earlier level keeps progress. Example: valueAction 3 with
		// Level 3 stores Scene 4 and Level 4.
		PlayerPrefs.SetInt("Scene",valueAction+1);
		if(PlayerPrefs.GetInt("Level",1)==valueAction){
			PlayerPrefs.SetInt("Level",valueAction+1);
		}
		Application.LoadLevel ("Loading");
	}
	void ChoseLevel(){
		Application.LoadLevel ("ChoseLevel");
	}
	void Home(){
		Application.LoadLevel ("Home");
	}
	void RunAnimation(){
		Animator an = GetComponent<Animator> ();
		an.SetInteger ("state", stateAnimation);
		if (multiHelp) {
			stateAnimation++;
				}
	}
	void RunAction(){}
	void NextHelp(){
		nextHelp.SetActive (true);
		if (playEffect) {
			PlayEffect();
				}
		nextHelp.SendMessage ("IsHelp", SendMessageOptions.DontRequireReceiver);
	}
	void EndAnimation(){}
	void EndAction(){}
	void EndHelp(){}
	void IsHelp(){
		if (PlayerPrefs.GetInt("Sound")==0) {
			if(source!=null){
				source.Play();		
				if(multiHelp){source = null;}
				}
		}
		if (!typeHelp) {
			checkHelp = true;			
				} else {
						obHelp.SetActive (true);
						Vector3 temp = this.transform.position;
						temp.x+=helpPos.x;
						temp.y+=helpPos.y;
						temp.z = obHelp.transform.position.z;
						obHelp.transform.position =temp;
				}
		this.gameObject.collider2D.enabled = true;
		}
	void PlayEffect(){
		Instantiate (effect);
		}
	void RunActionChangeImage(){
		this.gameObject.GetComponent<UseImageControl>().Show(1);
		}
	void ChangeZ(){
		Vector3 temp = this.transform.position;
		temp.z = valueAction;
		this.transform.position = temp;
		}
	void ChangePosAndImage(){
		RunActionChangeImage ();
		ChangeZ ();
		if (nextState == State.NextHelp) {
			NextHelp();		
				}
	}
	void Visiable(){
		NextHelp ();		
		Destroy(this.gameObject);
		}
	void ShowObject(){
		obAction [valueAction].SetActive (true);
		if (multiHelp) {
			valueAction++;
				}
		}
	void HiddenObject(){
		obAction [valueAction].SetActive (false);
		if (multiHelp) {
			valueAction++;
				}
		}
	void HiddenAndShow(){
		// With multiHelp, HiddenObject advances valueAction before ShowObject runs. Example:
		// valueAction 0 hides obAction[0], shows obAction[1] and ends at 2.
		HiddenObject ();
		ShowObject ();
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			this.gameObject.GetComponent<PlaySoundController>().Play ();			
				}
		// isEnd decides who gets the next IsHelp. Once set, it goes to obAction at the updated
		// valueAction. Before that it goes to nextHelp if isActiveOrDeActiveTurnHelp is set, and
		// multiHelp sends the next call down the first branch.
		if (isEnd) {
			obAction[valueAction].GetComponent<ItemController>().IsHelp ();	
				} else{
						if (multiHelp) {
							isEnd = true;
								}
						if (isActiveOrDeActiveTurnHelp) {
							nextHelp.GetComponent<ItemController> ().IsHelp ();
								}
				}
		}
	void HiddenActionObject(){
		obAction [valueAction].SendMessage ("Hidden", SendMessageOptions.DontRequireReceiver);
		if (multiHelp) {
			valueAction++;
				}
		}
	void HiddenAllActionObject(){
		for (int i=0; i<obAction.Length; i++) {
			obAction [i].SendMessage ("Hidden", SendMessageOptions.DontRequireReceiver);
				}
		}
	void Hidden(){
		isHidden = true;
		}
	void EndHidden(){
		isHidden = false;
		NextHelp ();
		}
	void CatbotActionObject(){
		obAction [valueAction].SendMessage ("Catbot", SendMessageOptions.DontRequireReceiver);
		}
	void KhoiphucActionObject(){
		obAction [valueAction].SendMessage ("Khoiphuc", SendMessageOptions.DontRequireReceiver);
		}
	/// <summary>
	/// Catbot adds 0.1 to the texture's vertical offset on each call; Khoiphuc sets it back to 0.
	/// </summary>
	void Khoiphuc(){
		Vector2 temp = gameObject.renderer.material.mainTextureOffset;
		temp.y = 0;
		gameObject.renderer.material.mainTextureOffset = temp;
		}
	void Catbot(){
		Vector2 temp = gameObject.renderer.material.mainTextureOffset;
		temp.y += 0.1f;
		gameObject.renderer.material.mainTextureOffset = temp;
		}
	void NextHelpTemp(){
		obHelp.SetActive (true);
		if (playEffect) {
			PlayEffect();
		}
		obHelp.GetComponent<ItemController>().IsHelp ();
	}
	void NextHelpActionTemp(){
		obAction [0].SetActive (true);
		if (playEffect) {
			PlayEffect();
		}
		obAction [0].GetComponent<ItemController>().IsHelp ();
	}
	void SetOrderLayer(){
		this.gameObject.renderer.sortingOrder = valueAction;		
	}
	void SetActionObjectOrderLayer(){
		if (playEffect) {
						PlayEffect();
				}
		for (int i=0; i<obAction.Length; i++) {
						obAction [i].renderer.sortingOrder = valueAction;
				}
	}
	void Yes(){
			Application.Quit();
			}
	void No(){
		this.transform.parent.gameObject.SetActive (false);
	}
	void Nin(){
		// kn starts at 1 and moves two per call. The first call hides obAction[1] and resets
		// obAction[2]; the second hides obAction[3] and resets obAction[4]. kn is then 5, so the
		// AudioSource stops when sound is on.
		obAction [kn].SetActive (false);
		kn++;
		obAction [kn].GetComponent<UseImageControl> ().Show (0);
		Animator an = obAction [kn].GetComponent<Animator> ();
		an.SetInteger ("state", 0);
		kn++;
		if (kn > 4) {
						if (PlayerPrefs.GetInt ("Sound") == 0) {
				AudioSource au = GetComponent<AudioSource> ();
								au.Stop ();
						}
				}
	}
	void HiddenGrandParent(){
		this.transform.parent.parent.gameObject.SetActive (false);	
	}
	void HiddenParentAndNextHelp(){
		this.transform.parent.gameObject.SetActive (false);
		NextHelp ();
	}
	void Cuoi(){
		obAction [valueAction].SendMessage ("Cuoi", SendMessageOptions.DontRequireReceiver);
		}
	void CreateObject(){
		Instantiate (obAction [valueAction]);
	}
	void MoreGame(){
		MyAdsManager.ShowMoreGame ();
		this.gameObject.collider2D.enabled = true;
		
	}
}
