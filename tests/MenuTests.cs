/*
 * Tests the main menu, map, credits, loading screen and in-level menus by building their scenes
 * through an EngineHost hook and driving them with taps, keys, toggles and engine steps. The
 * constructor resets every static setting the scenes read, such as graphics level, effect flags,
 * volumes, resolution index, path progress and shirt colour. It also maps scene 0 to
 * Scenes.BuildMenu and scene 1 to Scenes.BuildMap. Tests that need other scenes either add to that
 * hook with += or replace it. Load pairs LoadScene with one Step, so the scene's start-up code has
 * run before any assertion.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandIn;
using Xunit;

public class MenuTests : SceneTest
{
	Scenes.Menu menu;
	Scenes.Map map;

	public MenuTests ()
	{
		GraphicsScript.graph = 6;
		GraphicsScript.bloomBool = GraphicsScript.antialiasingBool = GraphicsScript.vignetteBool = true;
		GraphicsScript.edgeBool = GraphicsScript.depthBool = GraphicsScript.motionBool = GraphicsScript.showLanguagePanel = true;
		AudioChanger.volume = AudioChanger.musicVolume = 1;
		resolutionSettingsMainMenu.dropValue = 0;
		DodsColorsScript.level1 = DodsColorsScript.level2 = DodsColorsScript.level3 = DodsColorsScript.level4 = DodsColorsScript.level5 = 0;
		DodsColorsScript.level6 = DodsColorsScript.level7 = DodsColorsScript.level8 = DodsColorsScript.level9 = 0;
		DodsColorsScript.redValue = DodsColorsScript.greenValue = DodsColorsScript.blueValue = 1;
		GameMenuExitScript.gameSaved = false;
		// Only scenes 0 and 1 build anything here, and the built objects are kept in menu and map
		// for the assertions.
		EngineHost.BuildScene = i => { if (i == 0) menu = Scenes.BuildMenu (); else if (i == 1) map = Scenes.BuildMap (); };
	}

	static void Load (int scene) { EngineHost.LoadScene (scene); EngineHost.Step (); }

	/// <summary>
	/// Effect flags in the same order as menu.effects and the camera effect types, so whole
	/// sequences can be compared.
	/// </summary>
	static bool[] Flags () => new[] { GraphicsScript.bloomBool, GraphicsScript.antialiasingBool, GraphicsScript.vignetteBool,
		GraphicsScript.edgeBool, GraphicsScript.depthBool, GraphicsScript.motionBool };

	[Fact]
	public void MenuEscapeExitNoOptionsAndQuit ()
	{
		Load (0);
		mainMenuScript s = menu.menu;
		// The first Cancel opens the quit question and the second closes it; once the options
		// panel is open, Cancel closes options, load and question together.
		EngineHost.Tap ("Cancel");
		Assert.True (menu.question.activeSelf);
		EngineHost.Tap ("Cancel");
		Assert.False (menu.question.activeSelf);
		s.optionsButton ();
		menu.loadPanel.SetActive (true);
		EngineHost.Tap ("Cancel");
		Assert.False (menu.optionsPanel.activeSelf || menu.loadPanel.activeSelf || menu.question.activeSelf);

		menu.loadPanel.SetActive (true);
		menu.question.SetActive (true);
		s.optionsButton ();
		Assert.True (menu.optionsPanel.activeSelf);
		Assert.False (menu.loadPanel.activeSelf || menu.question.activeSelf);
		menu.loadPanel.SetActive (true);
		s.exit ();
		Assert.True (menu.question.activeSelf);
		Assert.False (menu.optionsPanel.activeSelf || menu.loadPanel.activeSelf);
		s.exit ();
		Assert.False (menu.question.activeSelf);
		s.exit ();
		s.no ();
		Assert.False (menu.question.activeSelf);
		s.optionsButton ();
		s.optionsButton ();
		Assert.False (menu.optionsPanel.activeSelf);
		Assert.False (EngineHost.QuitCalled);
		s.ExitBtn ();
		Assert.True (EngineHost.QuitCalled);
		// Nine clicks: optionsButton four times, exit three times, no once and ExitBtn once;
		// Cancel taps play no click.
		Assert.Equal (9, EngineHost.OneShots (s.GetComponent<AudioSource> ()).Count (c => c.name == "click"));
		NoErrors ();
	}

	[Fact]
	public void MenuGraphicsTogglesActAsRadioGroupAndEffectsCopyToFlags ()
	{
		GraphicsScript.graph = 3;
		GraphicsScript.bloomBool = false;
		GraphicsScript.showLanguagePanel = false;
		Load (0);
		// graph 3 turns on the third level toggle and selects QualityLevel.Simple, and after
		// picking toggle index 4 graph becomes 5, so graph is the toggle index plus one.
		Assert.Equal (QualityLevel.Simple, QualitySettings.currentLevel);
		Assert.Equal (new[] { false, false, true, false, false, false }, menu.levels.Select (t => t.isOn));
		Assert.Equal (new[] { false, true, true, true, true, true }, menu.effects.Select (t => t.isOn));
		Assert.False (menu.languagePanel.activeSelf);

		menu.levels[4].isOn = true;
		Assert.Equal ((QualityLevel.Beautiful, 5), (QualitySettings.currentLevel, GraphicsScript.graph));
		Assert.Equal (new[] { false, false, false, false, true, false }, menu.levels.Select (t => t.isOn));
		// Turning off the selected level toggle is refused, so one level always stays on.
		menu.levels[4].isOn = false;
		Assert.True (menu.levels[4].isOn);
		Assert.Equal (5, GraphicsScript.graph);

		foreach (Toggle t in menu.effects)
			foreach (bool on in new[] { true, false, true }) {
				t.isOn = on;
				Assert.Equal (menu.effects.Select (e => e.isOn), Flags ());
			}
		// The language panel follows the static flag on a later frame, not only at load.
		GraphicsScript.showLanguagePanel = true;
		EngineHost.Step ();
		Assert.True (menu.languagePanel.activeSelf);
		NoErrors ();
	}

	[Fact]
	public void MenuCameraEffectsFollowFlagsAtStartOrEveryFrame ()
	{
		System.Type[] fx = { typeof (BloomOptimized), typeof (Antialiasing), typeof (VignetteAndChromaticAberration), typeof (EdgeDetection), typeof (DepthOfField), typeof (CameraMotionBlur) };
		Behaviour[] Fx (GameObject go) => fx.Select (t => (Behaviour)go.GetComponent (t)).Where (e => e != null).ToArray ();
		GameObject Cam (bool start, int count)
		{
			// Each camera gets a Camera plus the first count effect types; the update camera gets
			// five, so it has no CameraMotionBlur and shows that a missing effect does not stop
			// the others.
			GameObject go = Obj (start ? "StartCam" : "UpdateCam", "Untagged", null, fx.Take (count).Prepend (typeof (Camera)).ToArray ());
			var o = go.AddComponent<CameraOptionsMainMenu> ();
			(o.startBool, o.updateBool) = (start, !start);
			return go;
		}
		GameObject b = Cam (false, 5), old = null;
		// The second flag set is the inverse of the first, so a camera left at the first set reads
		// as inverted in the second round.
		foreach (bool[] f in new[] { new[] { false, true, false, true, false, true }, new[] { true, false, true, false, true, false } }) {
			(GraphicsScript.bloomBool, GraphicsScript.antialiasingBool, GraphicsScript.vignetteBool, GraphicsScript.edgeBool, GraphicsScript.depthBool, GraphicsScript.motionBool) = (f[0], f[1], f[2], f[3], f[4], f[5]);
			GameObject a = Cam (true, 6);
			foreach (GameObject go in new[] { a, b })
				foreach (var (e, on) in Fx (go).Zip (f)) e.enabled = !on;
			EngineHost.Step ();
			Assert.Equal (f, Fx (a).Select (e => e.enabled));
			Assert.Equal (f.Take (5), Fx (b).Select (e => e.enabled));
			// The start camera from the previous round is not inverted again and no longer follows
			// the flags, so its effects still hold the old values, which are the inverse of the
			// new ones.
			if (old != null) Assert.Equal (f.Select (on => !on), Fx (old).Select (e => e.enabled));
			old = a;
		}
		NoErrors ();
	}

	[Fact]
	public void MenuResolutionListsChoosesAndComesBackFromOptionsSave ()
	{
		Load (0);
		Assert.Equal (new[] { "800x600", "1280x720", "1920x1080" }, menu.resolution.options.Select (o => o.text));
		menu.resolution.value = 1;
		// Picking option 1 applies 1280x720 fullscreen at once and stores index 1 in the static.
		Assert.Equal ((1280, 720, true), (Screen.width, Screen.height, Screen.fullScreen));
		Assert.Equal (1, resolutionSettingsMainMenu.dropValue);
		menu.levels[0].isOn = true;

		// A new run: the static is back to 0 and the options are read again.
		resolutionSettingsMainMenu.dropValue = 0;
		typeof (GraphicsScript).GetField ("isOptionsLoaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, false);
		EngineHost.SetScreen (1920, 1080);
		Load (0);
		Assert.Equal (1, menu.resolution.value);
		Assert.Equal (1280, Screen.width);
		NoErrors ();
	}

	[Fact]
	public void MenuVolumeSlidersDriveSoundAndMusicSources ()
	{
		AudioChanger.volume = 0.3f;
		AudioChanger.musicVolume = 0.6f;
		Load (0);
		Assert.Equal ((0.3f, 0.6f), (menu.sound.value, menu.music.value));
		Assert.Equal (0.3f, menu.menu.GetComponent<AudioSource> ().volume);
		Assert.Equal (0.6f, menu.musicSource.volume);

		// This source exists before the sliders move but was not part of the menu, so its volume
		// of 0.5 after two steps shows that sound volume is pushed to every AudioSource.
		AudioSource later = Add<AudioSource> ("Sfx");
		menu.sound.value = 0.5f;
		menu.music.value = 0.2f;
		EngineHost.Step (2);
		Assert.Equal ((0.5f, 0.2f), (AudioChanger.volume, AudioChanger.musicVolume));
		Assert.Equal ((0.5f, 0.5f), (later.volume, menu.menu.GetComponent<AudioSource> ().volume));
		Assert.Equal (0.2f, menu.musicSource.volume);
		NoErrors ();
	}

	[Fact]
	public void MenuCreditsRollUpAndLeaveAtTheEndOrOnAKey ()
	{
		CreditScript roll = null;
		EngineHost.BuildScene = i => { if (i == 10) roll = new GameObject ("Credits", typeof (RectTransform)).AddComponent<CreditScript> (); };
		Cursor.visible = false;
		EngineHost.LoadScene (10);
		// After 183 half-second steps the roll sits at y 7320 and the cursor is visible again, but
		// scene 10 is still loaded; the next step returns to scene 0.
		EngineHost.Step (183, 0.5f);
		Assert.True (Cursor.visible);
		Assert.Equal (7320f, ((RectTransform)roll.transform).anchoredPosition.y);
		Assert.Equal (10, Application.loadedLevel);
		EngineHost.Step (1, 0.5f);
		Assert.Equal (0, Application.loadedLevel);

		Load (10);
		// Holding Space leaves the credits within one frame instead of waiting for the end of the
		// roll.
		EngineHost.Key (KeyCode.Space, true);
		EngineHost.Step ();
		Assert.Equal (0, Application.loadedLevel);
		NoErrors ();
	}

	[Fact]
	public void MenuBackgroundMarchSpawnsEvery1_2sCyclingAndWalksToPoint ()
	{
		Transform point = Obj ("Point").transform;
		point.position = new Vector3 (10, 0, 0);
		var spawner = Add<spawnerMainMenu> ("Spawner");
		spawner.enemies = Enumerable.Range (0, 5).Select (i => EngineHost.NewAsset ("Fig" + i, typeof (NavMeshAgent), typeof (mainMenuAgent))).ToArray ();
		spawner.point = point;
		// At 0.6 s per step nothing exists after one step and one figure after two, so the first
		// spawn comes at 1.2 s.
		EngineHost.Step (1, 0.6f);
		Assert.Empty (Object.FindObjectsOfType<mainMenuAgent> ());
		EngineHost.Step (1, 0.6f);
		Assert.Single (Object.FindObjectsOfType<mainMenuAgent> ());
		EngineHost.Step (20, 0.6f);
		mainMenuAgent[] figures = Object.FindObjectsOfType<mainMenuAgent> ();
		// After 22 steps, or 13.2 s, there are 11 figures, one per 1.2 s, and their prefabs cycle
		// as i % 5; the assertion relies on FindObjectsOfType returning them in creation order.
		Assert.Equal (Enumerable.Range (0, 11).Select (i => "Fig" + i % 5 + "(Clone)"), figures.Select (f => f.name));
		Assert.True (Vector3.Distance (point.position, figures[0].transform.position) < 1e-3f);
		// The oldest figure has reached the point at x 10, while figure 9 is still between 1 and 9
		// on its way.
		Assert.InRange (figures[9].transform.position.x, 1f, 9f);
		NoErrors ();
	}

	[Fact]
	public void MenuMapOpensFinishedPathsColoursShirtAndHeroWearsIt ()
	{
		SkinnedMeshRenderer hero = null;
		EngineHost.BuildScene += i => { if (i == 4) hero = Obj ("Archer", "Untagged", null, typeof (SkinnedMeshRenderer), typeof (ArcherShirtColor)).GetComponent<SkinnedMeshRenderer> (); };
		DodsColorsScript.level1 = 1;
		DodsColorsScript.level2 = 2;
		Load (1);
		// Only the first two level buttons are interactable, and the third is not.
		Assert.Equal ((Color.green, Color.white), (map.paths[0].color, map.paths[1].color));
		Assert.Equal (new[] { true, true, false }, map.levels.Take (3).Select (b => b.interactable));
		Assert.True (map.savePanel.activeSelf && map.blockPanel.activeSelf);
		map.savePanel.SetActive (false);
		// The block panel closes on the next frame once the save panel is hidden.
		EngineHost.Step ();
		Assert.False (map.blockPanel.activeSelf);

		map.red.value = 0.2f;
		map.blue.value = 0.4f;
		EngineHost.Step ();
		Color shirt = map.shirt.material.color;
		// Green stays 1 because the constructor set it and only the red and blue sliders move; the
		// colour is written to the shirt and to the statics.
		Assert.Equal ((0.2f, 1f, 0.4f), (shirt.r, shirt.g, shirt.b));
		Assert.Equal ((0.2f, 1f, 0.4f), (DodsColorsScript.redValue, DodsColorsScript.greenValue, DodsColorsScript.blueValue));
		Load (4);
		// Scene 4 builds a hero with ArcherShirtColor, which picks up the stored colour on load.
		Assert.Equal (new Color (0.2f, 1f, 0.4f, 1f), hero.materials[0].color);
		NoErrors ();
	}

	[Fact]
	public void MenuMapEntersLevelThroughLoadingScreen ()
	{
		LoaderScript2 loader = null;
		Text hint = null;
		languageScript texts = null;
		EngineHost.BuildScene += i => {
			if (i != 2) return;
			var words = new GameObject ("LanguageScript");
			words.SetActive (false);
			texts = words.AddComponent<languageScript> ();
			texts.awakeBool = true;
			words.SetActive (true);
			hint = Obj ("Hint", "Untagged", null, typeof (Text), typeof (HintGenerator)).GetComponent<Text> ();
			loader = Add<LoaderScript2> ("Loader");
			loader.circle = (RectTransform)new GameObject ("Ring", typeof (RectTransform)).transform;
			loader.circleObj = loader.circle.gameObject.AddComponent<Animator> ();
		};
		Load (1);
		// The target level 5 is stored first; LoadButton(2) then opens the loading scene 2, which
		// carries on to level 5.
		map.map.sendInfoNextScene (5);
		map.map.LoadButton (2);
		Assert.True (map.savePanel.activeSelf);
		Assert.Equal ("click", Assert.Single (EngineHost.OneShots (map.map.source)).name);
		// Scene 2 is loaded between 0.95 s and 1.05 s after the button press.
		EngineHost.Run (0.95f);
		Assert.Equal (1, Application.loadedLevel);
		EngineHost.Run (0.1f);
		Assert.Equal (2, Application.loadedLevel);

		EngineHost.Step ();
		string[] hints = { texts.hint1, texts.hint2, texts.hint3, texts.hint4, texts.hint5, texts.hint6, texts.hint7, texts.hint8, texts.hint9, texts.hint10, texts.hint11 };
		Assert.False (string.IsNullOrEmpty (hint.text));
		Assert.Contains (hint.text, hints);
		// The loader still spins and stays in scene 2 after 7.9 s, and by 8.1 s it has stopped and
		// level 5 is loaded, with the progress and ring angle shown.
		EngineHost.Run (7.9f);
		Assert.True (loader.circleObj.enabled);
		Assert.Equal (2, Application.loadedLevel);
		EngineHost.Run (0.2f);
		Assert.False (loader.circleObj.enabled);
		Assert.Equal (5, Application.loadedLevel);
		Assert.Equal (90f, loader.progress);
		Assert.Equal (36f, loader.circle.eulerAngles.z, 1);
		NoErrors ();
	}

	[Fact]
	public void MenuInLevelPauseExitGameOverAndYouWin ()
	{
		GameMenuExitScript exit = null;
		GameOverScript over = null;
		EngineHost.BuildScene = i => {
			// Every scene from index 3 up gets the in-level menu and game over objects.
			if (i < 3) return;
			exit = Add<GameMenuExitScript> ("GameMenu");
			(exit.exitGame, exit.panelEsc, exit.savePanel) = (Obj ("ExitGame"), Obj ("PanelEsc"), Obj ("SavePanel"));
			exit.savePanel.SetActive (false);
			over = Add<GameOverScript> ("GameOver");
		};
		Load (4);
		// The save panel was built inactive but is active after load, while the quit and escape
		// panels stay hidden.
		Assert.True (exit.savePanel.activeSelf);
		Assert.False (exit.exitGame.activeSelf || exit.panelEsc.activeSelf);
		// Cancel does not open the escape panel while gameSaved is false; it does once the game is
		// saved.
		EngineHost.Tap ("Cancel");
		Assert.False (exit.panelEsc.activeSelf);
		GameMenuExitScript.gameSaved = true;
		EngineHost.Tap ("Cancel");
		Assert.True (exit.panelEsc.activeSelf);
		EngineHost.Tap ("Cancel");
		Assert.False (exit.panelEsc.activeSelf);
		exit.CanvasOpen ();
		Assert.True (exit.exitGame.activeSelf);
		exit.NoButton ();
		Assert.False (exit.exitGame.activeSelf);
		exit.ExitGame ();
		Assert.True (EngineHost.QuitCalled);

		GameObject tower = Obj ("MainTower", "Untagged", null, typeof (health));
		// Health is disabled so only the YouWin child reacts; with the tower's life at 0, the next
		// step clears the gold to 0.
		tower.GetComponent<health> ().enabled = false;
		Obj ("YouWin", "Untagged", tower.transform, typeof (showYouWinScript));
		gold money = Obj ("Gold", "gold", null, typeof (gold)).GetComponent<gold> ();
		money.g = 50;
		EngineHost.Step ();
		Assert.Equal (50, money.g);
		tower.GetComponent<health> ().life = 0;
		EngineHost.Step ();
		Assert.Equal (0, money.g);

		exit.mainMenu (5);
		EngineHost.Step ();
		Assert.Equal (5, Application.loadedLevel);
		GameOverScript old = over;
		over.restart (4);
		// restart disables the current GameOverScript at once; after the reload the old instance
		// compares equal to null and the hook has built a new one.
		Assert.False (old.enabled);
		EngineHost.Step ();
		Assert.True (Application.loadedLevel == 4 && old == null && over != null);
		over.exit (0);
		Assert.False (over.enabled);
		EngineHost.Step ();
		Assert.Equal (0, Application.loadedLevel);
		NoErrors ();
	}
}
