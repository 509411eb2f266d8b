/*
 * A clickable sprite button that does its work through SendMessage. On release it stops its pulse,
 * hides obHelp and calls the method named in mess, so the action is picked per object. The Call*
 * handlers show, hide or animate obRun and obClose, or load a scene. The three CallHelp variants
 * start the pulse and place obHelp at posHelp; CallHelp and CallHelp3 also call into
 * HelpController.
 */
using UnityEngine;

public class ButtonNotUI : MonoBehaviour {
	public string mess;
	public GameObject obRun;
	public GameObject[] obClose;
	bool check=false;
	float a;
	public bool isHelp;
	Vector3 saveScale;
	int tempIndex = 0;
	int closeIndex=0;
	bool checkHelp2 = false;
	public bool isStart;
	public bool haveSub = false;
	public GameObject obNextHelp;
	public Vector3 posHelp;
	public GameObject obHelp;
	
	void Start(){
		a = 1;
		// isHelp is set true here whatever the inspector holds, so the CallHelp guards pass unless
		// other code clears it.
		isHelp = true;
		saveScale = this.transform.localScale;
		if (isStart) {
			CallHelp3();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The pulse adds a third of a unit per second to x and y until y reaches 1.15, then
		// shrinks until y reaches 1. At 60 fps each frame changes the scale by about 0.0056.
		if(check){		
			Vector3 temp = this.transform.localScale;
			if(temp.y>=1.15f)a=-1;
			if(temp.y<=1f)a=1;
			temp.y+=a*(Time.deltaTime/3);
			temp.x+=a*(Time.deltaTime/3);
			this.transform.localScale=temp;
		}
	}
	void OnMouseUpAsButton(){
		check = false;
		if (obHelp != null) {
			obHelp.SetActive (false);
				}
		if (haveSub) {
			obRun.GetComponent<ButtonNotUI>().check=false;
				}
		this.transform.localScale = saveScale;
		this.gameObject.SendMessage (mess, SendMessageOptions.DontRequireReceiver);
	}
	void CallShowDialog(){
		for(int i=0;i<obClose.Length;i++){
			obClose[i].SetActive(false);
		}
		obRun.SetActive (true);
	}
	void CallUseItem(){
		obRun.SetActive (true);
	}
	void CallChangeItem(){
		tempIndex++;
		// tempIndex cycles through obRun's sprites and wraps to 0; with 3 sprites successive calls
		// show 1, 2, 0, 1.
		if(tempIndex>=obRun.GetComponent<UseImageControl>().sprite.Length){
			tempIndex=0;
		}
		obRun.GetComponent<UseImageControl>().Show (tempIndex);
		Instantiate(obClose[0]);
		// Only the first call sends IsHelp and starts obClose[1]'s waiting timer; later calls only
		// re-enable its collider.
		if (!checkHelp2) {
			obClose[1].SendMessage("IsHelp",SendMessageOptions.DontRequireReceiver);
			obClose[1].GetComponent<ItemController>().checkWaiting=true;
			checkHelp2=true;
		}
		obClose [1].collider2D.enabled = true;
	}
	public void CallHelp(){
		if (!isHelp) {
			return;
				}
		check = true;
		if (obHelp != null) {
			obHelp.SetActive(true);
			obHelp.transform.position = transform.position + posHelp;
		}
		this.gameObject.GetComponent<HelpController>().IsHelp ();
	}
	public void CallHelp3(){
		if (!isHelp) {
			return;
				}
		check = true;
		if (obHelp != null) {
			obHelp.SetActive(true);
			obHelp.transform.position = transform.position + posHelp;
		}
		this.gameObject.GetComponent<HelpController>().IsHelp2 (); 
	}
	public void CallHelp2(){
		if (!isHelp) {
			return;
				}
		if (obHelp != null) {
			obHelp.SetActive(true);
			obHelp.transform.position = transform.position + posHelp;
		}
		check = true;
	}
	void CallRunAnimation(){
		Animator an = GetComponent<Animator> ();
		an.SetInteger ("state", 1);
	}
	void CallRunAnimationParent(){
		Animator an = transform.parent.gameObject.GetComponent<Animator> ();
		an.SetInteger ("state", 2);
	}
	public void RunEventEndAnimation(){
		obRun.GetComponent<AnimationControl> ().Play (1);
	}
	void ChangeSprite(){
		for(int i=0;i<obClose.Length;i++){
			obClose[i].GetComponent<UseImageControl>().Show(1);
		}
	}
	void CallVoisen(){
		this.gameObject.collider2D.enabled = false;
		obRun.SetActive (true);
		obRun.GetComponent<PlaySoundController> ().isNowPlay = true;
			if (closeIndex == 1) {
				obClose[closeIndex].GetComponent<UseSubGameobject>().checkturn=2;
		}
			// Each call handles the next obClose entry in turn; the second call (closeIndex 1)
			// sets checkturn to 2 before hiding its sub.
			obClose [closeIndex].GetComponent<UseSubGameobject> ().HiddenSub ();
			closeIndex++;
	}
	void CallKhanlau(){
		obRun.SetActive (true);
		obRun.transform.parent.gameObject.GetComponent<Animator> ().SetInteger("state",1);
	}
	void CallHelpNext(){
		obNextHelp.GetComponent<ButtonNotUI> ().CallHelp ();
	}
	void HelpNext(){
		transform.GetChild (2).GetComponent<ButtonNotUI> ().CallHelp ();
	}
	void CallNext(){
		Application.LoadLevel ("Loading");
	}
	void CallHome(){
		Application.LoadLevel ("Home");
	}
}
