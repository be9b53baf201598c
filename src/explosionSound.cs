using UnityEngine;

/// <summary>
/// Plays an explosion sound once on spawn, then removes itself after one second.
/// </summary>
public class explosionSound : MonoBehaviour {
    private AudioSource source;
    public AudioClip explo;
    private float timer;
	// Use this for initialization
	void Start () {
	    source = GetComponent<AudioSource>();
        source.PlayOneShot(explo, 0.2f);
	}
	
	// Update is called once per frame
	void Update () {
        timer += Time.deltaTime;
        if(timer >= 1f)
        {
            Destroy(this.gameObject);
        }
	}
}
