using UnityEngine;
using UnityEngine.UI;
using System;
using System.IO;

public class resolutionSettingsMainMenu : MonoBehaviour
{
    public Dropdown drop;
    Resolution[] resolutions;
    public static int dropValue;

    void Start()
    {

        resolutions = Screen.resolutions;

        foreach (Resolution res in resolutions)
        {

            // Each entry's index matches its index in resolutions, which valueChange relies on.
            string label = res.width + "x" + res.height;
            drop.options.Add(new Dropdown.OptionData(label));

        }

        string path;
        string trennerString = Path.DirectorySeparatorChar.ToString();
        path = Application.persistentDataPath + trennerString + "Options";
        // Without an "Options" folder the last entry of Screen.resolutions is picked; otherwise
        // the static value is used, which GraphicsScript.Awake loads from the saved options.
        if (Directory.Exists(path))
        {
            drop.value = dropValue;
        }
        else
        {
            drop.value = resolutions.Length - 1;
        }

    }

    public void valueChange()
    {
        // Always switches to fullscreen.
        Screen.SetResolution(resolutions[drop.value].width, resolutions[drop.value].height, true);

        dropValue = drop.value;
    }
}
