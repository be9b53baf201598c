/*
 * Shows one of eleven localized hints, picked at random when the object starts. It reads the
 * strings from the languageScript component on the GameObject named "LanguageScript" and writes
 * the chosen one into this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintGenerator : MonoBehaviour {
	private Text text;
    public int i;
	// Use this for initialization
	void Start () {
        text = GetComponent<Text>();
        
        // Integer Random.Range excludes the upper bound, so i runs from 0 to 199. hint1 covers 0
        // to 5 (6 of 200), hint2 covers 6 to 20 (15), hint3 to hint10 cover twenty values each,
        // and hint11 covers 181 to 199 (19).
        i = Random.Range(0, 200);
		if (i <= 5)
		{
			text.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().hint1;
		}
		else if (i > 0 && i <= 20)
		{
			text.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().hint2;
		}
		else if (i > 20 && i <= 40)
		{
			text.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().hint3;
		}
		else if (i > 40 && i <= 60)
		{
			text.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().hint4;
		}
		else if (i > 60 && i <= 80)
		{
			text.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().hint5;
		}
		else if (i > 80 && i <= 100)
		{
			text.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().hint6;
		}
		else if (i > 100 && i <= 120)
		{
			text.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().hint7;
		}
		else if (i > 120 && i <= 140)
		{
			text.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().hint8;
		}
		else if (i > 140 && i <= 160)
		{
			text.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().hint9;
		}
		else if (i > 160 && i <= 180)
		{
			text.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().hint10;
		}
		else if (i > 180 && i <= 200)
		{
			text.text = GameObject.Find("LanguageScript").GetComponent<languageScript>().hint11;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
