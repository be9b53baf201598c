/*
 * Builds the objects of the main menu (scene 0) and the level map (scene 1) in code. It fills the
 * inspector fields and event listeners their scripts expect, and returns Menu or Map records
 * holding every object a caller wants to press or read. Make creates each object; Label and Texts
 * build on it. Objects carrying scripts are created inactive and switched on only after all their
 * fields are set, so those components start with complete references.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for the game's first scenes: builds the objects of the main menu (scene 0)
/// and of the level map (scene 1) with the inspector fields their scripts need.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Everything BuildMenu creates that a caller may press or read; its fields are filled only by
	/// BuildMenu.
	/// </summary>
	public class Menu
	{
		public mainMenuScript menu;
		public GameObject question, loadPanel, optionsPanel, scrollPanel, languagePanel;
		public ButtonList buttonList;
		public GraphicsScript graphics;
		public Toggle[] levels, effects;
		public Dropdown resolution, language;
		public resolutionSettingsMainMenu resolutionSettings;
		public languageScript texts;
		public Slider sound, music;
		public AudioSource musicSource;
	}

	/// <summary>
	/// Everything BuildMap creates for later reading. levels holds nine buttons and paths the eight
	/// images added to the map script's path fields.
	/// </summary>
	public class Map
	{
		public DodsColorsScript map;
		public Button[] levels;
		public Image[] paths;
		public Slider red, green, blue;
		public SkinnedMeshRenderer shirt;
		public GameObject savePanel, blockPanel, panelEsc, exitGame;
		public SaveGamePanel save;
		public InputField input;
		public Text result;
		public Button saveButton;
		public GameMenuExitScript exit;
		public languageScript texts;
	}

	/// <summary>
	/// Every object gets a RectTransform, whatever its role. Parenting uses worldPositionStays
	/// false, so the child keeps its local values. The listed components are added last, after
	/// activity and parent are set; on an inactive object their start-up waits until it is
	/// activated.
	/// </summary>
	public static GameObject Make (string name, Transform parent = null, bool active = true, params Type[] components)
	{
		var go = new GameObject (name, typeof (RectTransform));
		go.SetActive (active);
		if (parent != null) go.transform.SetParent (parent, false);
		foreach (Type t in components) go.AddComponent (t);
		return go;
	}

	/// <summary>
	/// Makes a child object with a Text component holding the given text, and returns the Text
	/// rather than the object.
	/// </summary>
	static Text Label (string name, Transform parent, string text = "") { Text t = Make (name, parent).AddComponent<Text> (); t.text = text; return t; }

	/// <summary>A language object whose texts follow the chosen language every frame.</summary>
	static languageScript Texts (Action<languageScript> labels)
	{
		// Created inactive so languageScript starts only after updateBool and the labels set by
		// the callback are in place.
		GameObject go = Make ("LanguageScript", null, false);
		languageScript texts = go.AddComponent<languageScript> ();
		texts.updateBool = true;
		labels (texts);
		go.SetActive (true);
		return texts;
	}

	public static Menu BuildMenu ()
	{
		var s = new Menu ();
		var camera = Make ("Main Camera", null, true, typeof (Camera), typeof (AudioListener));
		camera.tag = "MainCamera";
		var music = Make ("AudioSettings", null, true, typeof (AudioSource), typeof (AudioChanger));
		s.musicSource = music.GetComponent<AudioSource> ();
		var canvas = Make ("Canvas", null, true, typeof (Canvas));

		s.question = Make ("Question", canvas.transform);
		s.loadPanel = Make ("LoadPanel", canvas.transform, false);
		s.scrollPanel = Make ("ScrollPanel", s.loadPanel.transform);
		s.scrollPanel.AddComponent<DeleteSave> ();
		s.optionsPanel = Make ("OptionsPanel", canvas.transform);
		s.languagePanel = Make ("LanguagePanel", canvas.transform);

		// The save button template: a 160 by 30 button with a LoaderButton and a child text. It is
		// handed to ButtonList as its template and is not parented to the canvas here.
		GameObject template = UnityStandIn.EngineHost.NewAsset ("ButtonTemplate", typeof (RectTransform), typeof (Image), typeof (Button), typeof (LoaderButton));
		((RectTransform)template.transform).sizeDelta = new Vector2 (160, 30);
		Label ("Text", template.transform);
		// Clicking the template calls its own LoaderButton.LoadGame.
		template.GetComponent<Button> ().onClick.AddListener (template.GetComponent<LoaderButton> ().LoadGame);
		s.buttonList = s.loadPanel.AddComponent<ButtonList> ();
		s.buttonList.ButtonTemplate = template;

		s.resolution = Make ("ResolutionDropdown", s.optionsPanel.transform).AddComponent<Dropdown> ();
		s.language = Make ("LanguageDropdown", s.optionsPanel.transform).AddComponent<Dropdown> ();
		// The eight options come in the order languageScript.lang uses as indices, 0 English
		// through 7 Portuguese. Changing the selection calls texts.valueChange through the
		// listener added at the end of BuildMenu.
		s.language.AddOptions (new System.Collections.Generic.List<string> { "English", "Polski", "Español", "русский", "Deutsch", "中國", "Türk", "Português" });
		s.language.captionText = Label ("Label", s.language.transform, "English");

		// The menu's script object, with its click sound.
		GameObject menuObject = Make ("MainMenu", canvas.transform, false, typeof (AudioSource));
		// menuObject stays inactive until the end of BuildMenu, so every script added to it gets
		// its fields before it starts.
		s.menu = menuObject.AddComponent<mainMenuScript> ();
		s.menu.question = s.question;
		s.menu.loadPanel = s.loadPanel;
		s.menu.optionsPanel = s.optionsPanel;
		s.menu.scrollPanel = s.scrollPanel;
		s.menu.drop1 = s.resolution;
		s.menu.drop2 = s.language;
		s.menu.click = new AudioClip { name = "click" };

		// The graphics options: six quality toggles and six effect toggles, wired as the scene wires them.
		s.graphics = menuObject.AddComponent<GraphicsScript> ();
		s.levels = new Toggle[6];
		for (int i = 0; i < 6; i++) s.levels[i] = Make ("Level" + i, s.optionsPanel.transform).AddComponent<Toggle> ();
		s.effects = new Toggle[6];
		string[] effectNames = { "Bloom", "Antialiasing", "Vignette", "Edge", "Depth", "Motion" };
		for (int i = 0; i < 6; i++) s.effects[i] = Make (effectNames[i], s.optionsPanel.transform).AddComponent<Toggle> ();
		// As the scene was saved: the highest level and every effect on.
		s.levels[5].isOn = true;
		// These starting values are set before any listener is attached below, so they call none
		// of GraphicsScript's handlers.
		foreach (Toggle t in s.effects) t.isOn = true;
		GraphicsScript g = s.graphics;
		(g.toggle0, g.toggle1, g.toggle2, g.toggle3, g.toggle4, g.toggle5) = (s.levels[0], s.levels[1], s.levels[2], s.levels[3], s.levels[4], s.levels[5]);
		(g.toggleBloom, g.toggleAntialiasing, g.toggleVignette, g.toggleEdge, g.toggleDepth, g.toggleMotion) = (s.effects[0], s.effects[1], s.effects[2], s.effects[3], s.effects[4], s.effects[5]);
		g.drop = s.resolution;
		g.drop2 = s.language;
		g.languagePanel = s.languagePanel;
		// Button0 to Button5 receive the toggle's new value; the effect handlers further down take
		// no argument, so their lambdas drop it.
		s.levels[0].onValueChanged.AddListener (g.Button0);
		s.levels[1].onValueChanged.AddListener (g.Button1);
		s.levels[2].onValueChanged.AddListener (g.Button2);
		s.levels[3].onValueChanged.AddListener (g.Button3);
		s.levels[4].onValueChanged.AddListener (g.Button4);
		s.levels[5].onValueChanged.AddListener (g.Button5);
		s.effects[0].onValueChanged.AddListener (_ => g.BloomButton ());
		s.effects[1].onValueChanged.AddListener (_ => g.AntialiasingButton ());
		s.effects[2].onValueChanged.AddListener (_ => g.VignetteButton ());
		s.effects[3].onValueChanged.AddListener (_ => g.EdgeButton ());
		s.effects[4].onValueChanged.AddListener (_ => g.DepthButton ());
		s.effects[5].onValueChanged.AddListener (_ => g.MotionButton ());

		s.resolutionSettings = menuObject.AddComponent<resolutionSettingsMainMenu> ();
		s.resolutionSettings.drop = s.resolution;
		// valueChange is called without the chosen index.
		s.resolution.onValueChanged.AddListener (_ => s.resolutionSettings.valueChange ());

		AudioChanger2 volumes = menuObject.AddComponent<AudioChanger2> ();
		s.sound = Make ("SoundSlider", s.optionsPanel.transform).AddComponent<Slider> ();
		s.music = Make ("MusicSlider", s.optionsPanel.transform).AddComponent<Slider> ();
		volumes.soundSlider = s.sound;
		volumes.musicSlider = s.music;

		// The language listener added after this reads s.texts when it fires, not when it is
		// added, so s.texts must be set before any language change.
		s.texts = Texts (t => {
			t.DropDown = s.language.gameObject;
			t.OptionsSaveOptionsPanelDropDown2LabelText = s.language.captionText.gameObject;
			t.rightPanelStartText = Label ("StartText", canvas.transform).gameObject;
			t.rightPanelLoadText = Label ("LoadText", canvas.transform).gameObject;
			t.rightPanelOptionsText = Label ("OptionsText", canvas.transform).gameObject;
			t.rightPanelExitText = Label ("ExitText", canvas.transform).gameObject;
		});
		s.language.onValueChanged.AddListener (_ => s.texts.valueChange ());
		// Activated last, when all fields and listeners are in place.
		menuObject.SetActive (true);
		return s;
	}

	public static Map BuildMap ()
	{
		var s = new Map ();
		var camera = Make ("Main Camera", null, true, typeof (Camera), typeof (AudioListener));
		camera.tag = "MainCamera";
		// Made active so GameObject.Find can locate it by name on the next line, because Find
		// skips inactive objects.
		Make ("masterHuman", null, true, typeof (SkinnedMeshRenderer));
		s.shirt = GameObject.Find ("masterHuman").GetComponent<SkinnedMeshRenderer> ();
		var canvas = Make ("Canvas", null, true, typeof (Canvas));

		// In the map, the language object is built first, and its only label is the save name
		// placeholder.
		s.texts = Texts (t => t.placeholderText = Label ("Placeholder", canvas.transform).gameObject);

		// The save panel and the block panel both start hidden.
		s.savePanel = Make ("SavePanel", canvas.transform, false, typeof (Animator));
		s.input = Make ("InputField", s.savePanel.transform).AddComponent<InputField> ();
		s.result = Label ("ResultText", s.savePanel.transform);
		s.saveButton = Make ("SaveButton", s.savePanel.transform).AddComponent<Button> ();
		s.save = s.savePanel.AddComponent<SaveGamePanel> ();
		s.save.InputText = s.input.gameObject;
		s.save.ResultText = s.result.gameObject;
		s.save.SaveButton = s.saveButton.gameObject;
		// Pressing the save button calls SaveGamePanel.DoSave.
		s.saveButton.onClick.AddListener (s.save.DoSave);
		s.blockPanel = Make ("BlockPanel", canvas.transform, false);

		GameObject mapObject = Make ("Map", canvas.transform, false, typeof (AudioSource));
		s.map = mapObject.AddComponent<DodsColorsScript> ();
		s.map.source = mapObject.GetComponent<AudioSource> ();
		s.map.click = new AudioClip { name = "click" };
		s.map.firstColor = Color.green;
		s.map.secoundColor = Color.white;
		s.map.savePanel = s.savePanel;
		s.map.blockPanel = s.blockPanel;
		s.levels = new Button[9];
		for (int i = 0; i < 9; i++) {
			s.levels[i] = Make ("Level" + (i + 1), canvas.transform).AddComponent<Button> ();
			// Only Level1 starts interactable.
			s.levels[i].interactable = i == 0;
		}
		DodsColorsScript m = s.map;
		(m.ButtonLevel1, m.ButtonLevel2, m.ButtonLevel3, m.ButtonLevel4, m.ButtonLevel5, m.ButtonLevel6, m.ButtonLevel7, m.ButtonLevel8, m.ButtonLevel9) =
			(s.levels[0], s.levels[1], s.levels[2], s.levels[3], s.levels[4], s.levels[5], s.levels[6], s.levels[7], s.levels[8]);
		// Collects the map script's eight path fields. Add is called on each, so each must already
		// hold a collection when the component is added. Path1 is added to OneTwo and Path8 to
		// EightNine.
		var paths = new[] { m.OneTwo, m.TwoThree, m.ThreeFour, m.FourFive, m.FiveSix, m.SixSeven, m.SevenEight, m.EightNine };
		s.paths = new Image[8];
		for (int i = 0; i < 8; i++) paths[i].Add (s.paths[i] = Make ("Path" + (i + 1), canvas.transform).AddComponent<Image> ());
		s.red = Make ("Red", canvas.transform).AddComponent<Slider> ();
		s.green = Make ("Green", canvas.transform).AddComponent<Slider> ();
		s.blue = Make ("Blue", canvas.transform).AddComponent<Slider> ();
		(m.redSlider, m.greenSlider, m.blueSlider) = (s.red, s.green, s.blue);

		GameObject menus = Make ("GameMenu", canvas.transform, false);
		s.exit = menus.AddComponent<GameMenuExitScript> ();
		// Each chained assignment stores the new hidden object both in the exit script and in the
		// returned Map.
		s.exit.exitGame = s.exitGame = Make ("ExitGame", canvas.transform, false);
		s.exit.panelEsc = s.panelEsc = Make ("PanelEsc", canvas.transform, false);
		s.exit.savePanel = s.savePanel;
		// Both script objects are switched on only after all their references are set.
		mapObject.SetActive (true);
		menus.SetActive (true);
		return s;
	}
}
