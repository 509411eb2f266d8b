using UnityEngine;
using Xunit;

public class LevelSelectTests : Play {
	static LevelController Level(int level) {
		GameObject button = Obj("level" + level);
		button.AddComponent<Collider2D>();
		LevelController controller = button.AddComponent<LevelController>();
		controller.level = level;
		controller.ani = button.AddComponent<Animator>();
		// Two pictures per button; GetChild(1) is the "front" one the test reads.
		Image(Obj("back", button), 2);
		Image(Obj("front", button), 2);
		return controller;
	}

	[Fact]
	public void UnlockedLevelsShowSprite1AndOpenLoadingWhenTapped() {
		// With Level 2, level 2 counts as open (sprite 1) and level 3 as locked (sprite 0), and
		// tapping it opens nothing.
		PlayerPrefs.SetInt("Level", 2);
		LevelController two = Level(2), three = Level(3);
		Host.Frame();
		UseImageControl image = two.transform.GetChild(1).GetComponent<UseImageControl>();
		Assert.Same(image.sprite[1], SpriteOf(image.gameObject));
		image = three.transform.GetChild(1).GetComponent<UseImageControl>();
		Assert.Same(image.sprite[0], SpriteOf(image.gameObject));
		Host.Tap(three.gameObject);
		// LoadLevel takes effect only at the end of a frame.
		Host.Frame();
		Assert.Equal("", Application.loadedLevelName);
		Host.Tap(two.gameObject);
		Host.Frame();
		Assert.Equal(2, PlayerPrefs.GetInt("Scene"));
		Assert.Equal("Loading", Application.loadedLevelName);
	}
}
