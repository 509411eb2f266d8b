using UnityEngine;
using Xunit;

public class StepsTests : Play {
	[Fact]
	public void VisiableShowsTheNextStepPulsingWithItsColliderOnAndGoes() {
		GameObject next = Button("next"), first = Button("first");
		// The next step starts inactive with its collider off; Visiable must turn both on.
		next.collider2D.enabled = false;
		ItemController nextStep = next.AddComponent<ItemController>();
		next.SetActive(false);
		ItemController step = first.AddComponent<ItemController>();
		step.curentState = ItemController.State.Visiable;
		step.nextHelp = next;
		Host.Frame();
		Host.Tap(first);
		// 0.3 seconds is long enough for the pulse to push the scale above 1.
		Host.Run(0.3f);
		Assert.True(next.activeSelf && next.collider2D.enabled && nextStep.checkHelp);
		Assert.True(next.transform.localScale.y > 1);
		Assert.Null(GameObject.Find("first"));
	}

	[Fact]
	public void CallHelpPointsAtTheButtonTurnsItsColliderOnAndOthersOffAndPlaysTheCue() {
		GameObject other = Button("other"), target = Hint();
		target.transform.position = new Vector3(2, 0, 0);
		ButtonNotUI help = target.GetComponent<ButtonNotUI>();
		help.obHelp = Obj("pointer");
		help.posHelp = new Vector3(0, 1, 0);
		HelpController cue = target.GetComponent<HelpController>();
		cue.close = new[] { other };
		cue.source = target.AddComponent<AudioSource>();
		ButtonNotUI from = Button("from").AddComponent<ButtonNotUI>();
		from.mess = "CallHelpNext";
		from.obNextHelp = target;
		Host.Frame();
		Host.Tap(from.gameObject);
		Host.Run(0.3f);
		// Pointer goes to the target position plus posHelp: (2,0,0) + (0,1,0) = (2,1,0).
		Assert.Equal(new Vector3(2, 1, 0), help.obHelp.transform.position);
		Assert.True(target.collider2D.enabled && cue.source.isPlaying);
		Assert.False(other.collider2D.enabled);
		Assert.True(target.transform.localScale.y > 1);
	}

	[Fact]
	public void MultiHelpWalksASequenceStartingWithHiddenAndShow() {
		GameObject a = Obj("a"), b = Obj("b"), o = Button();
		b.SetActive(false);
		Animator animator = o.AddComponent<Animator>();
		PlaySoundController sound = o.AddComponent<PlaySoundController>();
		sound.source = o.AddComponent<AudioSource>();
		ItemController step = o.AddComponent<ItemController>();
		step.multiHelp = true;
		step.curentState = ItemController.State.HiddenAndShow;
		step.nextState = ItemController.State.RunAnimation;
		step.obAction = new[] { a, b, a };
		// Animator state starts at stateAnimation and goes up by one for each IsHelp-and-tap pass:
		// 3, then 4.
		step.stateAnimation = 3;
		step.checkWaiting = true;
		Host.Frame();
		Host.Tap(o);
		// The first tap hides a, shows b and turns the collider off until IsHelp is sent.
		Assert.False(a.activeSelf || o.collider2D.enabled);
		Assert.True(b.activeSelf && sound.source.isPlaying);
		foreach (int state in new[] { 3, 4 }) {
			o.SendMessage("IsHelp");
			Host.Tap(o);
			Assert.Equal(state, animator.GetInteger("state"));
		}
		Host.Run(6);
	}

	[Fact]
	public void HiddenFadesOver200FramesThenShowsTheNextHelp() {
		GameObject next = Obj("next"), o = Obj();
		next.SetActive(false);
		o.AddComponent<SpriteRenderer>();
		o.AddComponent<ItemController>().nextHelp = next;
		Host.Frame();
		o.SendMessage("Hidden");
		Host.Run(2);
		// The 200-frame fade is half done after two seconds here; the next help waits until alpha
		// reaches 0.
		Assert.Equal(0.5f, o.GetComponent<SpriteRenderer>().color.a, 3);
		Assert.False(next.activeSelf);
		Host.Run(2.1f);
		Assert.Equal(0, o.GetComponent<SpriteRenderer>().color.a);
		Assert.True(next.activeSelf);
	}

	[Fact]
	public void TheDialogStopsTimeAndSoundBouncesInItsButtonsQuitOrCloseItAndEscapeTogglesIt() {
		GameObject dialog = Obj("dialog"), panel = Obj("panel", dialog), camera = Obj("Main Camera");
		panel.transform.localPosition = new Vector3(0, 5, 0);
		dialog.AddComponent<StartDialog>().sub = panel;
		GameObject yes = Button("yes", panel), no = Button("no", panel), close = Button("close", dialog);
		yes.AddComponent<YesNoController>().yes = true;
		no.AddComponent<YesNoController>();
		close.AddComponent<ItemController>().curentState = ItemController.State.No;
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraFollow>().action = dialog;
		Host.Run(0.5f);
		// After 0.5 seconds time and audio are stopped and the panel is still between its start
		// height 5 and 0.
		Assert.True(Time.timeScale == 0 && AudioListener.pause);
		Assert.InRange(panel.transform.localPosition.y, 0.01f, 4.99f);
		Host.Run(0.6f);
		Assert.Equal(Vector3.zero, panel.transform.localPosition);
		Host.Tap(yes);
		Assert.True(Host.quit);
		Host.Tap(no);
		// No closes the dialog and restores time scale 1 and audio.
		Assert.False(dialog.activeSelf || AudioListener.pause);
		Assert.Equal(1, Time.timeScale);
		Host.Press(KeyCode.Escape);
		Host.Run(0.1f);
		Assert.True(dialog.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Host.Tap(close);
		Assert.False(dialog.activeSelf);
		Assert.Equal(1, Time.timeScale);
		// A second Escape press closes the dialog the first one opened.
		Host.Press(KeyCode.Escape);
		Host.Run(0.1f);
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.False(dialog.activeSelf);
	}
}
