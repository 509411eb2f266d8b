using System;
using UnityEngine;
using Xunit;

public class ToyTests : Play {
	[Fact]
	public void EachTapHangsACopyWithTheNextSpriteOffOldKeepsOneAndTheEndShowsTheMenusOnce() {
		App();
		Obj("Main Camera").AddComponent<FullScreen>();
		// item is a prefab; each tap on ui hangs a new copy under holder.
		GameObject holder = Obj("holder"), item = Host.Prefab(Obj("item")), ui = Button("ui");
		item.tag = "item";
		UseImageControl look = Image(item, 3);
		item.GetComponent<SpriteRenderer>().sprite = look.sprite[0];
		Man6Control old = item.AddComponent<Man6Control>();
		old.tag = "item";
		old.tagui = ui.tag = "ui";
		old.effect = Host.Prefab(Obj("effect"));
		Man6Control control = ui.AddComponent<Man6Control>();
		control.preItem = item;
		control.parent = holder;
		control.size = 2;
		control.isEnd = true;
		control.menu1 = Obj("menu1");
		control.menu2 = Obj("menu2");
		control.menu1.SetActive(false);
		control.menu2.SetActive(false);
		Host.Frame();
		Assert.True(MyAdsManager.banner.shown);
		bool first = true;
		// Sprite index of each copy: the first two keep sprite 0, then each copy takes the next of
		// three sprites and wraps to 0.
		foreach (int sprite in new[] { 0, 0, 1, 2, 0 }) {
			Host.Tap(ui);
			// Menus show only after the first tap; menu1 is switched off so a second showing would
			// be caught.
			Assert.Equal(first, control.menu1.activeSelf && control.menu2.activeSelf);
			control.menu1.SetActive(first = false);
			Host.Frame();
			GameObject copy = holder.transform.GetChild(holder.transform.childCount - 1).gameObject;
			Assert.Same(look.sprite[sprite], SpriteOf(copy));
			Assert.False(ui.collider2D.enabled);
			// OffOld leaves a single "item"-tagged object and turns the ui collider back on.
			copy.SendMessage("OffOld");
			Host.Frame();
			Assert.Single(GameObject.FindGameObjectsWithTag("item"));
			Assert.True(ui.collider2D.enabled);
		}
		// The banner is hidden once the sequence is done.
		Assert.False(MyAdsManager.banner.shown);
	}

	[Fact]
	public void TheWalkmanHintsPlaysMusicAndAfter5SecondsHintsNextAndFreesTheOtherToys() {
		GameObject toy = Button("toy"), next = Hint(), walkman = Button("walkman"), shelf = Obj("shelf");
		walkman.AddComponent<Animator>();
		AudioSource sound = walkman.AddComponent<AudioSource>();
		PlayWalkMen play = walkman.AddComponent<PlayWalkMen>();
		play.effmusic = Obj("notes");
		play.active = new[] { toy };
		play.next = next;
		play.obHelp = Obj("pointer");
		play.posHelp = new Vector3(0, 1, 0);
		play.source = Obj().AddComponent<AudioSource>();
		shelf.tag = "walkmen";
		UseSubGameobject sub = shelf.AddComponent<UseSubGameobject>();
		sub.subItems = new[] { walkman, toy };
		sub.tuongtac = new[] { Obj("other") };
		ButtonNotUI toyButton = toy.AddComponent<ButtonNotUI>();
		walkman.SetActive(false);
		play.effmusic.SetActive(false);
		Host.Frame();
		// ActiveWalkmen must run before CallHelp; it shows the walkman and switches off the other
		// interactions.
		sub.ActiveWalkmen();
		play.CallHelp();
		Assert.True(walkman.activeSelf && walkman.GetComponent<Animator>().GetBool("Play"));
		Assert.False(sub.tuongtac[0].activeSelf || toy.collider2D.enabled);
		Assert.Equal(new Vector3(0, 1, 0), play.obHelp.transform.position);
		Host.Tap(walkman);
		Assert.True(play.effmusic.activeSelf && sound.isPlaying && play.source.isPlaying);
		Assert.False(play.obHelp.activeSelf || walkman.collider2D.enabled);
		// 5.1 seconds passes the five-second wait, after which the next hint and the toys are
		// freed.
		Host.Run(5.1f);
		Assert.True(next.collider2D.enabled && toy.collider2D.enabled);
		Assert.False(toyButton.isHelp || sub.isHelp);
	}

	static UseSubGameobject Foam(params GameObject[] then) {
		UseSubGameobject foam = Obj("foam").AddComponent<UseSubGameobject>();
		foam.subItems = new[] { Obj("bubble") };
		foam.subItems[0].AddComponent<SpriteRenderer>();
		// tuongtac[0] is the foam itself, followed by whatever comes after it in then.
		foam.tuongtac = new GameObject[then.Length + 1];
		foam.tuongtac[0] = foam.gameObject;
		then.CopyTo(foam.tuongtac, 1);
		return foam;
	}

	[Fact]
	public void TheShowerFadesEachFoamThenHintsAndItsSecondTurnBringsBackTheToys() {
		GameObject shower = Hint("shower"), water = Obj("water"), next = Hint();
		shower.collider2D.enabled = true;
		ButtonNotUI button = shower.GetComponent<ButtonNotUI>();
		button.mess = "CallVoisen";
		button.obRun = water;
		PlaySoundController sound = water.AddComponent<PlaySoundController>();
		sound.source = water.AddComponent<AudioSource>();
		sound.time = 1;
		UseSubGameobject toys = Foam();
		toys.subItems[0].SetActive(false);
		// The first foam leads back to the shower; the second brings back the toys and then the
		// next hint.
		UseSubGameobject first = Foam(shower), second = Foam(toys.gameObject, next);
		button.obClose = new[] { first.gameObject, second.gameObject };
		water.SetActive(false);
		Host.Frame();
		Host.Tap(shower);
		Assert.True(water.activeSelf);
		Assert.False(shower.collider2D.enabled || sound.source.isPlaying);
		// Seven seconds covers the foam fade and the delayed sound.
		Host.Run(7);
		Assert.True(sound.source.isPlaying && shower.collider2D.enabled);
		Assert.False(first.gameObject.activeSelf || toys.subItems[0].activeSelf);
		Host.Tap(shower);
		Host.Run(7);
		Assert.Equal(0, second.subItems[0].GetComponent<SpriteRenderer>().color.a);
		Assert.True(toys.subItems[0].activeSelf && next.collider2D.enabled);
	}

	[Fact]
	public void CreamAndMosquitoChangeOnlyAnItchySpot() {
		GameObject itch = Button("itch"), other = Button("other"), cream = Obj(), mosquito = Obj();
		itch.tag = "ngua";
		UseImageControl look = Image(itch, 2);
		Image(other, 2);
		itch.renderer.enabled = other.renderer.enabled = false;
		cream.AddComponent<KemController>();
		MuoiControll buzz = mosquito.AddComponent<MuoiControll>();
		buzz.audio = mosquito.AddComponent<AudioSource>();
		Host.Frame();
		Assert.True(buzz.audio.isPlaying);
		// Untagged spots ignore cream and mosquito; only the "ngua" tag reacts.
		Host.Contact(cream, other);
		Host.Contact(mosquito, other);
		Assert.Null(SpriteOf(other));
		Assert.False(other.renderer.enabled);
		Host.Contact(cream, itch);
		Host.Contact(mosquito, itch);
		Assert.Same(look.sprite[1], SpriteOf(itch));
		Assert.True(itch.renderer.enabled);
	}

	[Fact]
	public void TappingTheInstrumentSpawnsANoteThatPlaysAClipAndIsGoneAt2Seconds() {
		GameObject note = Host.Prefab(Obj("note")), drum = Button("drum");
		note.AddComponent<AudioSource>();
		UseSubMusic music = note.AddComponent<UseSubMusic>();
		// Eight clips; the note plays one of them.
		music.clips = Array.ConvertAll(new int[8], i => new AudioClip());
		drum.AddComponent<DanControl>().preOb = note;
		Host.Tap(drum);
		Host.Frame();
		AudioSource played = GameObject.Find("note(Clone)").audio;
		Assert.True(played.isPlaying);
		Assert.Contains(played.clip, music.clips);
		// 1.9 and 0.2 seconds straddle the two-second life of the note.
		Host.Run(1.9f);
		Assert.NotNull(GameObject.Find("note(Clone)"));
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("note(Clone)"));
	}

	[Fact]
	public void ChangingTheItemCyclesItsSpritesAndOnlyTheFirstChangeRaisesTheHint() {
		UseImageControl shirt = Image(Obj("shirt"), 3);
		GameObject next = Button("next"), change = Button("change");
		next.collider2D.enabled = false;
		ItemController step = next.AddComponent<ItemController>();
		ButtonNotUI button = change.AddComponent<ButtonNotUI>();
		button.mess = "CallChangeItem";
		button.obRun = shirt.gameObject;
		button.obClose = new[] { Host.Prefab(Obj("sparkle")), next };
		Host.Frame();
		foreach (int sprite in new[] { 1, 2, 0 }) {
			Host.Tap(change);
			Assert.Same(shirt.sprite[sprite], SpriteOf(shirt.gameObject));
			// Only the first change, to sprite 1, raises the hint; resetting checkHelp each pass
			// catches any later raise.
			Assert.Equal(sprite == 1, step.checkHelp);
			Assert.True(next.collider2D.enabled && step.checkWaiting);
			step.checkHelp = false;
		}
		Assert.NotNull(GameObject.Find("sparkle(Clone)"));
	}
}
