using UnityEngine;

public class WaitingControl : MonoBehaviour {
	public float time;
	public string nameScene;
	// Use this for initialization
	void Start () {
		// Unlocks level 3 only when exactly 2 was reached, so progress never goes down.
		if(PlayerPrefs.GetInt("Level",1)==2){
			PlayerPrefs.SetInt("Level",3);
		}
		PlayerPrefs.SetInt("Scene",3);
		Invoke("NextScene",time);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void NextScene(){
		Application.LoadLevel(nameScene);
	}
}
