using UnityEngine;
using System.Collections;
using System.Xml;

/// <summary>
/// Sits on LoadAdsApp: when its control is "on", loads one app picked at random from the XML list
/// (apps/app with id and image) into the store id and the sprite, for the start or for the end.
/// </summary>
public class LoadXmlImage : MonoBehaviour {
	public Sprite mySprite;
	public string GooglePlayId;
	public Sprite mySpriteEnd;
	public string GooglePlayIdEnd;

	public void ParseDataServer(string list, string control){
		if (control == "on") {
			StartCoroutine (LoadApp (list, true));
		}
	}
	public void ParseDataServerEnd(string list, string control){
		if (control == "on") {
			StartCoroutine (LoadApp (list, false));
		}
	}
	IEnumerator LoadApp(string list, bool isFirst){
		WWW www = new WWW (list);
		yield return www;
		if (www.error != null) {
			yield break;
		}
		XmlDocument doc = new XmlDocument ();
		doc.LoadXml (www.text);
		XmlNodeList apps = doc.GetElementsByTagName ("app");
		XmlElement app = (XmlElement)apps [Random.Range (0, apps.Count)];
		if (isFirst) {
			GooglePlayId = app.GetAttribute ("id");
		} else {
			GooglePlayIdEnd = app.GetAttribute ("id");
		}
		WWW image = new WWW (app.GetAttribute ("image"));
		yield return image;
		if (image.error != null) {
			yield break;
		}
		Texture2D texture = image.texture;
		Sprite sprite = Sprite.Create (texture, new Rect (0, 0, texture.width, texture.height), new Vector2 (0.5f, 0.5f));
		if (isFirst) {
			mySprite = sprite;
		} else {
			mySpriteEnd = sprite;
		}
	}
}
