/*
 * Checks that the menu scene opens with its panels closed, a visible cursor and normal time. It
 * also checks that the start button resets the saved-progress statics and loads the chosen scene
 * one frame later.
 */
using UnityEngine;
using UnityStandIn;
using Xunit;

public class StartTests : SceneTest
{
	[Fact]
	public void MenuStartsClosedAndStartLoadsTheChosenSceneWithProgressReset ()
	{
		Scenes.Menu menu = null;
		int built = -1;
		// Records every built index; only scene 0 builds a menu, so loading scene 4 leaves menu
		// holding the old one.
		EngineHost.BuildScene = index => { built = index; if (index == 0) menu = Scenes.BuildMenu (); };
		// The cursor is hidden and time stopped beforehand, so the assertions show that opening
		// the menu restores both.
		Cursor.visible = false;
		Time.timeScale = 0;
		EngineHost.LoadScene (0);
		EngineHost.Step ();
		Assert.False (menu.optionsPanel.activeSelf);
		Assert.False (menu.question.activeSelf);
		Assert.True (Cursor.visible);
		Assert.Equal (1, Time.timeScale);

		DodsColorsScript.level1 = DodsColorsScript.level5 = DodsColorsScript.level9 = 1;
		DodsColorsScript.redValue = DodsColorsScript.greenValue = DodsColorsScript.blueValue = 0.25f;
		GameMenuExitScript.gameSaved = true;
		GameMenuExitScript.saveName = "old";
		// One click sound and the statics are reset at once, but loadedLevel stays 0 until the
		// next frame.
		menu.menu.StartBtn (4);
		Assert.Equal ("click", Assert.Single (EngineHost.OneShots (menu.menu.GetComponent<AudioSource> ())).name);
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (new[] { 0, 0, 0 }, new[] { DodsColorsScript.level1, DodsColorsScript.level5, DodsColorsScript.level9 });
		Assert.Equal (new[] { 1f, 1f, 1f }, new[] { DodsColorsScript.redValue, DodsColorsScript.greenValue, DodsColorsScript.blueValue });
		Assert.False (GameMenuExitScript.gameSaved);
		Assert.Equal ("", GameMenuExitScript.saveName);

		EngineHost.Step ();
		Assert.Equal (4, Application.loadedLevel);
		Assert.Equal (4, built);
		// The menu component went away with the old scene, so Unity's null comparison is true.
		Assert.True (menu.menu == null);
		NoErrors ();
	}
}
