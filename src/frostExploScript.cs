using UnityEngine;

/// <summary>
/// Plays its clip on spawn and removes itself after 1.6 seconds, giving the clip time to play.
/// </summary>
public class frostExploScript : MonoBehaviour {
    private AudioSource source;
    public AudioClip clip;
    private float timer;
	// Use this for initialization
	void Start () {
        source = GetComponent<AudioSource>();
        source.PlayOneShot(clip);
	}
	
	// Update is called once per frame
	void Update () {
        timer += Time.deltaTime;

        if(timer >= 1.6f)
        {
            Destroy(this.gameObject);
        }
	}
}
