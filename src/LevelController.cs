using UnityEngine;

public class LevelController : MonoBehaviour {
	public int level;
	private bool status;
	public Animator ani;
	private float sec;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// status keeps SetProperties to one run, on the first frame.
		if(!status){
			SetProperties();
		}
		
	}
	void SetProperties(){
		// Level is the highest unlocked level and defaults to 1. Higher levels show sprite 0 and
		// ignore taps.
		if(PlayerPrefs.GetInt("Level",1)>=level){
			for (int i = 0; i < transform.childCount; i++) {
				transform.GetChild(i).gameObject.GetComponent<UseImageControl>().Show(1);
			}
			gameObject.collider2D.enabled=true;
			// The first jump comes after `level` seconds and then repeats every (unlocked - 1)
			// seconds, at least 1; unlocked 3 gives 2 seconds.
			InvokeRepeating("Jump",level,Mathf.Max(1,PlayerPrefs.GetInt("Level",1)-1));
		}else{
			for (int i = 0; i < transform.childCount; i++) {
				transform.GetChild(i).gameObject.GetComponent<UseImageControl>().Show(0);
			}
			gameObject.collider2D.enabled=false;
		}
		status=true;
	}
	void OnMouseEnter(){
		transform.GetChild(1).transform.localScale=new Vector3(1.2f,1.2f,1);
	}
	void OnMouseExit(){
		transform.GetChild(1).transform.localScale=new Vector3(1f,1f,1f);
	}
	void OnMouseUpAsButton(){
		transform.GetChild(1).transform.localScale=new Vector3(1f,1f,1f);
		// The Loading scene reads "Scene" to choose what to open next.
		PlayerPrefs.SetInt("Scene",level);
		Application.LoadLevel("Loading");
	}
	private void Jump(){
		ani.SetInteger("state",1);
	}
}
