using UnityEngine;
using UnityEngine.UI;

public class AudioChanger2 : MonoBehaviour {

    public Slider soundSlider;
    public Slider musicSlider;

    private void Awake()
    {
    }

    // Use this for initialization
    void Start () {
        // Starts the sliders from the stored values, so reopening the settings shows the current
        // volumes.
        soundSlider.value = AudioChanger.volume;
        musicSlider.value = AudioChanger.musicVolume;
	}
	
	// Update is called once per frame
	void Update () {
        // Writes every frame, so the slider values always override anything else that sets these
        // volumes.
        AudioChanger.volume = soundSlider.value;
        AudioChanger.musicVolume = musicSlider.value;
	}
}
