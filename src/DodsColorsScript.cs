/*
 * Runs a level-select screen with a shirt-colour picker. On Start it copies the static RGB values
 * into the three sliders and paints every connector image with secoundColor. Each frame it writes
 * the sliders back into the static colour fields and the masterHuman material. For every level
 * flag equal to 1, it also recolours the connectors after that level with firstColor and enables
 * the next button. The level flags and colours are static, so they outlive scene loads, and they
 * are what ReadFromStorage and WriteToStorage move to and from a StorageContainer. LoadButton
 * shows the save panel, plays a click and loads the chosen scene one second later.
 */
using System.Collections;
using System.Collections.Generic;
using DALMEZA.Storage;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;

public class DodsColorsScript : MonoBehaviour,IPersistable{

	public Color firstColor;
	public Color secoundColor;
	public Button ButtonLevel1;
	public Button ButtonLevel2;
	public Button ButtonLevel3;
	public Button ButtonLevel4;
	public Button ButtonLevel5;
	public Button ButtonLevel6;
	public Button ButtonLevel7;
	public Button ButtonLevel8;
	public Button ButtonLevel9;
	/// <summary>
	/// Update treats only the value 1 as "level n done", which unlocks button n+1; any other value
	/// leaves it untouched.
	/// </summary>
	public static int level1;
	public static int level2;
	public static int level3;
	public static int level4;
	public static int level5;
	public static int level6;
	public static int level7;
	public static int level8;
	public static int level9;

	/// <summary>
	/// Each list holds the images between buttons n and n+1. They start as secoundColor and switch
	/// to firstColor once level n's flag is 1.
	/// </summary>
	public List<Image> OneTwo=new List<Image>();
	public List<Image> TwoThree=new List<Image>();
	public List<Image> ThreeFour=new List<Image>();
	public List<Image> FourFive=new List<Image>();
	public List<Image> FiveSix=new List<Image>();
	public List<Image> SixSeven=new List<Image>();
	public List<Image> SevenEight=new List<Image>();
	public List<Image> EightNine=new List<Image>();
    public AudioSource source;
    public AudioClip click;
    public GameObject savePanel;
    public GameObject blockPanel;
	/// <summary>
	/// Only written by sendInfoNextScene; nothing in this class reads it.
	/// </summary>
	public static int loadSceneInt;
	public Slider redSlider;
	public Slider greenSlider;
	public Slider blueSlider;
	/// <summary>
	/// Static so ArcherShirtColor can read them in another scene; the defaults of 1 give white
	/// until sliders or storage change them.
	/// </summary>
	public static float redValue=1;
	public static float greenValue=1;
	public static float blueValue=1;
	/// <summary>
	/// Only r, g and b are written here; alpha keeps its prior value, which is 0 for a default
	/// Color.
	/// </summary>
	public static Color HeroShirtColor;


	void Start () {
		// Sliders must take the stored values before the first Update, because Update copies the
		// sliders back into these statics.
		redSlider.value=redValue;
		greenSlider.value=greenValue;
		blueSlider.value=blueValue;

		// Everything starts in the locked colour; Update repaints the unlocked ranges every frame.
		for (int i = 0; i < OneTwo.Count; i++) {
			OneTwo[i].color = secoundColor;
		}

		for (int i = 0; i < TwoThree.Count; i++) {
			TwoThree[i].color = secoundColor;
		}

		for (int i = 0; i < ThreeFour.Count; i++) {
			ThreeFour[i].color = secoundColor;
		}

		for(int i=0;i<FourFive.Count;i++){
			FourFive [i].color = secoundColor;
		}
		for(int i=0;i<FiveSix.Count;i++){
			FiveSix [i].color = secoundColor;
		}
		for(int i=0;i<SixSeven.Count;i++){
			SixSeven [i].color = secoundColor;
		}
		for(int i=0;i<SevenEight.Count;i++){
			SevenEight [i].color = secoundColor;
		}
		for(int i=0;i<EightNine.Count;i++){
			EightNine [i].color = secoundColor;
		}
		// WaitForSeconds in loadScene runs on scaled time, so a timeScale left at 0 would stall
		// scene loading.
		Time.timeScale = 1;
	}

	void Update () {

        // blockPanel mirrors savePanel's active state every frame.
        if(savePanel.active)
        {
            blockPanel.SetActive(true);
        }
        else
            blockPanel.SetActive(false);

		HeroShirtColor.r=redSlider.value;
		HeroShirtColor.g=greenSlider.value;
		HeroShirtColor.b=blueSlider.value;

		redValue = redSlider.value;
		greenValue=greenSlider.value;
		blueValue=blueSlider.value;
		// Needs an object named masterHuman with a SkinnedMeshRenderer in the scene; it is looked
		// up by name each frame.
		GameObject.Find ("masterHuman").GetComponent<SkinnedMeshRenderer> ().material.color = HeroShirtColor;

		// Example: level1 = 1 and level2 = 0 colours the 1–2 connectors and enables button 2,
		// while button 3 keeps its editor state. Nothing here sets interactable back to false.
		if (level1==1) {
			for (int i = 0; i < OneTwo.Count; i++) {
				OneTwo [i].color = firstColor;
			}
			ButtonLevel2.interactable = true;
		}	

		if(level2==1){
			for (int i = 0; i < TwoThree.Count; i++) {
				TwoThree[i].color = firstColor;
			}
			ButtonLevel3.interactable=true;
		}

		if(level3==1){
			for (int i = 0; i < ThreeFour.Count; i++) {
				ThreeFour[i].color = firstColor;
			}
			ButtonLevel4.interactable=true;
		}

		if(level4==1){

			for(int i=0;i<FourFive.Count;i++){
				FourFive[i].color=firstColor;
			}
			ButtonLevel5.interactable=true;
		}
		if(level5==1){
			for(int i=0;i<FiveSix.Count;i++){
				FiveSix[i].color=firstColor;
			}
			ButtonLevel6.interactable=true;
		}
		if(level6==1){
			for(int i=0;i<SixSeven.Count;i++){
				SixSeven[i].color=firstColor;
			}
			ButtonLevel7.interactable=true;
		}
		if(level7==1){
			for(int i=0;i<SevenEight.Count;i++){
				SevenEight[i].color=firstColor;
			}
			ButtonLevel8.interactable=true;
		}
		if(level8==1){
			for(int i=0;i<EightNine.Count;i++){
				EightNine[i].color=firstColor;
			}
			ButtonLevel9.interactable=true;
		}
		if(level9==1){

		}

	}

	/// <summary>
	/// Meant for UI buttons. The panel and click come first, then the coroutine delays the load.
	/// </summary>
	public void LoadButton(int scena)
	{
        savePanel.SetActive(true);
        source.PlayOneShot(click);
		StartCoroutine(loadScene (scena));
	}

	/// <summary>
	/// The one-second wait lets the click sound play before the scene is replaced.
	/// </summary>
	IEnumerator loadScene(int scena){
		yield return new WaitForSeconds (1.0f);
		Debug.Log ("scena");
		Application.LoadLevel(scena);
	}
	public void sendInfoNextScene(int nextScena){
		loadSceneInt=nextScena;
	}

	/// <summary>
	/// Reads the same keys WriteToStorage writes. The loaded colours reach the sliders only on the
	/// next Start.
	/// </summary>
	public void ReadFromStorage(StorageContainer container)
	{
		level1=container.GetInt32("Level 1");
		level2=container.GetInt32("Level 2");
		level3=container.GetInt32("Level 3");
		level4=container.GetInt32("Level 4");
		level5=container.GetInt32("Level 5");
		level6=container.GetInt32("Level 6");
		level7=container.GetInt32("Level 7");
		level8=container.GetInt32("Level 8");
		level9=container.GetInt32("Level 9");
		redValue=container.GetFloat("redValue");
		greenValue=container.GetFloat("greenValue");
		blueValue=container.GetFloat("blueValue");
		GameMenuExitScript.gameSaved=container.GetBool("gameSaved");
		GameMenuExitScript.saveName=container.GetString("saveName");
	}

	/// <summary>
	/// Also stores GameMenuExitScript's saved flag and save name alongside this class's level and
	/// colour data.
	/// </summary>
	public void WriteToStorage(StorageContainer container)
	{
		container.AddInt32("Level 1",level1);
		container.AddInt32("Level 2",level2);
		container.AddInt32("Level 3",level3);
		container.AddInt32("Level 4",level4);
		container.AddInt32("Level 5",level5);
		container.AddInt32("Level 6",level6);
		container.AddInt32("Level 7",level7);
		container.AddInt32("Level 8",level8);
		container.AddInt32("Level 9",level9);
		container.AddFloat("redValue",redValue);
		container.AddFloat("greenValue",greenValue);
		container.AddFloat("blueValue",blueValue);
		container.AddBool ("gameSaved",GameMenuExitScript.gameSaved);
		container.AddString ("saveName",GameMenuExitScript.saveName);
	}




}
