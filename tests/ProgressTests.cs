using UnityEngine;
using Xunit;

public class ProgressTests : Play {
	/// <summary>
	/// One frame for Awake and Start, the tap, then one more frame for the scene load.
	/// </summary>
	static string Opened(Component button) {
		Host.Frame();
		Host.Tap(button.gameObject);
		Host.Frame();
		return Application.loadedLevelName;
	}
	static ItemController Step(ItemController.State state, int value = 0) {
		ItemController step = Button().AddComponent<ItemController>();
		step.curentState = state;
		step.valueAction = value;
		return step;
	}
	static ButtonNotUI Send(string mess) {
		ButtonNotUI button = Button().AddComponent<ButtonNotUI>();
		button.mess = mess;
		return button;
	}

	[Fact]
	public void NextRaisesLevelOnlyFromTheLevelJustPlayedAndOpensLoading() {
		PlayerPrefs.SetInt("Level", 2);
		// From Level 2, Next with value 2 raises Level to 3 and sets Scene to value + 1.
		Assert.Equal("Loading", Opened(Step(ItemController.State.Next, 2)));
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.Equal(3, PlayerPrefs.GetInt("Scene"));
		// A value below the current level leaves Level alone but still sets Scene to 2.
		Opened(Step(ItemController.State.Next, 1));
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.Equal(2, PlayerPrefs.GetInt("Scene"));
	}

	[Fact]
	public void HomeChoseLevelCallNextAndCallHomeOpenTheirScenes() {
		Assert.Equal("Home", Opened(Step(ItemController.State.Home)));
		Assert.Equal("ChoseLevel", Opened(Step(ItemController.State.ChoseLevel)));
		Assert.Equal("Loading", Opened(Send("CallNext")));
		Assert.Equal("Home", Opened(Send("CallHome")));
	}

	[Fact]
	public void WaitingUnlocksLevel3FromLevel2AndOpensItsSceneAfterTheTime() {
		PlayerPrefs.SetInt("Level", 2);
		WaitingControl waiting = Obj().AddComponent<WaitingControl>();
		waiting.time = 2;
		waiting.nameScene = "Man3";
		// Level and Scene are already set at 1.9 s, while the scene itself opens only after the 2
		// s wait.
		Host.Run(1.9f);
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.Equal(3, PlayerPrefs.GetInt("Scene"));
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("Man3", Application.loadedLevelName);
	}
}
