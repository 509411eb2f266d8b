/*
 * Drives a clickable item button. Each click spawns a copy of preItem under parent, moves the
 * sprite index on, and turns this collider off until OffOld turns the button tagged tagui back on.
 * When isEnd is set, the first click hides the banner and shows both menus, but only if
 * TestConnect reports a connection.
 */
using UnityEngine;

public class Man6Control : MonoBehaviour {
	public GameObject preItem;
	public string tagui;
	public string tag;
	public GameObject parent;
	int index=0;
	public int size;
	public GameObject effect;
	public AudioSource source;
	private bool status;
	public bool isEnd;
	public GameObject menu1;
	public GameObject menu2;
	TestConnect Connect;
	bool showEndOnce = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OffOld(){
		// Keeps the newest item: when two or more objects carry the tag, the first one found is
		// destroyed.
		GameObject[] obs=GameObject.FindGameObjectsWithTag(tag);
		if(obs.Length>1){
			Destroy(obs[0]);
		}
		GameObject.FindGameObjectWithTag(tagui).GetComponent<Man6Control>().Unlog();		
		GameObject.Instantiate(effect);
	}
	public void Unlog(){
		gameObject.collider2D.enabled=true;
	}
	void OnMouseEnter(){
		transform.localScale=new Vector3(1.2f,1.2f,1);
	}
	void OnMouseExit(){
		transform.localScale=new Vector3(1,1,1);
	}
	void OnMouseUpAsButton(){
		if (isEnd) {
			Debug.Log("aaa");
			if(showEndOnce){
				showEndOnce = false;
				Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
				if(Connect.Connected){
					MyAdsManager.HideBanner();
					GameObject.Find("Main Camera").GetComponent<FullScreen>().EnableBanner = false;
					menu1.SetActive(true);
					menu2.SetActive(true);
            	}
			}
		}
		if(status==false){
			if(PlayerPrefs.GetInt("Sound")==0){
				// status is set only when sound is on, so the click sound plays once, on the first
				// click made with sound on.
				status=true;
				if(source!=null){
					source.Play();
				}
			}
		}
		gameObject.collider2D.enabled=false;
		GameObject item= Instantiate(preItem) as GameObject;
		item.transform.parent=parent.transform;
		item.transform.localScale=new Vector3(1,1,1);
		// The index is written to the prefab, not to the copy, so it takes effect for the next
		// copy spawned.
		preItem.GetComponent<UseImageControl>().SetIndex(index);
		index++;
		// The index runs from 0 to size inclusive: size 3 gives 0, 1, 2, 3, 0.
		if(index>size){
			index=0;
		}	
	}
}
