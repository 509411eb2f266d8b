using UnityEngine;

/// <summary>
/// Forwards an integer to the Animator's "state" parameter.
/// </summary>
public class AnimationControl : MonoBehaviour {

	Animator ani;
	// Use this for initialization
	void Start () {
		ani = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Play(int state){
		ani.SetInteger ("state", state);
	}
}
