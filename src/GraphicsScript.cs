/*
 * Keeps the game's graphics, audio and language options in static fields so they last across
 * scenes, shows them on the menu's toggles and dropdowns, and stores them through LevelManager
 * under the name "Options". On the first Awake of a run the options are loaded if the Options
 * folder exists, and Start then copies the static values onto the toggles. Each quality handler
 * sets the Unity quality level, records it in graph and unticks the other five tiers, while each
 * effect handler copies its toggle into a flag; a handler that changes a value then calls Save.
 * ReadFromStorage and WriteToStorage must use the same key for each value.
 */
using System;
using System.IO;
using DALMEZA.Storage;
using UnityEngine;
using UnityEngine.UI;
using Random=UnityEngine.Random;

public class GraphicsScript : MonoBehaviour, IPersistable
{
	public static int qualityLevel;
	/// <summary>
	/// graph is 1-based: 1 to 6 match toggle0 to toggle5 and Fastest to Fantastic, so the default 6
	/// is the top tier.
	/// </summary>
	public static int graph = 6;
	public static bool bloomBool = true;
	public static bool antialiasingBool = true;
	public static bool vignetteBool = true;
	public static bool edgeBool = true;
	public static bool depthBool = true;
	public static bool motionBool = true;
	public static bool showLanguagePanel = true;

	public Toggle toggle0;
	public Toggle toggle1;
	public Toggle toggle2;
	public Toggle toggle3;
	public Toggle toggle4;
	public Toggle toggle5;
	public Toggle toggleBloom;
	public Toggle toggleAntialiasing;
	public Toggle toggleVignette;
	public Toggle toggleEdge;
	public Toggle toggleDepth;
	public Toggle toggleMotion;

	/// <summary>
	/// Static, so it stays true when the menu scene is loaded again in the same run, and the saved
	/// options are read only once.
	/// </summary>
	static bool isOptionsLoaded;

	
	public Dropdown	drop;
	public Dropdown	drop2;
	public GameObject languagePanel;
	void Awake()
	{
		string slash = Path.DirectorySeparatorChar.ToString();
        string optionsDirectoryPath = Application.persistentDataPath + slash + "Options";

		// If the folder is missing on the first run, the else branch runs as well, and the
		// defaults above stay until something calls Save.
		if(!isOptionsLoaded && (Directory.Exists(optionsDirectoryPath)))
        {
            // Loading here, before Start, lets Start show the loaded values on the toggles.
            LevelManager.Instance.LoadGame("Options");
            isOptionsLoaded = true;
        } 
		// The options are not read again when the menu is loaded later in the run, so drop2 is
		// set from the language already chosen, and Save does not write the scene's default.
		else
		{
			drop2.value = languageScript.lang;
		}
		
	}
	// Use this for initialization
	void Start () {

		// A graph outside 1 to 6 leaves every quality toggle as the scene set it.
		if(graph == 1) { toggle0.isOn = true; }
		if(graph == 2) { toggle1.isOn = true; }
		if(graph == 3) { toggle2.isOn = true; }
		if(graph == 4) { toggle3.isOn = true; }
		if(graph == 5) { toggle4.isOn = true; }
		if(graph == 6) { toggle5.isOn = true; }

		// Each effect toggle is set both ways, so a false flag also unticks a toggle that the
		// scene leaves ticked.
		if(bloomBool) { toggleBloom.isOn = true; }
		else { toggleBloom.isOn = false; }

		if(antialiasingBool) { toggleAntialiasing.isOn = true; }
		else { toggleAntialiasing.isOn = false; }

		if(vignetteBool) { toggleVignette.isOn = true; }
		else { toggleVignette.isOn = false; }

		if(edgeBool) { toggleEdge.isOn = true; }
		else { toggleEdge.isOn = false; }

		if(depthBool) { toggleDepth.isOn = true; }
		else { toggleDepth.isOn = false; }

		if(motionBool) { toggleMotion.isOn = true; }
		else { toggleMotion.isOn = false; }


	}

	// Update is called once per frame
	void Update () {
		// This runs every frame, so the panel follows showLanguagePanel as soon as anything
		// changes it, including a load.
		if(showLanguagePanel) { 
			languagePanel.SetActive(true);
		}
		else { 
			languagePanel.SetActive(false);
		}
	}
	
	/// <summary>
	/// The six quality handlers share one pattern. For example, ticking toggle3 sets Good, stores
	/// graph = 4, unticks the other five and saves.
	/// </summary>
	public void Button0(bool setGraphic)
	{
		if(toggle0.isOn)
		{
			QualitySettings.currentLevel = QualityLevel.Fastest;
			graph = 1;
			
			toggle1.isOn = false;
			toggle2.isOn = false;
			toggle3.isOn = false;
			toggle4.isOn = false;
			toggle5.isOn = false;
			Save();
		}
		else if(!toggle1.isOn && !toggle2.isOn && !toggle3.isOn && !toggle4.isOn && !toggle5.isOn)
		{
			// This runs only when this toggle is off and no other tier is on, so the user cannot
			// leave the group with nothing ticked. When this toggle goes off because another tier
			// was picked, this step is skipped.
			toggle0.isOn = true;
		}

	}
	public void Button1(bool setGraphic)
	{
		if(toggle1.isOn)
		{
			QualitySettings.currentLevel = QualityLevel.Fast;
			graph = 2;
			
			toggle0.isOn = false;
			toggle2.isOn = false;
			toggle3.isOn = false;
			toggle4.isOn = false;
			toggle5.isOn = false;
			Save();
		}
		else if(!toggle0.isOn && !toggle2.isOn && !toggle3.isOn && !toggle4.isOn && !toggle5.isOn)
		{
			toggle1.isOn = true;
		}

	}
	public void Button2(bool setGraphic)
	{
		if(toggle2.isOn)
		{
			QualitySettings.currentLevel = QualityLevel.Simple;
			graph = 3;
			
			toggle0.isOn = false;
			toggle1.isOn = false;
			toggle3.isOn = false;
			toggle4.isOn = false;
			toggle5.isOn = false;
			Save();
		}
		else if(!toggle0.isOn && !toggle1.isOn && !toggle3.isOn && !toggle4.isOn && !toggle5.isOn)
		{
			toggle2.isOn = true;
		}

	}
	public void Button3(bool setGraphic)
	{
		if(toggle3.isOn)
		{
			QualitySettings.currentLevel = QualityLevel.Good;
			graph = 4;
			
			toggle0.isOn = false;
			toggle1.isOn = false;
			toggle2.isOn = false;
			toggle4.isOn = false;
			toggle5.isOn = false;
			Save();
		}
		else if(!toggle0.isOn && !toggle1.isOn && !toggle2.isOn && !toggle4.isOn && !toggle5.isOn)
		{
			toggle3.isOn = true;
		}

	}
	public void Button4(bool setGraphic)
	{
		if(toggle4.isOn)
		{
			QualitySettings.currentLevel = QualityLevel.Beautiful;
			graph = 5;
			
			toggle0.isOn = false;
			toggle1.isOn = false;
			toggle2.isOn = false;
			toggle3.isOn = false;
			toggle5.isOn = false;
			Save();
		}
		else if(!toggle0.isOn && !toggle1.isOn && !toggle2.isOn && !toggle3.isOn && !toggle5.isOn)
		{
			toggle4.isOn = true;
		}

	}
	public void Button5(bool setGraphic)
	{
		if(toggle5.isOn)
		{
			// Fantastic is the highest of the six levels, and graph 6 matches the field's default.
			QualitySettings.currentLevel = QualityLevel.Fantastic;
			graph = 6;
			
			toggle0.isOn = false;
			toggle1.isOn = false;
			toggle2.isOn = false;
			toggle3.isOn = false;
			toggle4.isOn = false;
			Save();
		}
		else if(!toggle0.isOn && !toggle1.isOn && !toggle2.isOn && !toggle3.isOn && !toggle4.isOn)
		{
			toggle5.isOn = true;
		}

	}

	/// <summary>
	/// Each effect handler copies its toggle into the static flag and saves at once, whether or not
	/// the flag changed.
	/// </summary>
	public void BloomButton()
	{
		if(toggleBloom.isOn)
		{
			bloomBool = true;
			
		}
		else
		{
			bloomBool = false;
			
		}
		Save();
	}

	public void AntialiasingButton()
	{
		if(toggleAntialiasing.isOn)
		{
			antialiasingBool = true;
			
		}
		else
		{
			antialiasingBool = false;
			
		}
		Save();
	}

	public void VignetteButton()
	{
		if(toggleVignette.isOn)
		{
			vignetteBool = true;
			
		}
		else
		{
			vignetteBool = false;
			
		}
		Save();
	}

	public void EdgeButton()
	{
		if(toggleEdge.isOn)
		{
			edgeBool = true;
			
		}
		else
		{
			edgeBool = false;
			
		}
		Save();
	}

	public void DepthButton()
	{
		if(toggleDepth.isOn)
		{
			depthBool = true;
			
		}
		else
		{
			depthBool = false;
			
		}
		Save();
	}

	public void MotionButton()
	{
		if(toggleMotion.isOn)
		{
			motionBool = true;
			
		}
		else
		{
			motionBool = false;
			
		}
		Save();
	}
	/// <summary>
	/// It uses the same "Options" name that Awake loads, so the two must stay in step.
	/// </summary>
	public void Save()
	{
		LevelManager.Instance.SaveGame("Options");
	}

	/// <summary>
	/// Fills the statics from a loaded container, and each key has to match the one WriteToStorage
	/// writes. drop2 must be assigned when this runs, because its value is set directly.
	/// </summary>
	public void ReadFromStorage(StorageContainer container)
    {
		graph = container.GetInt32("graph");
		AudioChanger.volume		= container.GetFloat("volume");
		AudioChanger.musicVolume	= container.GetFloat("musicVolume");
		// The resolution choice is written from this menu's drop but read into
		// resolutionSettingsMainMenu.dropValue, not back into drop.
		resolutionSettingsMainMenu.dropValue	= container.GetInt32("dropValue");
		bloomBool				= container.GetBool("bloomBool");
		antialiasingBool		= container.GetBool("antialiasingBool");
		vignetteBool			= container.GetBool("vignetteBool");
		edgeBool				= container.GetBool("edgeBool");
		depthBool				= container.GetBool("depthBool");
		motionBool				= container.GetBool("motionBool");
		drop2.value				= container.GetInt32("dropValue2");
		languageScript.polski			= container.GetBool("polish");
		languageScript.angielski		= container.GetBool("english");
		languageScript.hiszpanski		= container.GetBool("hiszpanski");
		languageScript.rosyjski			= container.GetBool("rosyjski");
		languageScript.niemiecki		= container.GetBool("niemiecki");
		// The key "francuski" holds languageScript.chinese here and in WriteToStorage, so renaming
		// it on one side alone would lose the value.
		languageScript.chinese		= container.GetBool("francuski");
		languageScript.turecki			= container.GetBool("turecki");
		languageScript.portugalski		= container.GetBool("portugalski");
		showLanguagePanel				= container.GetBool("showLanguagePanel");
    }

    /// <summary>
    /// Writes every option under a fixed key, taking the statics, drop and drop2 as they are at the
    /// time of the call.
    /// </summary>
    public void WriteToStorage(StorageContainer container)
    {
       container.AddInt32("graph", graph);
	   container.AddFloat("volume", AudioChanger.volume);
	   container.AddFloat("musicVolume", AudioChanger.musicVolume);
	   container.AddInt32("dropValue", drop.value);
	   container.AddBool("bloomBool", bloomBool);
	   container.AddBool("antialiasingBool", antialiasingBool);
	   container.AddBool("vignetteBool", vignetteBool);
	   container.AddBool("edgeBool", edgeBool);
	   container.AddBool("depthBool", depthBool);
	   container.AddBool("motionBool", motionBool);
	   container.AddInt32("dropValue2", drop2.value);
	   container.AddBool("polish", 		languageScript.polski);
	   container.AddBool("english", 		languageScript.angielski);
	   container.AddBool("hiszpanski", 		languageScript.hiszpanski);
	   container.AddBool("rosyjski", 		languageScript.rosyjski);
	   container.AddBool("niemiecki", 		languageScript.niemiecki);
	   container.AddBool("francuski", 		languageScript.chinese);
	   container.AddBool("turecki", 		languageScript.turecki);
	   container.AddBool("portugalski", 		languageScript.portugalski);
	   container.AddBool("showLanguagePanel", 			showLanguagePanel);
    }
}
