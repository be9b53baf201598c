using UnityEngine;

public class GameOverScript : MonoBehaviour 
{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    public void restart(int scene)
    {
        // Disabling after LoadLevel stops this script's Update for the rest of the current frame
        // while the new scene loads.
        Application.LoadLevel(scene);
        this.enabled = false;
    }

    public void exit(int scene)
    {
        Application.LoadLevel(scene);
        this.enabled = false;
    }
}
