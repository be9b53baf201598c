/*
 * Runs a save-game panel. DoSave checks the typed name against ButtonList._texts, the shared list
 * of names already shown, and either shows why it cannot save or saves through LevelManager and
 * closes the panel a second later. The static GameMenuExitScript.gameSaved and saveName pass the
 * result to other scripts. Update closes the panel and saves again under that name on every frame
 * the flag is set.
 */
using UnityEngine;
using DALMEZA.Storage;
using UnityEngine.UI;

public class SaveGamePanel : MonoBehaviour
{
    public GameObject InputText;
    public GameObject ResultText;
    bool _isOpened;
    public GameObject SaveButton;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (GameMenuExitScript.gameSaved)
        {
            ClosePanel();
            LevelManager.Instance.SaveGame(GameMenuExitScript.saveName);
        }
    }

    public void DoSave()
    {
        InputField inputField = InputText.GetComponent<InputField>();
        Text resultText = ResultText.GetComponent<Text>();
        Button saveButton = SaveButton.GetComponent<Button>();
        bool isTaken = false;
        for (int i = 0; i < ButtonList._texts.Count; i++)
            {
                // Names are compared after trimming and case-sensitively, so " Save1 " matches
                // "Save1" but "save1" does not.
                if (ButtonList._texts[i] == inputField.text.Trim())
            {
                isTaken = true;
            }
                
           
        }
        if (string.IsNullOrEmpty(inputField.text.Trim()))
        {
            resultText.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().doSaveResultText;
        }
        else if (isTaken)
        {
            resultText.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().doSaveResultTakenText;
        }
        else
        {
            GameMenuExitScript.saveName = inputField.text.Trim();
            // Once this is set, Update on the following frames closes the panel and repeats the
            // save.
            GameMenuExitScript.gameSaved = true;
            LevelManager.Instance.SaveGame(inputField.text.Trim());
            inputField.text = string.Empty;
            inputField.interactable = false;
            saveButton.interactable = false;
            resultText.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().doSaveResultSavedText;
            Invoke("ClosePanel", 1.0f);
        }
    }

    public void ToggleOpenPanel()
    {
        if (_isOpened)
        {
            GetComponent<Animator>().Play("CloseSavePanel");
        }
        else
        {
            GetComponent<Animator>().Play("OpenSavePanel");
        }
        // The flag flips after the animation starts, so the first call opens the panel.
        _isOpened = !_isOpened;
    }

    public void ClosePanel()
    {
        InputField inputField = InputText.GetComponent<InputField>();
        inputField.interactable = true;
        Button saveButton = SaveButton.GetComponent<Button>();
        saveButton.interactable = true;
        gameObject.SetActive(false);
    }
}
