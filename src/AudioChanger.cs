/*
 * Applies the shared static levels, which AudioChanger2 copies from its sliders, to the scene's
 * audio each frame: the AudioSettings object's source gets musicVolume and every other source gets
 * volume.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioChanger : MonoBehaviour {
    public static float volume = 1f;
    public static float musicVolume = 1f;
    private AudioSource[] audioS;
    private AudioSource audioMusicSource;

	// Use this for initialization
	void Start () {
        audioMusicSource = GameObject.Find("AudioSettings").GetComponent<AudioSource>();
        audioMusicSource.volume = musicVolume;
	}

    // Update is called once per frame
    void Update()
    {
        // Sources are searched again every frame, so sources created after Start also get the
        // level.
        audioS = FindObjectsOfType<AudioSource>();
        foreach (AudioSource audio in audioS)
        {
            // Skipping the AudioSettings object keeps the music source at musicVolume, not volume.
            if (audio.gameObject.name != "AudioSettings")
            {
                audio.volume = volume;
            }
        }
        audioMusicSource.volume = musicVolume;

    }
}
