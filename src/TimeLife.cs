using UnityEngine;

public class TimeLife : MonoBehaviour {
	public float time;
	// Use this for initialization
	void Start () {
		// Destroys this object `time` seconds after it starts.
		Invoke("Broken",time);
	}
	
	// Update is called once per frame
	void Update () {
	}
	void Broken(){
		Destroy(gameObject);
	}
}
