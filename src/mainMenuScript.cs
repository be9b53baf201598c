/*
 * Runs the main menu's three panels (quit question, load list, options) so that opening one
 * through its button closes the other two, and Escape either closes every open panel or, when none
 * is open, shows the question. Start builds the save list from folder names on disk. Starting a
 * game or using the load button resets the shared static values in DodsColorsScript and
 * GameMenuExitScript.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class mainMenuScript : MonoBehaviour {
    //menu menus
    public GameObject question;
	public GameObject loadPanel;
	public GameObject optionsPanel;
	public GameObject scrollPanel;//in loadpanel

	public Dropdown drop1;
	public Dropdown drop2;

	//sounds
	private AudioSource source;
	public AudioClip click;

    void Start()
    {
		optionsPanel.SetActive(false);
        // Time scale carries over between scenes, so it is set back to normal speed here.
        Time.timeScale = 1;
		question.SetActive(false);
		Cursor.visible = true;
		source = GetComponent<AudioSource> ();
		// On every run the save list starts from the save folders on disk, "Options" among them.
		ButtonList saves = loadPanel.GetComponent<ButtonList> ();
		// Passing an empty list clears old entries first. Path.GetFileName keeps only the last
		// part of each path, so a full path ending in Save1 is listed as Save1.
		saves.SetTexts(new List<string>());
		foreach (string folder in Directory.GetDirectories(Application.persistentDataPath)) {
			saves.AddText(Path.GetFileName(folder));
		}
    }

    void Update()
    {

		if(Input.GetButtonDown("Cancel"))//esc - turn on or off menu
		{
			// Any open panel wins: one Escape press closes all three, and only a second press
			// opens the question.
			if(question.active || loadPanel.active || optionsPanel.active){
				question.SetActive(false);
				loadPanel.SetActive(false);
				optionsPanel.SetActive(false);
			}
			else{
				question.SetActive(true);
			}
			
		}

    }
	//start game (set all default)
    public void StartBtn(int scena)
    {
		source.PlayOneShot (click);
        Application.LoadLevel(scena);
		// Nine level values go back to 0 and the three colour values to 1. Clearing the saved flag
		// and the save name keeps the new game from writing over an earlier save.
		DodsColorsScript.level1 = 0;
		DodsColorsScript.level2 = 0;
		DodsColorsScript.level3 = 0;
		DodsColorsScript.level4 = 0;
		DodsColorsScript.level5 = 0;
		DodsColorsScript.level6 = 0;
		DodsColorsScript.level7 = 0;
		DodsColorsScript.level8 = 0;
        DodsColorsScript.level9 = 0;
		DodsColorsScript.redValue = 1;
		DodsColorsScript.greenValue = 1;
		DodsColorsScript.blueValue = 1;
		GameMenuExitScript.gameSaved = false;
		GameMenuExitScript.saveName = string.Empty;
    }
	//menu
	public void exit(){
		source.PlayOneShot (click);
		if (question.active) {
			question.SetActive(false);
		} else {
			question.SetActive(true);
				if(loadPanel.active)
				{
				loadPanel.SetActive(false);
				}
				if(optionsPanel.active)
				{
					optionsPanel.SetActive(false);
				}
		}
	}
	//menu (no)
	public void no(){
		source.PlayOneShot (click);
		question.SetActive (false);
	}
	//close app
    public void ExitBtn()
    {
		source.PlayOneShot (click);
        Application.Quit();
    }
	//turn on and off load panel
	public void loadGameButton(){
		source.PlayOneShot (click);
		if (loadPanel.active) {
			loadPanel.SetActive(false);
		} 
		else {
			loadPanel.SetActive(true);
			// The list is found by the object name "LoadPanel", not through the loadPanel field.
			// Clear then Fill rebuilds its buttons on every opening.
			GameObject.Find ("LoadPanel").GetComponent<ButtonList> ().Clear (scrollPanel);
			GameObject.Find ("LoadPanel").GetComponent<ButtonList> ().Fill ();
			if(optionsPanel.active)
			{
				optionsPanel.SetActive(false);
			}
			if(question.active)
			{
				question.SetActive(false);
			}
		}
		// This reset runs whether the panel is being opened or closed.
		DodsColorsScript.level1 = 0;
		DodsColorsScript.level2 = 0;
		DodsColorsScript.level3 = 0;
		DodsColorsScript.level4 = 0;
		DodsColorsScript.level5 = 0;
		DodsColorsScript.level6 = 0;
		DodsColorsScript.level7 = 0;
		DodsColorsScript.level8 = 0;
		DodsColorsScript.level9 = 0;
		DodsColorsScript.redValue = 1;
		DodsColorsScript.greenValue = 1;
		DodsColorsScript.blueValue = 1;
		GameMenuExitScript.gameSaved = false;
		GameMenuExitScript.saveName = string.Empty;

	}
	//turn on and off options panel
	public void optionsButton(){
		source.PlayOneShot (click);
		if (optionsPanel.active) {
			optionsPanel.SetActive(false);
		} 
		else {
			optionsPanel.SetActive(true);
			// Hide folds any dropdown list left open from the last visit.
			drop1.Hide();
			drop2.Hide();
			if(loadPanel.active)
			{
				loadPanel.SetActive(false);
			}
			if(question.active)
			{
				question.SetActive(false);
			}
		}
	}
}
