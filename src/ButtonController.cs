/*
 * Spawns one of three preItem prefabs here and drives the Animator on the object tagged "mieng".
 * One second later Change sets that Animator's state to type. Four seconds later SetStatus resets
 * it to 0, spawns effect and clears status. While status is set, every Use call returns at once.
 */
using UnityEngine;

public class ButtonController : MonoBehaviour {
	public GameObject[] preItem;
	bool status=false;
	public GameObject effect;
	int type=0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void UseCake(int index){
		if (status) {
			return;
				}
		type=2;
		// index is written on the prefab before Instantiate so the clone copies it; ItemMan1 picks
		// its sprite from it in Start.
		preItem [1].GetComponent<ItemMan1> ().index = index;
		Instantiate (preItem[1], transform.position, transform.rotation);
		Invoke("Change",1f);
		status = true;
		Invoke("SetStatus",4f);
	}
	public void UseFruit(int index){
		if (status) {
			return;
				}
		type=2;
		preItem [2].GetComponent<ItemMan1> ().index = index;
		Instantiate (preItem[2], transform.position, transform.rotation);
		Invoke("Change",1f);
		status = true;
		Invoke("SetStatus",4f);
	}
	public void UseMilk(int index){
		if (status) {
			return;
				}
		type=1;
		preItem [0].GetComponent<ItemMan1> ().index = index;
		Instantiate (preItem[0], transform.position, transform.rotation);
		Invoke("Change",1f);
		status = true;	
		Invoke("SetStatus",4f);
	}
	void SetStatus(){
		status = false;
		Instantiate (effect);
		Animator an = GameObject.FindGameObjectWithTag ("mieng").GetComponent<Animator> ();
		an.SetInteger ("state", 0);
	}
	void Change(){
		Animator an = GameObject.FindGameObjectWithTag ("mieng").GetComponent<Animator> ();
		an.SetInteger ("state", type);
	}
}
