/*
 * Tests the menu scripts under the stub Engine, reading Application.loadedLevelName and
 * quitRequested for the scene changes they ask for. It covers the main menu and its back key,
 * LevelManager unlocking buttons from the saved LastSubmittedLevel, the tutorial's delayed play
 * button, the level-end Manager and ReturnMain.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest {

	[Fact]
	public void MainMenuOpensLevelSelectionAndBackQuits()
	{
		// Back, still held from the scene that loaded the menu, does not quit it.
		Input.keys.Add(KeyCode.Escape);
		Engine.Frame(0.1f);
		MainMenu menu = Add<MainMenu>("MainMenu");
		// Escape was already in keysLastFrame after the previous frame, so GetKeyDown is false
		// here and the menu does not quit.
		Engine.Frame(0.1f);
		Assert.False(Application.quitRequested);
		Input.keys.Clear();
		Engine.Frame(0.1f);

		menu.Levels();
		Assert.Equal("LevelSelection", Application.loadedLevelName);

		PressBack();
		Assert.True(Application.quitRequested);
	}

	// The buttons Level2 to Level9, locked as the scene holds them.
	static Button[] LevelButtons(LevelManager manager)
	{
		Button[] buttons = Enumerable.Range(2, 8).Select(level => Add<Button>("Level" + level)).ToArray();
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i].interactable = false;
			// Each button goes through reflection into LevelManager's public field of the same
			// name, Level2 to Level9. A field missing by that name gives null here, and the call
			// then throws.
			typeof(LevelManager).GetField(buttons[i].gameObject.name).SetValue(manager, buttons[i]);
		}
		return buttons;
	}

	[Fact]
	public void SavedLevelUnlocksTheButtonsUpToTheNextLevel()
	{
		PlayerPrefs.SetInt("LastSubmittedLevel", 3);
		LevelManager manager = Add<LevelManager>("LevelManager");
		Button[] buttons = LevelButtons(manager);
		Engine.Frame(0.1f);
		// A saved level of 3 unlocks Level2, Level3 and Level4, the first three buttons.
		Assert.Equal(new[] { true, true, true, false, false, false, false, false }, buttons.Select(button => button.interactable));

		manager.OpenLevel("Level4");
		Assert.Equal("Level4", Application.loadedLevelName);

		PressBack();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void WithNoSavedLevelEveryButtonStaysLocked()
	{
		Button[] buttons = LevelButtons(Add<LevelManager>("LevelManager"));
		Engine.Frame(0.1f);
		Assert.All(buttons, button => Assert.False(button.interactable));
	}

	[Fact]
	public void TutorialShowsPlayAfterThreeSecondsAndStartsLevel1()
	{
		Tutorial tutorial = Add<Tutorial>("Tutorial");
		tutorial.PlayButton = new GameObject("PlayButton");
		Engine.Frame(0);
		Engine.Frame(2.5f);
		Assert.False(tutorial.PlayButton.activeSelf);
		// Game time goes 0, 2.5, 3.0: the play button is still hidden at 2.5 s and shown once 3 s
		// is reached.
		Engine.Frame(0.5f);
		Assert.True(tutorial.PlayButton.activeSelf);

		tutorial.LetsPlay();
		Assert.Equal(1, PlayerPrefs.GetInt("TutorialIsActive"));
		Assert.Equal("Level1", Application.loadedLevelName);

		PressBack();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelEndMenuRestoresTimeAndLoadsTheChosenLevel()
	{
		Time.timeScale = 0;
		Manager manager = Add<Manager>("Manager");
		// With timeScale 0 the frame's deltaTime is 0, but Start still runs, and afterwards the
		// scale is back to 1.
		Engine.Frame(0.1f);
		Assert.Equal(1, Time.timeScale);

		manager.PlayAgain("Level2");
		Assert.Equal("Level2", Application.loadedLevelName);
		manager.NextLevel("Level3");
		Assert.Equal("Level3", Application.loadedLevelName);
		manager.ReturnMainMenu();
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void SceneButtonOpensItsSceneAndBackLoadsMenu()
	{
		ReturnMain button = Add<ReturnMain>("ReturnMain");
		button.OpenScene("Tutorial");
		Assert.Equal("Tutorial", Application.loadedLevelName);

		PressBack();
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
