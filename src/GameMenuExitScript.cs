/*
 * Runs the in-game escape menu. Start hides the exit confirmation and shows the save panel when no
 * game has been saved. Update lets Cancel toggle the escape panel only after a save. The public
 * handlers load a level, open or close the exit confirmation, or quit the application.
 */
using UnityEngine;

public class GameMenuExitScript : MonoBehaviour {
    public static bool gameSaved = false;
    public GameObject exitGame;
    public GameObject panelEsc;
    public GameObject savePanel;
    bool open;
    public static string saveName;

	// Use this for initialization
	void Start () {
        exitGame.SetActive(false);
        open = false;
        if (!gameSaved)
        {
            savePanel.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update () {
	    // Cancel does nothing until gameSaved is true; after that, each press flips open and shows
	    // the save panel again.
	    if(Input.GetButtonDown("Cancel") && gameSaved){
            open = !open;
            savePanel.SetActive(true);
        }
        // The escape panel is set from open on every frame, so anything else that toggles it is
        // overwritten on the next frame.
        if (open)
        {
            panelEsc.SetActive(true);
        }
        else
        {
            panelEsc.SetActive(false);
        }
	}


    public void mainMenu(int level)
    {
        Application.LoadLevel(level);
    }

    public void CanvasOpen()
    {
        exitGame.SetActive(true);
    }

    public void ExitGame()
    {
        Application.Quit();
    }

    public void NoButton()
    {
        exitGame.SetActive(false);
    }
}
