/*
 * Fetches settings text from LinkServer at start, then from LinkServerForEnd. It lives across
 * scene loads so others can read the parsed flags. Each reply is split on '|' into key=value
 * fields. The values go to LoadXmlImage and LoadAdsInApp on "LoadAdsApp"; the first reply also
 * sets caseToUse, loadTime, showTime and two show flags. A failed request leaves the defaults.
 */
using UnityEngine;
using System.Collections;

public class LoadRemotePolicy : MonoBehaviour {
	
	
	public enum ParentsControl      {Off, On}
	public enum PolicyControl       {Off, On}
	public int caseToUse = 2;
	
	public string LinkServer;
	public string LinkServerForEnd;
	
	public int loadTime=5;
	public int showTime=2;
	private string StringData;
	public ParentsControl BtPrivacyShow;
	public PolicyControl PolicyShow = PolicyControl.On;
	private bool CountTime;
	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad(this.gameObject);
	}
	void Start () {
		RequestFromServer ();
		// CancelInvoke in delayEndDownload ends the repeat after its first run, so the second
		// request goes out once, three seconds after Start, even if the first is still pending.
		InvokeRepeating ("delayEndDownload", 3, 3);
	}
	void delayEndDownload(){
		CancelInvoke ();
		RequestFromServer2 ();
		Debug.Log ("DOWNLOAD END");
	}
	public void RequestFromServer2(){
		WWW www = new WWW(LinkServerForEnd);
		StartCoroutine(WaitForRequestData2(www));
	}
	IEnumerator WaitForRequestData2(WWW www){
		yield return www;
		if(www.error == null){
			StringData = www.text;
			ParseDataServerEnd(StringData);
		}
	}
	void ParseDataServerEnd(string data){
		// Here fields 0 and 1 are the ads control and list, and 2 and 3 are the image control and
		// list. Each value is element 1 of the field split on '='.
		string[] avs = data.Split("|"[0]);
		string[] xmlimageControl = avs [2].Split("="[0]);
		string[] xmlimageList = avs [3].Split("="[0]);
		GameObject.Find ("LoadAdsApp").GetComponent<LoadXmlImage> ().ParseDataServerEnd (xmlimageList[1], xmlimageControl [1]);
		string[] adsInappControl = avs [0].Split("="[0]);
		string[] adsInappList = avs [1].Split("="[0]);
		GameObject.Find ("LoadAdsApp").GetComponent<LoadAdsInApp> ().ParseDataServerEnd (adsInappControl[1], adsInappList[1]);
	}
	
	public void RequestFromServer(){
		WWW www = new WWW(LinkServer);
		StartCoroutine(WaitForRequestData(www));
	}
	IEnumerator WaitForRequestData(WWW www){
		yield return www;
		if(www.error == null){
			StringData = www.text;
			ParseDataServer(StringData);
		}
	}
	void ParseDataServer(string data){
		// Fields by position: 0 privacy, 1 policy, 2 ads case, 3 load time, 4 show time, 5 and 6
		// ads, 7 and 8 images. A flag is On only for the exact text "on".
		string [] avs = data.Split("|"[0]);
		string[] privacy = avs [0].Split("="[0]);
		string[] policy = avs [1].Split("="[0]);
		string isOn = "on";
		string[] loadtime = avs [3].Split("="[0]);
		string[] showtime = avs [4].Split("="[0]);
		string[] useAds = avs [2].Split("="[0]);
		caseToUse=int.Parse (useAds [1]);
		loadTime = int.Parse (loadtime[1]);
		showTime = int.Parse (showtime[1]);
		string[] xmlimageControl = avs [7].Split("="[0]);
		string[] xmlimageList = avs [8].Split("="[0]);
		GameObject.Find ("LoadAdsApp").GetComponent<LoadXmlImage> ().ParseDataServer (xmlimageList[1], xmlimageControl [1]);
		string[] adsInappControl = avs [5].Split("="[0]);
		string[] adsInappList = avs [6].Split("="[0]);
		GameObject.Find ("LoadAdsApp").GetComponent<LoadAdsInApp> ().ParseDataServer (adsInappControl[1], adsInappList[1]);
		if (privacy[1].Equals(isOn)) {
			BtPrivacyShow = ParentsControl.On;
		} else{
			BtPrivacyShow = ParentsControl.Off;
		}
		if (policy[1].Equals(isOn)) {
			PolicyShow = PolicyControl.On;
		} else{
			PolicyShow = PolicyControl.Off;
		}
		
	}
	void Update () {
	}
}
