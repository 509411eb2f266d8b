/*
 * When Run is called, pulses its scale for 4 seconds with audio while "Sound" is 0. It then
 * restores the saved scale, shows sub and calls EndEventHuyetAp on its KetthucSk.
 */
using UnityEngine;

public class ItemMan2 : MonoBehaviour {
	bool check=false;
	float a;
	Vector3 saveScale;
	public GameObject sub;
	public AudioSource audio;
	// Use this for initialization
	void Start () {
		a = 1;
		saveScale = this.transform.localScale;
	}
	
	// Update is called once per frame
	void Update () {
		if(check){		
			Vector3 temp = this.transform.localScale;
			if(temp.y>=1.15f)a=-1;
			if(temp.y<=1f)a=1;
			temp.y+=a*(Time.deltaTime/3);
			temp.x+=a*(Time.deltaTime/3);
			this.transform.localScale=temp;
		}
	}
	void Run(){
		check = true;
		Invoke ("Finish", 4);
		if (PlayerPrefs.GetInt("Sound")==0) {
			audio.Play();	
				
		}
	}
	void Finish(){
		if (PlayerPrefs.GetInt("Sound")==0) {
			audio.Stop();	
		}
		check=false;		
		this.transform.localScale = saveScale;
		sub.SetActive (true);
			this.gameObject.GetComponent<KetthucSk> ().EndEventHuyetAp ();
	}
}
