/*
 * Runs the game's scripts in Host frames, in the order they need. All components go on one object
 * before any frame runs, so the first frame awakens and starts them all. The ChoseLevel load
 * queued just after that happens at the end of the first frame. Each scene name maps to a builder
 * that Host runs when that scene loads. After one second of frames the policy's settings are
 * printed, then Level1 is tapped and frames run until Man1 loads.
 */
using System;
using System.IO;
using UnityEngine;

// The start: plays the engine's part. It builds the persistent "LoadAdsApp", the scenes ChoseLevel,
// Loading and Man1 with the objects their scripts look up, taps level 1 and runs until Man1 opens.
class Program {
	static string Url(string file) {
		return new Uri(Path.Combine(AppContext.BaseDirectory, file)).AbsoluteUri;
	}
	static void Main() {
		GameObject app = new GameObject("LoadAdsApp");
		LoadRemotePolicy policy = app.AddComponent<LoadRemotePolicy>();
		policy.LinkServer = Url("settings.txt");
		policy.LinkServerForEnd = Url("settingsEnd.txt");
		app.AddComponent<TestConnect>().url = Url("settings.txt");
		app.AddComponent<LoadXmlImage>();
		app.AddComponent<LoadAdsInApp>();
		app.AddComponent<MyAdsManager>().moreGameUrl = "market://search?q=pub:example";
		Host.Scene("ChoseLevel", ChoseLevel);
		Host.Scene("Loading", Loading);
		Host.Scene("Man1", () => {
			Console.WriteLine("scene: Man1");
			new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		});
		Application.LoadLevel("ChoseLevel");
		// With the default step of 0.02 this is 50 frames.
		Host.Run(1);
		Console.WriteLine("settings: case " + policy.caseToUse + ", load time " + policy.loadTime + ", show time " + policy.showTime
			+ ", privacy button " + policy.BtPrivacyShow + ", policy " + policy.PolicyShow);
		Host.Tap(GameObject.Find("Level1"));
		// Caps the wait at 1000 frames, 20 seconds at the default step, in case Man1 never loads.
		for (int i = 0; i < 1000 && Application.loadedLevelName != "Man1"; i++) Host.Frame();
		Console.WriteLine("interstitials shown: " + MyAdsManager.GetNumAdsShow());
	}
	static void ChoseLevel() {
		Console.WriteLine("scene: ChoseLevel");
		for (int level = 1; level <= 3; level++) {
			GameObject button = new GameObject("Level" + level);
			button.AddComponent<Collider2D>();
			LevelController controller = button.AddComponent<LevelController>();
			controller.level = level;
			controller.ani = button.AddComponent<Animator>();
			Picture(button, "Locked", "Open");
			Picture(button, "Number", "Number open");
		}
		GameObject sound = Picture(null, "Sound on", "Sound off");
		sound.AddComponent<Collider2D>();
		SoundController toggle = sound.AddComponent<SoundController>();
		// Index 0 and 1 follow the order of names passed to Picture, so on is the "Sound on"
		// sprite.
		toggle.on = sound.GetComponent<UseImageControl>().sprite[0];
		toggle.off = sound.GetComponent<UseImageControl>().sprite[1];
	}
	static GameObject Picture(GameObject parent, params string[] sprites) {
		GameObject o = new GameObject("Picture");
		if (parent != null) o.transform.parent = parent.transform;
		o.AddComponent<SpriteRenderer>();
		o.AddComponent<UseImageControl>().sprite = Array.ConvertAll(sprites, name => new Sprite { name = name });
		return o;
	}
	static void Loading() {
		Console.WriteLine("scene: Loading");
		new GameObject("Canvas");
		new GameObject("ImageLoad").AddComponent<Animator>();
		new GameObject("Loading").AddComponent<Loading>();
	}
}
