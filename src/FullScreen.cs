using UnityEngine;

/// <summary>
/// On "Main Camera": shows the banner on start unless EnableBanner was turned off.
/// </summary>
public class FullScreen : MonoBehaviour {
	public bool EnableBanner = true;
	// Use this for initialization
	void Start () {
		if (EnableBanner) {
			MyAdsManager.ShowBanner ();
		}
	}
}
