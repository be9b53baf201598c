using UnityEngine;

public class isBuildedScript : MonoBehaviour {
    public bool isBuilded;

    private bool step1;
    private bool step2;
    // Use this for initialization
    void Start () {
        isBuilded = false;
    }
	
	// Update is called once per frame
	void Update () {
        // Tutorial scene only. A built tile that is not tagged buildPlace marks step2_3; a
        // buildPlace tile marks step2_5.
        if (Application.loadedLevel == 11)
        {
            if (gameObject.tag != "buildPlace" && isBuilded == true)
            {
                TutorialScript script = GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
                if (script != null)
                {
                    // The done sound plays once per object, but the step flag is set again on
                    // every frame.
                    if (step1 == false)
                    {
                        script.source.PlayOneShot(script.done);
                        step1 = true;
                    }
                    script.step2_3 = true;
                }
            }
            if (gameObject.tag == "buildPlace" && isBuilded == true)
            {
                TutorialScript script = GameObject.FindWithTag("tutorial").GetComponent<TutorialScript>();
                if (script != null)
                {
                    if (step2 == false)
                    {
                        script.source.PlayOneShot(script.done);
                        step2 = true;
                    }
                    script.step2_5 = true;
                }
            }
        }
    }
}
