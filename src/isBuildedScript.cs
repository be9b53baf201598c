/*
 * Reports tutorial progress in scene 11 once the object is built: built objects not tagged
 * buildPlace mark step2_3, and a built buildPlace marks step2_5.
 */
using UnityEngine;

public class isBuildedScript : MonoBehaviour {
    public bool isBuilded;

    private bool step2_3SoundPlayed;
    private bool step2_5SoundPlayed;
    // Use this for initialization
    void Start () {
        // Every instance starts unbuilt, whatever the inspector held.
        isBuilded = false;
    }
	
	// Update is called once per frame
	void Update () {
        if (Application.loadedLevel == 11)
        {
            // The step flag is reassigned every frame while built, but each object's own sound
            // flag limits the done clip to one play per step.
            if (gameObject.tag != "buildPlace" && isBuilded == true)
            {
                TutorialScript script = GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
                if (script != null)
                {
                    if (step2_3SoundPlayed == false)
                    {
                        script.source.PlayOneShot(script.done);
                        step2_3SoundPlayed = true;
                    }
                    script.step2_3 = true;
                }
            }
            if (gameObject.tag == "buildPlace" && isBuilded == true)
            {
                TutorialScript script = GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
                if (script != null)
                {
                    if (step2_5SoundPlayed == false)
                    {
                        script.source.PlayOneShot(script.done);
                        step2_5SoundPlayed = true;
                    }
                    script.step2_5 = true;
                }
            }
        }
    }
}
