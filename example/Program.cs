/*
 * Drives the game's first two scenes without a player. It points the engine host at a temporary
 * data folder and registers a callback that builds scene 0 or 1 when loaded. It then presses menu
 * controls, steps frames and prints the resulting state after each action. It exits with code 1 if
 * the host recorded any exception.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;

/// <summary>
/// The start: plays the engine's part for the main menu as a player would, then for the map it opens.
/// </summary>
public static class Program
{
	static Scenes.Menu menu;
	static Scenes.Map map;

	public static void Main ()
	{
		string data = Path.Combine (Path.GetTempPath (), "game-example");
		Directory.CreateDirectory (data);
		EngineHost.PersistentDataPath = data;
		// Fills menu or map when the host builds scene 0 or 1; both stay null until then, so they
		// are read only after a step.
		EngineHost.BuildScene = index => {
			if (index == 0) menu = Scenes.BuildMenu ();
			else if (index == 1) map = Scenes.BuildMap ();
			else Console.WriteLine ($"scene {index} has no objects in this example");
		};
		EngineHost.LoadScene (0);
		EngineHost.Step ();
		Console.WriteLine ($"Scene {Application.loadedLevel}: the main menu. Options shown: {menu.optionsPanel.activeSelf}, quit question shown: {menu.question.activeSelf}, cursor visible: {Cursor.visible}");

		menu.menu.optionsButton ();
		EngineHost.Step ();
		Console.WriteLine ($"Options pressed. Options shown: {menu.optionsPanel.activeSelf}");
		// Index 2 is the third quality toggle, printed below as graphics level 3.
		menu.levels[2].isOn = true;
		EngineHost.Step ();
		// Lists the indices of the toggles that are on, joined by commas.
		Console.WriteLine ($"Graphics level 3 picked. Quality: {QualitySettings.currentLevel}, graph: {GraphicsScript.graph}, toggles on: {string.Join (",", menu.levels.Select ((t, i) => t.isOn ? i.ToString () : null).Where (x => x != null))}");

		menu.menu.loadGameButton ();
		EngineHost.Step (2);
		var saves = menu.scrollPanel.transform.Cast<Transform> ().Select (t => t.name);
		Console.WriteLine ($"Load pressed. Load panel shown: {menu.loadPanel.activeSelf}, options shown: {menu.optionsPanel.activeSelf}, saves listed: [{string.Join (", ", saves)}]");

		menu.menu.StartBtn (1);
		EngineHost.Step ();
		Console.WriteLine ($"Start pressed. Scene loaded: {Application.loadedLevel}, level 1 flag: {DodsColorsScript.level1}, game saved: {GameMenuExitScript.gameSaved}");
		EngineHost.Step (2);
		Console.WriteLine ($"Scene {Application.loadedLevel}: the map. Save panel shown: {map.savePanel.activeSelf}, block panel shown: {map.blockPanel.activeSelf}, level 2 open: {map.levels[1].interactable}, shirt: {map.shirt.material.color}");
		// A nonzero exit code marks a run in which the host caught an exception.
		if (EngineHost.Exceptions.Count > 0) Environment.Exit (1);
	}
}
