using UnityEngine;

/// <summary>
/// Sits on LoadAdsApp: keeps whether in-app ads are on and their list, for the start and the end.
/// </summary>
public class LoadAdsInApp : MonoBehaviour {
	public bool isOn;
	public string list;
	public bool isOnEnd;
	public string listEnd;

	public void ParseDataServer(string control, string list){
		isOn = control == "on";
		this.list = list;
	}
	public void ParseDataServerEnd(string control, string list){
		isOnEnd = control == "on";
		listEnd = list;
	}
}
