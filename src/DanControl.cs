using UnityEngine;

public class DanControl : MonoBehaviour {
	public GameObject preOb;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Empty handlers; only the click does anything.
	/// </summary>
	void OnMouseEnter(){
			}
	void OnMouseExit(){
			}
	void OnMouseUpAsButton(){
		Instantiate (preOb);
		}
}
