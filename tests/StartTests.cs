using UnityEngine;
using Xunit;

public class StartTests : Play {
	[Fact]
	public void TermsStayUntilAcceptedThenIntroOpensAndTheAcceptIsRemembered() {
		GameObject terms = Obj("terms"), game = Obj("game");
		game.AddComponent<CheckRun>().intro = terms;
		TermsOfUse read = Button("read", terms).AddComponent<TermsOfUse>();
		read.url = "https://example.org/terms";
		Button("ok", terms).AddComponent<TermsOfUse>().ok = true;
		// Terms start inactive; CheckRun shows them and hides the game while no accept is stored.
		terms.SetActive(false);
		Host.Frame();
		Assert.True(terms.activeSelf);
		Assert.False(game.activeSelf);
		Host.Tap(read.gameObject);
		Assert.Equal(new[] { read.url }, Host.urls);
		Host.Tap(GameObject.Find("ok"));
		Host.Frame();
		Assert.Equal("Intro", Application.loadedLevelName);
		// Fresh objects after the accept: the stored accept now keeps terms hidden and the game
		// shown.
		terms = Obj("terms");
		game = Obj("game");
		game.AddComponent<CheckRun>().intro = terms;
		Host.Frame();
		Assert.False(terms.activeSelf);
		Assert.True(game.activeSelf);
	}

	[Fact]
	public void IntroVoiceIsSilentAtOneSecondAndPlayingAtTwo() {
		GameObject voice = Obj();
		AudioSource source = voice.AddComponent<AudioSource>();
		voice.AddComponent<intro>();
		// The two one-second runs straddle the voice delay: silent at one second, playing at two.
		Host.Run(1);
		Assert.False(source.isPlaying);
		Host.Run(1);
		Assert.True(source.isPlaying);
	}

	[Fact]
	public void TappingTheSoundButtonFlipsSoundItsSpriteAndTheMusic() {
		GameObject button = Button();
		button.AddComponent<SpriteRenderer>();
		SoundController sound = button.AddComponent<SoundController>();
		sound.on = new Sprite();
		sound.off = new Sprite();
		GameObject music = Obj();
		AudioSource source = music.AddComponent<AudioSource>();
		music.AddComponent<SoundBackground>().source = source;
		Host.Frame();
		Assert.Same(sound.on, SpriteOf(button));
		Assert.True(source.isPlaying);
		Host.Tap(button);
		Host.Frame();
		// Per these asserts, PlayerPrefs "Sound" 1 means muted and 0 means on.
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Same(sound.off, SpriteOf(button));
		Assert.False(source.isPlaying);
		Host.Tap(button);
		Host.Frame();
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.Same(sound.on, SpriteOf(button));
		Assert.True(source.isPlaying);
	}
}
