/*
 * On the first frame after it is enabled, sets the time scale and audio to zero and bounces sub
 * into place. Disabling restores time and audio and puts sub back at (0,5,0).
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;
public class StartDialog : MonoBehaviour {
	public GameObject sub;
	/// <summary>
	/// check is static and shared by every StartDialog, so Move runs only once until some dialog is
	/// disabled.
	/// </summary>
	static bool check;
	public GameObject yes;
	public GameObject no;
	public bool checkbanner;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		if(!check){
			check=true;
			Move();
		}
	}
	void OnDisable() {
		sub.transform.localPosition=new Vector3(0,5,0);
		check=false;
		Time.timeScale=1;
		AudioListener.pause=false;
	}
	void Move(){
		if(checkbanner){
			MyAdsManager.HideBanner();
		}
		Time.timeScale=0;
		AudioListener.pause=true;
		// The tween ignores the time scale; with timeScale 0 it would otherwise not move.
		TweenParms parms = new TweenParms().Prop("localPosition", Vector3.zero).Ease(EaseType.EaseOutBounce).UpdateType(UpdateType.TimeScaleIndependentUpdate);
		HOTween.To(sub.transform, 1,parms).ApplyCallback(CallbackType.OnComplete,EnableBox);
	}
	void EnableBox(){
	}
}
