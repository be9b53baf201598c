/*
 * Tests language switching through an in-scene languageScript whose outputs are wired to fresh
 * labels and a dropdown. Each test builds the script with Lang, picks a language through static
 * flags, buttons or the dropdown, and then steps the engine so that dependent texts refresh. Those
 * texts come from the start label, the save panel, the hint, the wave counters and the tower
 * panel. The flags, the language panel switch, the saved-game flag and the list of save names are
 * static, so the constructor resets them before every test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

public class LanguageTests : SceneTest
{
	/// <summary>
	/// Dropdown captions, indexed the same way as the flag order in SetFlags and Flags.
	/// </summary>
	static readonly string[] Names = { "English", "Polski", "Español", "русский", "Deutsch", "中國", "Türk", "Português" };
	languageScript ls;
	Dropdown dd;
	Text caption, start;

	public LanguageTests ()
	{
		// Statics survive between tests, so English is chosen again here and each test starts from
		// that state.
		SetFlags (0);
		GraphicsScript.showLanguagePanel = true;
		GameMenuExitScript.gameSaved = false;
		ButtonList._texts = new List<string> ();
	}

	static void SetFlags (int l)
	{
		languageScript.angielski = l == 0; languageScript.polski = l == 1; languageScript.hiszpanski = l == 2; languageScript.rosyjski = l == 3;
		languageScript.niemiecki = l == 4; languageScript.chinese = l == 5; languageScript.turecki = l == 6; languageScript.portugalski = l == 7;
	}

	/// <summary>
	/// Returns the indices of every flag that is on, so a result of new[] { l } proves that exactly
	/// one language is active.
	/// </summary>
	static int[] Flags () => new[] { languageScript.angielski, languageScript.polski, languageScript.hiszpanski, languageScript.rosyjski,
		languageScript.niemiecki, languageScript.chinese, languageScript.turecki, languageScript.portugalski }
		.Select ((on, i) => on ? i : -1).Where (i => i >= 0).ToArray ();

	static Text T () => Label ().GetComponent<Text> ();

	/// <summary>"LanguageScript" with its inspector fields set before Awake; every other slot stays unassigned.</summary>
	void Lang ()
	{
		GameObject go = Obj ("LanguageScript");
		// AddComponent on an active object runs Awake at once, so the object stays inactive until
		// the references below are filled in.
		go.SetActive (false);
		ls = go.AddComponent<languageScript> ();
		ls.awakeBool = ls.updateBool = true;
		ls.DropDown = Obj ("DropDown", "Untagged", null, typeof (Dropdown));
		dd = ls.DropDown.GetComponent<Dropdown> ();
		dd.AddOptions (Names.ToList ());
		// The dropdown does not call the script on its own here, so the listener routes every
		// value change into valueChange.
		dd.onValueChanged.AddListener (_ => ls.valueChange ());
		ls.OptionsSaveOptionsPanelDropDown2LabelText = Label ();
		caption = ls.OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text> ();
		ls.rightPanelStartText = Label ();
		start = ls.rightPanelStartText.GetComponent<Text> ();
		go.SetActive (true);
	}

	[Fact]
	public void ButtonsPickTheLanguageAndTheNextChangeLanguageWritesIt ()
	{
		Lang ();
		Assert.Equal ("Start", start.text);
		string[] starts = { "Start", "Start", "Comenzar", "Начать", "Start", "开始", "Başla", "Começar" };
		string[] saved = { "Game saved!", "Gra zapisana!", "¡Partida guardada!", "Игра сохранена!", "Spiel gespeichert!", "游戏已保存！", "Oyun kaydedildi!", "Jogo salvo!" };
		Action[] buttons = { ls.English, ls.Polish, ls.Spanish, ls.Russian, ls.German, ls.Chinese, ls.Turkish, ls.Brazzilian };
		// k % 8 visits 1..7 and then 0, so every button switches away from the current language
		// and English, already set by the constructor, is checked last.
		for (int k = 1; k <= 8; k++) {
			int l = k % 8;
			GraphicsScript.showLanguagePanel = true;
			buttons[l] ();
			Assert.Equal (new[] { l }, Flags ());
			Assert.Equal (Names[l], caption.text);
			Assert.Equal (l, dd.value);
			Assert.False (GraphicsScript.showLanguagePanel);
			// The start text and the saved message are only asserted after a frame, while the
			// flags, caption and dropdown are asserted straight after the button call.
			EngineHost.Step ();
			Assert.Equal (starts[l], start.text);
			Assert.Equal (saved[l], ls.doSaveResultSavedText);
		}
		// all the unassigned slots were skipped
		NoErrors ();
	}

	[Fact]
	public void DropdownPicksTheLanguageLeavesThePanelAndIgnoresOtherIndices ()
	{
		Lang ();
		dd.AddOptions (new List<string> { "Extra" });
		dd.value = 3;
		Assert.Equal (new[] { 3 }, Flags ());
		Assert.Equal ("русский", caption.text);
		Assert.True (GraphicsScript.showLanguagePanel);
		EngineHost.Step ();
		Assert.Equal ("Начать", start.text);
		Assert.Equal ("Волна: ", ls.WaveGeneralGenerateEnemyScriptText);

		dd.value = 8;
		EngineHost.Step ();
		Assert.Equal (new[] { 3 }, Flags ());
		Assert.Equal ("русский", caption.text);
		Assert.Equal ("Начать", start.text);
		NoErrors ();
	}

	[Fact]
	public void SavePanelAndHintShowTheChosenLanguage ()
	{
		SetFlags (4);
		Lang ();
		HintGenerator hint = Label ("Hint").AddComponent<HintGenerator> ();
		SaveGamePanel panel = Add<SaveGamePanel> ("SavePanel");
		panel.InputText = Obj ("Input", "Untagged", null, typeof (InputField));
		panel.ResultText = Label ();
		panel.SaveButton = Obj ("Save", "Untagged", null, typeof (Button));
		EngineHost.Step ();
		string shown = hint.GetComponent<Text> ().text;
		Assert.False (string.IsNullOrEmpty (shown));
		// This picks the hint field the label should show: indices up to 5 map to hint1, and
		// larger ones use (i - 1) / 20 + 2, so i = 45 gives 44 / 20 + 2 = 4, which is hint4.
		Assert.Equal (typeof (languageScript).GetField ("hint" + (hint.i <= 5 ? 1 : (hint.i - 1) / 20 + 2)).GetValue (ls), shown);

		InputField input = panel.InputText.GetComponent<InputField> ();
		Text result = panel.ResultText.GetComponent<Text> ();
		// A name already in the list makes the second save attempt hit the duplicate message,
		// while the empty input hits the missing-name message first.
		ButtonList._texts.Add ("Alt");
		panel.DoSave ();
		Assert.Equal ("Gib einen Namen für den Spielstand ein!", result.text);
		input.text = "Alt";
		panel.DoSave ();
		Assert.Equal ("Dieser Name ist schon vergeben!", result.text);
		input.text = "Neu";
		panel.DoSave ();
		Assert.Equal ("Spiel gespeichert!", result.text);
		NoErrors ();
	}

	[Fact]
	public void WaveLabelAndMainTowerPanelShowTheChosenLanguage ()
	{
		SetFlags (6);
		Lang ();
		Add<HUDScript> ("HudMain");
		GeneralGenerateEnemyScript waves = Add<GeneralGenerateEnemyScript> ("Waves");
		waves.wave1 = T (); waves.wave2 = T (); waves.wave3 = T ();
		waves.howMuchWave.Add (new HowMuchEnemy ("empty", new List<ComponentsOnRoute> ()));
		waves.i = 0;
		waves.spawn = true;

		GameObject terrain = Obj ("Terrain", "terrain");
		// The terrain components exist only to be found; StatesConfigure is turned off so that it
		// does not run.
		terrain.AddComponent<StatesConfigure> ().enabled = false;
		terrain.AddComponent<BalanceScript> ();
		Add<gold> ("Gold", "gold").g = 10000;
		mainTowerCanvas mt = Add<mainTowerCanvas> ("TowerHud");
		mt.heatBar = Obj ("Heat");
		// The turret scripts are only needed as components and are switched off so they do nothing
		// during the step.
		mt.machingunTurret = Obj ("MG"); mt.machingunTurret.AddComponent<machinegun> ().enabled = false;
		mt.minigunTurret = Obj ("Mini"); mt.minigunTurret.AddComponent<minigun> ().enabled = false;
		mt.laserTurret = Obj ("Laser"); mt.laserTurret.AddComponent<laser> ().enabled = false;
		// Reflection gives every public Text field of mainTowerCanvas its own label, so no text
		// slot is left null when the panel refreshes.
		foreach (FieldInfo f in typeof (mainTowerCanvas).GetFields ().Where (f => f.FieldType == typeof (Text))) f.SetValue (mt, T ());
		EngineHost.Step ();

		Assert.Equal (new[] { "Dalga: 1", "Dalga: 1", "Dalga: 1" }, new[] { waves.wave1.text, waves.wave2.text, waves.wave3.text });
		Assert.Equal (new[] { "Makineli tüfek", "Minigun", "Plazma topu" }, new[] { mt.machingun.text, mt.minigun.text, mt.laser.text });
		Assert.Equal ("Seviye 1          LvlUp: -100", mt.levelMachingun.text);
		Assert.StartsWith ("Hasar: ", mt.damageMinigun.text);
		Assert.StartsWith ("Saldırı hızı: ", mt.attackSpeedLaser.text);
		Assert.Equal (new[] { "Seçildi", "Seç", "Seç" }, new[] { mt.chooseMachingun.text, mt.chooseMinigun.text, mt.chooseLaser.text });
		// After one laser upgrade and choosing the laser, the laser level label shows level 2 with
		// the new cost, and the chosen marker moves from the machine gun to the laser.
		mt.UpgradeLaser ();
		mt.ChooseLaser ();
		Assert.Equal ("Seviye 2          LvlUp: -550", mt.levelLaser.text);
		Assert.Equal (new[] { "Seç", "Seç", "Seçildi" }, new[] { mt.chooseMachingun.text, mt.chooseMinigun.text, mt.chooseLaser.text });
		NoErrors ();
	}
}
