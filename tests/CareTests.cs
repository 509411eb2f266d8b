using UnityEngine;
using Xunit;

public class CareTests : Play {
	/// <summary>
	/// Taken out of the scene list, so only its clones run and Find sees only "name(Clone)".
	/// </summary>
	static GameObject Food(string name) {
		GameObject food = Host.Prefab(Obj(name));
		food.AddComponent<SpriteRenderer>();
		ItemMan1 item = food.AddComponent<ItemMan1>();
		// Two sprites, since the test expects a fresh clone to show items[1].
		item.items = new[] { new Sprite(), new Sprite() };
		// These tags match the mouth and the hint object of the test below.
		item.tag = "mieng";
		item.helpTag = "hint";
		item.source = food.AddComponent<AudioSource>();
		return food;
	}
	static KetthucSk Ending(GameObject o) {
		KetthucSk end = o.AddComponent<KetthucSk>();
		end.obRun = Hint();
		end.effect = Host.Prefab(Obj("effect"));
		end.obClose = Obj("close");
		end.source = o.AddComponent<AudioSource>();
		return end;
	}

	[Fact]
	public void FoodReachesTheMouthWhichEatsItThenTheLockoutEndsAndTheHintPasses() {
		GameObject mouth = Obj("mouth"), hint = Hint();
		mouth.tag = "mieng";
		mouth.transform.position = new Vector3(2, 1, 0);
		Animator eating = mouth.AddComponent<Animator>();
		hint.tag = "hint";
		ButtonController feeder = Obj().AddComponent<ButtonController>();
		feeder.preItem = new[] { Food("milk"), Food("cake"), Food("fruit") };
		feeder.effect = Host.Prefab(Obj("effect"));
		// The first frame runs Awake and Start before any food is served.
		Host.Frame();
		feeder.UseMilk(1);
		Host.Frame();
		GameObject milk = GameObject.Find("milk(Clone)");
		Assert.Same(milk.GetComponent<ItemMan1>().items[1], SpriteOf(milk));
		// 1.1 s is 55 frames, enough for the milk to reach the mouth at (2, 1, 0).
		Host.Run(1.1f);
		Assert.Equal(mouth.transform.position, milk.transform.position);
		Assert.Equal(1, eating.GetInteger("state"));
		feeder.UseCake(0);
		// Nothing is expected at 2.8 s and the effect by 3.0 s, so the lockout ends inside that
		// 0.2 s window.
		Host.Run(2.8f);
		Assert.Null(GameObject.Find("cake(Clone)"));
		Assert.Null(GameObject.Find("effect(Clone)"));
		Host.Run(0.2f);
		Assert.NotNull(GameObject.Find("effect(Clone)"));
		Assert.Equal(0, eating.GetInteger("state"));
		Assert.True(hint.collider2D.enabled);
		feeder.UseFruit(0);
		Host.Run(1.1f);
		Assert.Equal(2, eating.GetInteger("state"));
	}

	[Fact]
	public void TheChildCriesAndLaughsWithSoundOnAndNotWithSoundOff() {
		GameObject tears = Obj("tears"), face = Obj("face"), child = Obj("child");
		UseImageControl look = Image(face, 2);
		Animator faceState = face.AddComponent<Animator>();
		CharacterController mood = child.AddComponent<CharacterController>();
		mood.khoc = child.AddComponent<AudioSource>();
		mood.cuoi = Obj().AddComponent<AudioSource>();
		mood.obKhoc = new[] { tears, face };
		mood.curentState = CharacterController.State.Khoc;
		// Hidden at the start, so the first frame's crying must show the tears.
		tears.SetActive(false);
		Host.Frame();
		Assert.True(mood.khoc.isPlaying && tears.activeSelf);
		Assert.Same(look.sprite[1], SpriteOf(face));
		Assert.Equal(1, faceState.GetInteger("state"));
		child.SendMessage("Cuoi");
		Assert.True(mood.cuoi.isPlaying);
		Assert.False(mood.khoc.isPlaying || tears.activeSelf);
		Assert.Same(look.sprite[0], SpriteOf(face));
		Assert.Equal(0, faceState.GetInteger("state"));
		// The test treats a Sound pref of 1 as sound off: crying then plays nothing and leaves the
		// tears hidden.
		PlayerPrefs.SetInt("Sound", 1);
		child.SendMessage("Khoc");
		Assert.False(mood.khoc.isPlaying || tears.activeSelf);
	}

	[Fact]
	public void TheCuffPulsesWithSoundFor4SecondsThenShowsTheReadingGoesBackAndPassesTheHint() {
		GameObject cuff = Obj("cuff");
		cuff.transform.position = new Vector3(1, 1, 0);
		ItemMan2 pressure = cuff.AddComponent<ItemMan2>();
		pressure.sub = Obj("reading");
		pressure.sub.SetActive(false);
		pressure.audio = Obj().AddComponent<AudioSource>();
		KetthucSk end = Ending(cuff);
		Host.Frame();
		// Moved after Start; the cuff is expected to end back at (1, 1, 0), where it stood then.
		cuff.transform.position = new Vector3(3, 3, 0);
		cuff.SendMessage("Run");
		Host.Run(2);
		// Still pulsing at 2 s and done by 4.1 s, so the pulse lasts about 4 s.
		Assert.True(cuff.transform.localScale.y > 1 && pressure.audio.isPlaying);
		Assert.False(pressure.sub.activeSelf);
		Host.Run(2.1f);
		Assert.Equal(new Vector3(1, 1, 1), cuff.transform.localScale);
		Assert.False(pressure.audio.isPlaying);
		Assert.True(pressure.sub.activeSelf && end.source.isPlaying);
		Assert.NotNull(GameObject.Find("effect(Clone)"));
		Host.Run(3.6f);
		Assert.Equal(new Vector3(1, 1, 0), cuff.transform.position);
		Assert.True(end.obRun.collider2D.enabled);
	}

	[Fact]
	public void TheMotherStepsDownOnTheScaleThenTheKgShowsAndTheEndEventBringsHerBackUp() {
		GameObject mother = Obj("mother");
		mother.tag = "mommy";
		mother.transform.position = new Vector3(0, 2, 0);
		MommyController weigh = mother.AddComponent<MommyController>();
		weigh.kg = Obj("kg");
		weigh.kg.SetActive(false);
		// Two endings: one closed by EndEventKg, the other by EndEvent.
		KetthucSk end = Ending(Obj()), other = Ending(Obj());
		Host.Frame();
		mother.SendMessage("CallCan");
		Host.Run(0.9f);
		Assert.False(weigh.kg.activeSelf);
		Host.Run(0.2f);
		// The mother starts at y 2 and is expected to step down to exactly 0.36 within 1.1 s.
		Assert.Equal(0.36f, mother.transform.position.y);
		Assert.True(weigh.kg.activeSelf);
		end.EndEventKg();
		Host.Run(1.1f);
		Assert.Equal(2, mother.transform.position.y);
		// obClose == null holds once it is destroyed, through Object's == operator.
		Assert.True(end.obRun.collider2D.enabled && end.source.isPlaying && end.obClose == null);
		other.EndEvent();
		Host.Frame();
		Assert.True(other.obRun.collider2D.enabled && other.source.isPlaying && other.obClose == null);
	}
}
