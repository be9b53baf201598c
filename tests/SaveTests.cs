/*
 * Tests the save, load, delete and options flows by driving the menu (scene 0) and the map (scene
 * 1) through EngineHost, and also tests StorageContainer directly. Every save is a folder under
 * Dir, and ButtonList._texts mirrors the names the game knows about. The game keeps its state in
 * statics, so the constructor resets them before each test. The scene hook then stores the freshly
 * built scene in menu or map, so a test must call Open before it uses either field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DALMEZA.Storage;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

public class SaveTests : SceneTest
{
	Scenes.Menu menu;
	Scenes.Map map;

	public SaveTests ()
	{
		// Starts each test with an empty name list, because tests assert its exact contents after
		// saving, rejecting or deleting.
		ButtonList._texts = new List<string> ();
		GameMenuExitScript.gameSaved = false;
		GameMenuExitScript.saveName = null;
		ResetMap ();
		NewRun ();
	}

	static void ResetMap ()
	{
		// Sets the public static fields level1 to level9 to 0 through reflection, with i running
		// from 1 to 9 inclusive.
		for (int i = 1; i <= 9; i++) typeof (DodsColorsScript).GetField ("level" + i).SetValue (null, 0);
		// Puts the colours back to 1, so the value read after a load (for example 0.25) can only
		// have come from the save.
		DodsColorsScript.redValue = DodsColorsScript.greenValue = DodsColorsScript.blueValue = 1;
	}

	/// <summary>A fresh process: the option statics at their defaults and the example's scenes hooked.</summary>
	void NewRun ()
	{
		EngineHost.Reset ();
		// Index 0 builds the menu and index 1 builds the map, and the result is stored in the
		// matching field; any other index builds nothing.
		EngineHost.BuildScene = i => { if (i == 0) menu = Scenes.BuildMenu (); else if (i == 1) map = Scenes.BuildMap (); };
		// The private flag goes back to false so that the next menu open reads the options from
		// disk again, as a new process would.
		typeof (GraphicsScript).GetField ("isOptionsLoaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, false);
		GraphicsScript.graph = 6;
		GraphicsScript.bloomBool = GraphicsScript.antialiasingBool = GraphicsScript.vignetteBool = true;
		GraphicsScript.edgeBool = GraphicsScript.depthBool = GraphicsScript.motionBool = GraphicsScript.showLanguagePanel = true;
		AudioChanger.volume = AudioChanger.musicVolume = 1;
		resolutionSettingsMainMenu.dropValue = 0;
		languageScript.angielski = true;
		languageScript.polski = languageScript.hiszpanski = languageScript.rosyjski = languageScript.niemiecki = false;
		languageScript.chinese = languageScript.turecki = languageScript.portugalski = false;
	}

	/// <summary>
	/// Loads the scene and then runs one frame, so the built scene has had a frame before the test
	/// inspects it.
	/// </summary>
	static void Open (int scene) { EngineHost.LoadScene (scene); EngineHost.Step (); }

	/// <summary>
	/// Turns a save name into its folder path; saves are checked with Directory.Exists, not as
	/// files.
	/// </summary>
	string Save (string name) => Path.Combine (Dir, name);

	/// <summary>
	/// Sorted so the result doesn't depend on the order in which the buttons were created.
	/// </summary>
	string[] Names () => menu.scrollPanel.transform.Cast<Transform> ().Select (t => t.name).OrderBy (n => n).ToArray ();

	[Fact]
	public void DoSaveSavesTheMapUnderTheTrimmedNameAndClosesThePanel ()
	{
		Open (1);
		// With gameSaved false, opening the map shows the save panel.
		Assert.True (map.savePanel.activeSelf);
		DodsColorsScript.level1 = DodsColorsScript.level2 = 1;
		map.red.value = 0.25f;
		// Runs a frame after moving the slider, so the 0.25 can reach the map state before it is
		// saved; the load below expects it back in redValue.
		EngineHost.Step ();
		// The spaces on both sides check the trimming: the folder must be named exactly "Run 1".
		map.input.text = " Run 1 ";
		map.saveButton.onClick.Invoke ();
		Assert.True (Directory.Exists (Save ("Run 1")));
		Assert.Equal ("Game saved!", map.result.text);
		Assert.Equal ("", map.input.text);
		Assert.False (map.input.interactable || map.saveButton.interactable);
		Assert.Equal (new[] { "Run 1" }, ButtonList._texts);
		// The input and the button stay disabled until this frame; after it the panel closes and
		// both are enabled again.
		EngineHost.Step ();
		Assert.False (map.savePanel.activeSelf);
		Assert.True (map.input.interactable && map.saveButton.interactable);

		// Clears everything the load should restore. level3 must come back as 0 because it was 0
		// when the save was made.
		ResetMap ();
		GameMenuExitScript.gameSaved = false;
		GameMenuExitScript.saveName = null;
		LevelManager.Instance.LoadGame ("Run 1");
		Assert.Equal (new[] { 1, 1, 0 }, new[] { DodsColorsScript.level1, DodsColorsScript.level2, DodsColorsScript.level3 });
		Assert.Equal (0.25f, DodsColorsScript.redValue);
		Assert.True (GameMenuExitScript.gameSaved);
		Assert.Equal ("Run 1", GameMenuExitScript.saveName);
		NoErrors ();
	}

	[Fact]
	public void DoSaveRejectsABlankOrTakenNameAndSavesNothing ()
	{
		// The folder exists before the map opens, so the trimmed " Taken " collides with it.
		Directory.CreateDirectory (Save ("Taken"));
		Open (0);
		menu.menu.StartBtn (1);
		EngineHost.Step (2);
		map.input.text = "   ";
		map.save.DoSave ();
		Assert.Equal ("Enter a name for the save!", map.result.text);
		map.input.text = " Taken ";
		map.save.DoSave ();
		Assert.Equal ("This name is already taken!", map.result.text);
		// Dir still holds only the folder that existed before, and that folder is still empty, so
		// neither rejected attempt wrote anything.
		Assert.Equal (new[] { Save ("Taken") }, Directory.GetFileSystemEntries (Dir));
		Assert.Empty (Directory.GetFileSystemEntries (Save ("Taken")));
		Assert.False (GameMenuExitScript.gameSaved);
		Assert.Equal (new[] { "Taken" }, ButtonList._texts);
		Assert.True (map.savePanel.activeSelf && map.input.interactable);
		NoErrors ();
	}

	[Fact]
	public void OnceSavedTheShownPanelClosesAndSavesAgainUnderTheSaveName ()
	{
		// Acts as if the game had already been saved under "Auto", so the map opens with its save
		// panel hidden.
		GameMenuExitScript.gameSaved = true;
		GameMenuExitScript.saveName = "Auto";
		DodsColorsScript.level1 = 1;
		Open (1);
		Assert.False (map.savePanel.activeSelf);
		// With gameSaved set, Cancel saves again under saveName instead of showing the panel.
		EngineHost.Tap ("Cancel");
		Assert.False (map.savePanel.activeSelf);
		Assert.True (Directory.Exists (Save ("Auto")));
		DodsColorsScript.level2 = 1;
		// The second save writes over "Auto" with level2 now set: the name appears once, and the
		// load below returns both levels as 1.
		EngineHost.Tap ("Cancel");
		Assert.Equal (new[] { "Auto" }, ButtonList._texts);

		ResetMap ();
		LevelManager.Instance.LoadGame ("Auto");
		Assert.Equal (new[] { 1, 1 }, new[] { DodsColorsScript.level1, DodsColorsScript.level2 });
		NoErrors ();
	}

	[Fact]
	public void LoadPanelListsTheSavesOnDiskButNotOptions ()
	{
		Directory.CreateDirectory (Save ("A"));
		Directory.CreateDirectory (Save ("B"));
		Open (0);
		// Turning a graphics toggle on writes the options, which creates the Options folder
		// checked next.
		menu.levels[2].isOn = true;
		Assert.True (Directory.Exists (Save ("Options")));
		menu.menu.loadGameButton ();
		Assert.True (menu.loadPanel.activeSelf);
		Assert.Contains ("Options", ButtonList._texts);
		// Options is counted among the names but gets no button, so only A and B are listed.
		Assert.Equal (new[] { "A", "B" }, Names ());
		Assert.Equal ("B", menu.scrollPanel.transform.Find ("B/Text").GetComponent<Text> ().text);
		// Two save buttons give the scroll panel a height of 60.
		Assert.Equal (60, ((RectTransform)menu.scrollPanel.transform).sizeDelta.y);
		NoErrors ();
	}

	[Fact]
	public void LoaderButtonBringsBackTheSavedMap ()
	{
		Open (1);
		DodsColorsScript.level1 = DodsColorsScript.level2 = 1;
		map.red.value = 0.25f;
		map.blue.value = 0.5f;
		EngineHost.Step ();
		// A name containing & has to work as a folder name, a button name and the saveName.
		map.input.text = "R&D";
		map.saveButton.onClick.Invoke ();
		map.exit.mainMenu (0);
		EngineHost.Step (2);
		menu.menu.loadGameButton ();
		// Returning to the menu has left level1 at 0, so the values seen after the button click
		// can only come from the save.
		Assert.Equal (0, DodsColorsScript.level1);
		Assert.Equal (new[] { "R&D" }, Names ());
		menu.scrollPanel.transform.Find ("R&D").GetComponent<Button> ().onClick.Invoke ();
		EngineHost.Step (2);
		Assert.Equal (1, EngineHost.SceneIndex);
		// With level1 and level2 set, the button at index 2 can be pressed and the one at index 3
		// cannot.
		Assert.True (map.levels[2].interactable);
		Assert.False (map.levels[3].interactable);
		// Green was never moved, so it keeps the 1 that ResetMap gave it.
		Assert.Equal (new[] { 0.25f, 1, 0.5f }, new[] { map.red.value, map.green.value, map.blue.value });
		Assert.True (GameMenuExitScript.gameSaved);
		Assert.Equal ("R&D", GameMenuExitScript.saveName);
		Assert.False (map.savePanel.activeSelf);
		NoErrors ();
	}

	[Fact]
	public void DeleteSaveRemovesTheFolderAndRefillsTheList ()
	{
		Directory.CreateDirectory (Save ("A"));
		Directory.CreateDirectory (Save ("B"));
		Open (0);
		menu.menu.loadGameButton ();
		DeleteSave delete = menu.scrollPanel.GetComponent<DeleteSave> ();
		GameObject confirm = Obj ("Confirm");
		// Obj creates the object active, so the first call hides it and the second call shows it
		// again.
		delete.OpenClosePanelYesNo (confirm);
		Assert.False (confirm.activeSelf);
		delete.OpenClosePanelYesNo (confirm);
		Assert.True (confirm.activeSelf);
		delete.deleteSave (menu.scrollPanel.transform.Find ("A").gameObject);
		Assert.False (Directory.Exists (Save ("A")));
		Assert.True (Directory.Exists (Save ("B")));
		// The name leaves ButtonList._texts at once, but the buttons are rebuilt only after the
		// next two frames.
		Assert.DoesNotContain ("A", ButtonList._texts);
		EngineHost.Step (2);
		Assert.Equal (new[] { "B" }, Names ());
		NoErrors ();
	}

	[Fact]
	public void OptionsSavedByTheHandlersAreShownInTheNextRun ()
	{
		Open (0);
		menu.sound.value = 0.3f;
		menu.music.value = 0.6f;
		menu.resolution.value = 1;
		menu.language.value = 3;
		menu.texts.Russian ();
		EngineHost.Step ();
		string Saved () => File.ReadAllText (Path.Combine (Save ("Options"), "save.xml"));
		// Each toggle saves graph as its index + 1. The order ends on index 1, so the last value
		// written is 2.
		foreach (int i in new[] { 0, 2, 3, 4, 5, 1 }) {
			menu.levels[i].isOn = true;
			Assert.Contains ($"name=\"graph\" value=\"{i + 1}\"", Saved ());
		}
		string[] keys = { "bloom", "antialiasing", "vignette", "edge", "depth", "motion" };
		// All effects start true. The first six flips make them all false, and the repeated
		// indices 1 to 4 set those back to true, which gives false, true, true, true, true, false.
		foreach (int i in new[] { 0, 1, 2, 3, 4, 5, 1, 2, 3, 4 }) {
			menu.effects[i].isOn ^= true;
			Assert.Contains ($"name=\"{keys[i]}Bool\" value=\"{menu.effects[i].isOn}\"", Saved ());
		}
		// The menu twice more in the same run, reading the options and then not again: the chosen
		// language stays on the dropdown and in the next save.
		for (int k = 0; k < 2; k++) {
			Open (0);
			Assert.Equal (3, menu.language.value);
		}
		menu.levels[0].isOn = true;
		menu.levels[1].isOn = true;

		// Resets every option static, so the assertions below can only pass on values read back
		// from save.xml.
		NewRun ();
		Open (0);
		Assert.Equal (2, GraphicsScript.graph);
		Assert.Equal (new[] { false, true, false, false, false, false }, menu.levels.Select (t => t.isOn));
		Assert.Equal (new[] { false, true, true, true, true, false }, menu.effects.Select (t => t.isOn));
		Assert.Equal (new[] { 0.3f, 0.6f }, new[] { menu.sound.value, menu.music.value });
		Assert.Equal (new[] { 1, 3 }, new[] { menu.resolution.value, menu.language.value });
		Assert.True (languageScript.rosyjski && !languageScript.angielski);
		Assert.Equal ("Загрузить", menu.texts.rightPanelLoadText.GetComponent<Text> ().text);
		// showLanguagePanel was reset to true, yet the panel stays hidden once the options have
		// been loaded.
		Assert.False (menu.languagePanel.activeSelf);
		NoErrors ();
	}

	/// <summary>
	/// Writes one value of every supported kind on save and keeps the container it is given on
	/// load, so the test can read it back.
	/// </summary>
	class Probe : MonoBehaviour, IPersistable
	{
		public static StorageContainer read;
		public void WriteToStorage (StorageContainer c)
		{
			c.AddBool ("b", true);
			c.AddInt16 ("s", -7);
			c.AddInt32 ("i", 123456);
			c.AddFloat ("f", -1.5f);
			c.AddString ("t", "<two & \"words\">");
			c.AddVector2 ("v2", new Vector2 (1.5f, -2));
			c.AddVector3 ("v3", new Vector3 (1, 2.25f, -3));
			c.AddQuaternion ("q", new Quaternion (0.1f, 0.2f, 0.3f, 0.9f));
			c.AddStringList ("l", new List<string> { "x", "y & <z>" });
		}
		public void ReadFromStorage (StorageContainer c) { read = c; }
	}

	[Fact]
	public void EveryStoredValueSurvivesSaveAndLoad ()
	{
		Probe.read = null;
		// The probe only has to be in the scene; the test expects SaveGame and LoadGame to reach
		// it, and Probe.read stays null if they don't.
		Obj ("Probe").AddComponent<Probe> ();
		LevelManager.Instance.SaveGame ("rt");
		LevelManager.Instance.LoadGame ("rt");
		StorageContainer c = Probe.read;
		Assert.True (c.GetBool ("b"));
		Assert.Equal (-7, c.GetInt16 ("s"));
		Assert.Equal (123456, c.GetInt32 ("i"));
		Assert.Equal (-1.5f, c.GetFloat ("f"));
		Assert.Equal ("<two & \"words\">", c.GetString ("t"));
		// A Vector2 comes back as a Vector3 with z equal to 0.
		Assert.Equal (new Vector3 (1.5f, -2, 0), c.GetVector2 ("v2"));
		Assert.Equal (new Vector3 (1, 2.25f, -3), c.GetVector3 ("v3"));
		Assert.Equal (new Quaternion (0.1f, 0.2f, 0.3f, 0.9f), c.GetQuaternion ("q"));
		Assert.Equal (new[] { "x", "y & <z>" }, c.GetStringList ("l"));
		NoErrors ();
	}

	[Fact]
	public void BothContainersWriteALoadedSaveBackAsItWas ()
	{
		// Runs the same check on both container types. ToXml and FromXml are non-public, so they
		// are called through reflection.
		foreach (Type t in new[] { typeof (StorageContainer), typeof (StorageContainer1) }) {
			string Xml (object c) => (string)t.GetMethod ("ToXml", BindingFlags.NonPublic | BindingFlags.Instance).Invoke (c, null);
			object first = Activator.CreateInstance (t), loaded = Activator.CreateInstance (t);
			t.GetMethod ("AddString").Invoke (first, new object[] { "t", "<two & \"words\">" });
			t.GetMethod ("AddVector3").Invoke (first, new object[] { "v3", new Vector3 (1, 2.25f, -3) });
			t.GetMethod ("AddStringList").Invoke (first, new object[] { "l", new List<string> { "x", "y & <z>" } });
			var doc = new System.Xml.XmlDocument ();
			// FromXml takes an element whose children are the stored entries, so the output of
			// ToXml is wrapped in one root element.
			doc.LoadXml ("<gameobject>" + Xml (first) + "</gameobject>");
			t.GetMethod ("FromXml", BindingFlags.NonPublic | BindingFlags.Instance).Invoke (loaded, new object[] { doc.DocumentElement });
			Assert.Equal (new[] { "x", "y & <z>" }, (List<string>)t.GetMethod ("GetStringList").Invoke (loaded, new object[] { "l" }));
			// Writing the loaded container must give exactly the same text as the first one,
			// escaped characters included.
			Assert.Equal (Xml (first), Xml (loaded));
		}
	}

	[Fact]
	public void MissingNamesGiveTheFallbacks ()
	{
		var c = new StorageContainer ();
		Assert.False (c.GetBool ("x"));
		// Missing numbers give MinValue instead of 0, so an absent name can be told apart from a
		// stored 0.
		Assert.Equal (float.MinValue, c.GetFloat ("x"));
		Assert.Equal (Int16.MinValue, c.GetInt16 ("x"));
		Assert.Equal (Int32.MinValue, c.GetInt32 ("x"));
		Assert.Equal ("", c.GetString ("x"));
		Assert.Equal (Vector3.zero, c.GetVector2 ("x"));
		Assert.Equal (Vector3.zero, c.GetVector3 ("x"));
		Assert.Equal (Quaternion.identity, c.GetQuaternion ("x"));
		Assert.Empty (c.GetStringList ("x"));
	}
}
