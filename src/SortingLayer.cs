using UnityEngine;

public class SortingLayer : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Set in Awake so order 5 applies before the first frame draws.
		renderer.sortingOrder=5;
	}
	void Start(){
	}
	// Update is called once per frame
	void Update () {
	
	}
}
