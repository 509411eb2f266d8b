using UnityEngine;

public class KemController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Any 2D trigger tagged "ngua" that enters switches to its sprite at index 1.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other) {
		if(other.gameObject.tag=="ngua"){
			other.gameObject.GetComponent<UseImageControl>().Show(1);
		}
	}
}
