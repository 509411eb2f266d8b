/*
 * CallCan tweens the object down to y 0.36 over one second and turns kg on when the tween
 * finishes. EndCan tweens it back to the height saved in Start.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class MommyController : MonoBehaviour {
	float savePos;
	public GameObject kg;
	// Use this for initialization
	void Start () {
		savePos=transform.position.y;
	}
	// Update is called once per frame
	void Update () {
	
	}
	void CallCan(){
		Vector3 pos=transform.position;
		pos.y=0.36f;
		TweenParms parms = new TweenParms().Prop("position", pos );
		HOTween.To(transform, 1,parms).ApplyCallback(CallbackType.OnComplete,Can);
	}
	void Can(){
		kg.SetActive(true);
	}
	public void EndCan(){
		Vector3 pos=transform.position;
		pos.y=savePos;
		TweenParms parms = new TweenParms().Prop("position", pos );
		HOTween.To(transform, 1,parms);
	}
}
