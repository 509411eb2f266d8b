/*
 * Shows or hides the privacy button and the policy popup from the flags of LoadRemotePolicy on
 * "LoadAdsApp". Awake applies the flags once. Update then hides the button whenever TestConnect
 * reports no connection and shows it again when connected and the flag is On.
 */
using UnityEngine;

public class RemoteControlPolicy : MonoBehaviour {
	private LoadRemotePolicy RemoteCtrl;
	private TestConnect TestConnect;
	public GameObject BtPrivacy; 
	public GameObject PopUpPolicy_destroy;
	public GameObject PopUpPolicy2_dontDestroy;
	// Use this for initialization
	void Awake () {
		if (GameObject.Find("LoadAdsApp") != null) {
			RemoteCtrl = GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>();
			TestConnect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect>();
		}else{
			// Without LoadAdsApp there are no flags or connection to follow.
			enabled=false;
			return;
		}
		// Flags are read here only once. Values parsed after this Awake reach the button through
		// Update, but the popup keeps the state set here.
		if(RemoteCtrl.BtPrivacyShow == LoadRemotePolicy.ParentsControl.Off){
			BtPrivacy.SetActive(false);
		}
		else{
			BtPrivacy.SetActive(true);
		}
		if(RemoteCtrl.PolicyShow == LoadRemotePolicy.PolicyControl.Off){
			if(PopUpPolicy_destroy != null){
				PopUpPolicy_destroy.SetActive(false);
			}
		}else{
			if(PopUpPolicy_destroy != null){
				PopUpPolicy_destroy.SetActive(true);
			}
		}
	}
	void Start () {
	}
	void ShowPopup(){
		PopUpPolicy2_dontDestroy.SetActive (true);
	}

	// Update is called once per frame
	void Update () {
		if (!TestConnect.InternetConnect () ||!TestConnect.Connected) {
			if(BtPrivacy.activeInHierarchy) BtPrivacy.SetActive (false);
		}
		if (TestConnect.Connected && RemoteCtrl.BtPrivacyShow == LoadRemotePolicy.ParentsControl.On) {
			if (!BtPrivacy.activeInHierarchy) {
				BtPrivacy.SetActive (true);
			}
		}
		if( TestConnect.Connected && RemoteCtrl.BtPrivacyShow == LoadRemotePolicy.ParentsControl.Off && BtPrivacy.activeInHierarchy ){
			BtPrivacy.SetActive(false);
		}
	}
}
