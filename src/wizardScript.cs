using UnityEngine;

public class wizardScript : MonoBehaviour {
    public GameObject fire;
    public GameObject frozen;

	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
        ChangeMethod();
	}
    void ChangeMethod()
    {
        // Needs an object tagged Player. Each frame shows frost when sickness2 is false, fire when
        // true, and neither if the player has no archerVer1.
        archerVer1 scr = GameObject.FindWithTag("Player").GetComponent< archerVer1>();//get read from player methode
        if (scr == null)
        {
            fire.SetActive(false);
            frozen.SetActive(false);
        }
        if(scr != null)
        {
            if (!scr.sickness2)
            {
                frozen.SetActive(true);
                fire.SetActive(false);
            }
            else{
                frozen.SetActive(false);
                fire.SetActive(true);
            }
        }
    }
}
