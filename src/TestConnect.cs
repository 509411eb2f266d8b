using UnityEngine;
using System.Collections;

/// <summary>
/// Sits on LoadAdsApp: asks url every few seconds; Connected follows the last answer
/// (true without error, false on an error).
/// </summary>
public class TestConnect : MonoBehaviour {
	public string url;
	public bool Connected;
	// Use this for initialization
	void Start () {
		InvokeRepeating ("Check", 0, 3);
	}
	void Check(){
		StartCoroutine (CheckConnect ());
	}
	IEnumerator CheckConnect(){
		WWW www = new WWW (url);
		yield return www;
		Connected = www.error == null;
	}
	public bool InternetConnect(){
		return Application.internetReachability != NetworkReachability.NotReachable;
	}
}
