/*
 * Keeps the game's current UI language as eight static boolean flags and lets buttons or a
 * dropdown switch between them. Each switching method sets one flag true and the other seven
 * false, then writes that language's name, spelled in the language itself, into a caption Text.
 * The button methods also move the dropdown to the language's index and clear
 * GraphicsScript.showLanguagePanel. Because the flags are static, every instance in every scene
 * sees the same selection, and it lasts until the next switch. Three Inspector toggles decide
 * whether Awake, Start or Update call changeLanguage.
 */
using UnityEngine;
using UnityEngine.UI;


public partial class languageScript : MonoBehaviour
{
	/// <summary>
	/// These three toggles pick which Unity lifecycle callbacks run changeLanguage. They are
	/// independent, so turning on more than one runs it at each enabled point, for example once in
	/// Awake and again in Start.
	/// </summary>
	[Header("ScriptOptions")]
	public bool awakeBool;
	public bool startBool;
	public bool updateBool;
	// The default language value
	public static bool angielski = true;
	public static bool polski = false;
	public static bool hiszpanski = false;
	public static bool rosyjski = false;
	public static bool niemiecki = false;
	/// <summary>
	/// These three have no initializer, so they start false like the explicitly cleared ones above.
	/// </summary>
	public static bool chinese;
	public static bool turecki;
	public static bool portugalski;
	
	/// <summary>
	/// Awake runs when the object is first created or activated, before any Start in the same scene
	/// load. Setting awakeBool therefore lets changeLanguage run ahead of other scripts' Start
	/// methods.
	/// </summary>
	private void Awake()
	{
		if(awakeBool) changeLanguage ();
	}
	
	// Use this for initialization
	void Start ()
	{
		// Runs once, before this component's first frame update, and only when startBool is set.
		if(startBool) changeLanguage ();
	}
	
	private void Update()
	{
		// With updateBool set, changeLanguage runs on every frame while this component is enabled.
		if (updateBool) changeLanguage ();
	}

	/// <summary>
	/// Header only labels the following fields in the Inspector and does not change how they
	/// behave; the other Header groups below work the same way.
	/// </summary>
	[Header("MainMenu")]

	public GameObject DropDown;
	public GameObject rightPanelStartText;
	public GameObject rightPanelLoadText;
	public GameObject rightPanelCreditsText;
	public GameObject rightPanelOptionsText;
	public GameObject rightPanelExitText;
	public GameObject LoadOptionsPanelText;
	public GameObject LoadOptionsButtonTemplateDeleteText;
	public GameObject LoadOptionsButtonTemplateCancelText;
	public GameObject OptionsAudioSettingsText;
	public GameObject OptionsGraphicsSettingsText;
	public GameObject OptionsResolutionSettingsText;
	public GameObject OptionsCameraSettingstext;
	public GameObject OptionsLanguageSettingstext;
	public GameObject OptionsSaveOptionsPanelFastestText;
	public GameObject OptionsSaveOptionsPanelFastText;
	public GameObject OptionsSaveOptionsPanelSimpleText;
	public GameObject OptionsSaveOptionsPanelGoodText;
	public GameObject OptionsSaveOptionsPanelBeautifulText;
	public GameObject OptionsSaveOptionsPanelFantasticText;
	public GameObject OptionsSaveOptionsPanelBloomText;
	public GameObject OptionsSaveOptionsPanelAntialiasingText;
	public GameObject OptionsSaveOptionsPanelVignetteText;
	public GameObject OptionsSaveOptionsPanelEdgeText;
	public GameObject OptionsSaveOptionsPanelDepthText;
	public GameObject OptionsSaveOptionsPanelMotionBlurText;
	/// <summary>
	/// Must hold a UI Text component. Every switching method overwrites its text with the chosen
	/// language's name.
	/// </summary>
	public GameObject OptionsSaveOptionsPanelDropDown2LabelText;
	public GameObject areYouSurePanelText;
	public GameObject areYouSurePanelYesText;
	public GameObject areYouSurePanelNoText;

	
	[Header("MapScene")]
	public GameObject placeholderText;
	public GameObject panelMainMenuText;
	public GameObject panelExitText;
	public GameObject yesNoPanelText;
	public GameObject yesNoPanelYesText;
	public GameObject yesNoPanelNoText;
	/// <summary>
	/// HideInInspector keeps these public strings out of the Inspector while leaving them readable
	/// and writable from other scripts.
	/// </summary>
	[HideInInspector] public string doSaveResultText;
	[HideInInspector] public string doSaveResultTakenText;
	[HideInInspector] public string doSaveResultSavedText;
	[HideInInspector] public string hint1;
	[HideInInspector] public string hint2;
	[HideInInspector] public string hint3;
	[HideInInspector] public string hint4;
	[HideInInspector] public string hint5;
	[HideInInspector] public string hint6;
	[HideInInspector] public string hint7;
	[HideInInspector] public string hint8;
	[HideInInspector] public string hint9;
	[HideInInspector] public string hint10;
	[HideInInspector] public string hint11;
	[HideInInspector] public string hint12;
	
	[Header("TutorialScene")]
	//Tutorial
	public GameObject step1PrzesunPanel;
	public GameObject step1WarunkiText1;
	public GameObject step1WarunkiText2;
	public GameObject step1WarunkiText3;
	public GameObject step1WarunkiText4;
	public GameObject step2PrzesunPanel;
	public GameObject step2WarunkiText1;
	public GameObject step2WarunkiText2;
	public GameObject step2WarunkiText3;
	public GameObject step2WarunkiText4;
	public GameObject step2WarunkiText5;
	public GameObject step3PrzesunPanel;
	public GameObject step3WarunkiText1;
	public GameObject step3WarunkiText2;
	public GameObject step4PrzesunPanel;
	public GameObject step4WarunkiText1;
	public GameObject step4WarunkiText2;
	public GameObject step4WarunkiText3;
	public GameObject step4WarunkiText4;
	public GameObject step4WarunkiText5;
	public GameObject step4WarunkiText6;
	public GameObject step4WarunkiText7;
	public GameObject step4WarunkiText8;
	public GameObject step5PrzesunPanel;
	public GameObject step5WarunkiText1;
	public GameObject step5WarunkiText2;
	public GameObject step5WarunkiText3;
	public GameObject step5WarunkiText4;
	public GameObject step5WarunkiText5;
	public GameObject step5WarunkiText6;
	public GameObject step5WarunkiText7;
	public GameObject step5WarunkiText8;
	public GameObject step5WarunkiText9;
	public GameObject step6PrzesunPanel;
	public GameObject step6WarunkiText1;
	public GameObject step6WarunkiText2;
	public GameObject step6WarunkiText3;
	public GameObject step6WarunkiText4;
	public GameObject step7PrzesunPanel;
	public GameObject step7WarunkiText1;
	public GameObject step7WarunkiText2;
	public GameObject step7WarunkiText3;
	public GameObject step7WarunkiText4;
	public GameObject step8PrzesunPanel;
	public GameObject step8WarunkiText1;
	public GameObject step8WarunkiText2;
	public GameObject step9PrzesunPanel;
	/// <summary>
	/// Unlike the neighbouring step fields, step 9's first text is held as three plain strings
	/// rather than as a GameObject.
	/// </summary>
	[HideInInspector] public string step9WarunkiText1_1;
	[HideInInspector] public string step9WarunkiText1_2;
	[HideInInspector] public string step9WarunkiText1_3;
	public GameObject step9WarunkiText2;
	public GameObject congratulationsText1;
	public GameObject congratulationsText2;
	public GameObject congratulationsText3;

	
	[Header("MainHud")]
	//PauseMainMenu
	public GameObject MainHudOpenShopButtonText;
	public GameObject MainHudGameOverRestartText;
	public GameObject MainHudGameOverExitText;
	public GameObject MainHudGameOverPanelText;
	public GameObject MainHudYouWinExitText;
	public GameObject MainHudYouWinNextLevelText;
	public GameObject MainHudYouWinRestartText;
	public GameObject MainHudYouWinPanelText;
	//Shop
	public GameObject MainHudShopTowerNameText;
	public GameObject MainHudShopTowerDescriptionText;
	public GameObject MainHudShopTowerCostText;
	public GameObject MainHudShopMuchingunNameText;
	public GameObject MainHudShopMuchingunDescriptionText;
	public GameObject MainHudShopMuchingunCostText;
	public GameObject MainHudShopMuchingunDamageText;
	public GameObject MainHudShopMuchingunSpeedText;
	public GameObject MainHudShopMuchinGunGwiazdkiDamage;
	public GameObject MainHudShopMuchinGunGwiazdkiSpeed;
	public GameObject MainHudShopMinigunNameText;
	public GameObject MainHudShopMinigunDescriptionText;
	public GameObject MainHudShopMinigunCostText;
	public GameObject MainHudShopMinigunDamageText;
	public GameObject MainHudShopMinigunSpeedText;
	public GameObject MainHudShopMinigunGwiazdkiDamage;
	public GameObject MainHudShopMinigunGwiazdkiSpeed;
	public GameObject MainHudShopSlowerNameText;
	public GameObject MainHudShopSlowerDescriptionText;
	public GameObject MainHudShopSlowerCostText;
	public GameObject MainHudShopSlowerDamageText;
	public GameObject MainHudShopSlowerSpeedText;
	public GameObject MainHudShopSlowerGwiazdkiDamage;
	public GameObject MainHudShopSlowerGwiazdkiSpeed;
	public GameObject MainHudShopLaserNameText;
	public GameObject MainHudShopLaserDescriptionText;
	public GameObject MainHudShopLaserCostText;
	public GameObject MainHudShopLaserDamageText;
	public GameObject MainHudShopLaserSpeedText;
	public GameObject MainHudShopLaserGwiazdkiDamage;
	public GameObject MainHudShopLaserGwiazdkiSpeed;
	public GameObject MainHudShopVenomNameText;
	public GameObject MainHudShopVenomDescriptionText;
	public GameObject MainHudShopVenomCostText;
	public GameObject MainHudShopVenomDamageText;
	public GameObject MainHudShopVenomSpeedText;
	public GameObject MainHudShopVenomGwiazdkiDamage;
	public GameObject MainHudShopVenomGwiazdkiSpeed;
	public GameObject MainHudShopFlameNameText;
	public GameObject MainHudShopFlameDescriptionText;
	public GameObject MainHudShopFlameCostText;
	public GameObject MainHudShopFlameDamageText;
	public GameObject MainHudShopFlameSpeedText;
	public GameObject MainHudShopFlameGwiazdkiDamage;
	public GameObject MainHudShopFlameGwiazdkiSpeed;
	public GameObject MainHudShopTeslaNameText;
	public GameObject MainHudShopTeslaDescriptionText;
	public GameObject MainHudShopTeslaCostText;
	public GameObject MainHudShopTeslaDamageText;
	public GameObject MainHudShopTeslaSpeedText;
	public GameObject MainHudShopTeslaGwiazdkiDamage;
	public GameObject MainHudShopTeslaGwiazdkiSpeed;
	public GameObject MainHudShopHammerNameText;
	public GameObject MainHudShopHammerDescriptionText;
	public GameObject MainHudShopHammerCostText;
	public GameObject MainHudShopHammerDamageText;
	public GameObject MainHudShopHammerSpeedText;
	public GameObject MainHudShopHammerGwiazdkiDamage;
	public GameObject MainHudShopHammerGwiazdkiSpeed;
	public GameObject MainHudShopCanonNameText;
	public GameObject MainHudShopCanonDescriptionText;
	public GameObject MainHudShopCanonCostText;
	public GameObject MainHudShopCanonDamageText;
	public GameObject MainHudShopCanonSpeedText;
	public GameObject MainHudShopCanonGwiazdkiDamage;
	public GameObject MainHudShopCanonGwiazdkiSpeed;
	//Help
	public GameObject MainHudHelpWelcomeText;
	public GameObject MainHudHelpIconsUpText1;
	public GameObject MainHudHelpIconsUpText2;
	public GameObject MainHudHelpIconsUpText3;
	public GameObject MainHudHelpIconsUpText4;
	public GameObject MainHudHelpIconsUpText5;
	public GameObject MainHudHelpTurretPanel1Text1;
	public GameObject MainHudHelpTurretPanel1Text2;
	public GameObject MainHudHelpTurretPanel1Text3;
	public GameObject MainHudHelpTurretPanel1Text4;
	public GameObject MainHudHelpTurretPanel1TurretButtonText;
	public GameObject MainHudHelpTurretPanel2Text;
	public GameObject MainHudHelpTurretPanel3Text;
	public GameObject MainHudHelpTurretPanel4Text1;
	public GameObject MainHudHelpTurretPanel4Text2;
	public GameObject MainHudHelpSpecialAttack0Text1;
	public GameObject MainHudHelpSpecialAttack0Text2;
	public GameObject MainHudHelpSpecialAttack0Text3;
	public GameObject MainHudHelpSpecialAttack05Text;
	public GameObject MainHudHelpSpecialAttack1Text1;
	public GameObject MainHudHelpSpecialAttack1Text2;
	public GameObject MainHudHelpSpecialAttack2Text1;
	public GameObject MainHudHelpSpecialAttack2Text2;
	public GameObject MainHudHelpSpecialAttack3Text1;
	public GameObject MainHudHelpSpecialAttack3Text2;
	public GameObject MainHudHelpSpecialAttack4Text1;
	public GameObject MainHudHelpSpecialAttack4Text2;
	public GameObject MainHudHelpArcherMode1Text1;
	public GameObject MainHudHelpArcherMode1Text2;
	public GameObject MainHudHelpArcherMode1Text3;
	public GameObject MainHudHelpArcherMode2Text;
	public GameObject MainHudHelpArcherMode3Text1;
	public GameObject MainHudHelpArcherMode3Text2;
	public GameObject MainHudHelpTowerMode1Text1;
	public GameObject MainHudHelpTowerMode1Text2;
	public GameObject MainHudHelpTowerMode2Text;
	//MainHudScript
	[HideInInspector] public string MainHudBaseLevelText;
	[HideInInspector] public string MainHudBaseLevelCostText;
	[HideInInspector] public string WaveGeneralGenerateEnemyScriptText;
	
	
	[Header("ArcherHud")]
	//Tree
	public GameObject treeSkillName1Text;
	public GameObject treeSkillName2Text;
	public GameObject treeSkillName3Text;
	public GameObject treePanelWithStats1Text;
	public GameObject treePanelWithStats2Text;
	public GameObject treePanelWithStats3Text;
	public GameObject treeHPtext;
	public GameObject treeDMGtext;
	//Help
	public GameObject HelpArcher;
	public GameObject HelpArcherText1;
	public GameObject HelpArcherText2;
	public GameObject HelpArcherText3;
	public GameObject HelpArcherText4;
	public GameObject HelpArcherText5;
	public GameObject HelpArcherText6;
	public GameObject HelpArcherText7;
	public GameObject HelpArcherText8;
	public GameObject HelpArcherText9;
	public GameObject HelpArcherText10;
	public GameObject HelpArcherText11;
	public GameObject HelpArcherText12;
	//PauseMainMenu
	public GameObject ArcherHudGameOverRestartText;
	public GameObject ArcherHudGameOverExitText;
	public GameObject ArcherHudGameOverPanelText;
	public GameObject ArcherHudYouWinExitText;
	public GameObject ArcherHudYouWinNextLevelText;
	public GameObject ArcherHudYouWinRestartText;
	public GameObject ArcherHudYouWinPanelText;
	//DotSkill
	[HideInInspector] public string blessing1Info1Text;
	[HideInInspector] public string blessing1Info2Text;
	[HideInInspector] public string blessing1Info3Text;
	[HideInInspector] public string blessing1Info4Text;
	
	
	[Header("TowerHud")]
	//Pause
	public GameObject TowerHudGameOverRestartText;
	public GameObject TowerHudGameOverExitText;
	public GameObject TowerHudGameOverPanelText;
	public GameObject TowerHudYouWinExitText;
	public GameObject TowerHudYouWinNextLevelText;
	public GameObject TowerHudYouWinRestartText;
	public GameObject TowerHudYouWinPanelText;
	//TowerHudScript
	[HideInInspector] public string TowerHudMachineGunNameText;
	[HideInInspector] public string TowerHudMinigunNameText;
	[HideInInspector] public string TowerHudPlazmaGunNameText;
	//TowerDataManagerScript
	[HideInInspector] public string GunsLevel1Text;
	[HideInInspector] public string GunsLevel2Text;
	[HideInInspector] public string GunsLevel3Text;
	[HideInInspector] public string GunsLevel4Text;
	[HideInInspector] public string GunsLevel5Text;
	[HideInInspector] public string GunsLevel6Text;
	[HideInInspector] public string GunsLevel7Text;
	[HideInInspector] public string GunsLevel8Text;
	[HideInInspector] public string GunsLevel9Text;
	[HideInInspector] public string GunsDamageText;
	[HideInInspector] public string GunsAttackSpeedText;
	[HideInInspector] public string GunsChoosenText;
	[HideInInspector] public string GunsChooseText;

	
	[Header("ExitCanvas")]
	public GameObject ExitCanvasMainMenuText;
	public GameObject ExitCanvasMapViewText;
	public GameObject ExitCanvasMainRestartText;
	
	[Header("Credits")]
	//MainMenuScript
	///Credits
	public GameObject createdBy;
	public GameObject mainProgrammers;
	public GameObject createdLevels;
	public GameObject createdLevelsObtaria;
	public GameObject createdLevelsQuateno;
	public GameObject scripts;
	public GameObject scriptsObtaria;
	public GameObject scriptsQuateno;
	public GameObject promotionMaterials;
	public GameObject promotionMaterialsObtaria;
	public GameObject promotionMaterialsQuateno;
	public GameObject specialThanks;
	public GameObject thanksForMaterials;
	public GameObject thanksForFont;
	public GameObject soundsFonts;
	public GameObject thanksForPlaying;
	public GameObject peopleNames;
	
	 /// <summary>
	 /// Button handler for English. The flags are set first, then the caption, the dropdown index
	 /// and GraphicsScript.showLanguagePanel. If the label or DropDown reference is unassigned, or
	 /// lacks the expected component, the call on it throws after the flags have already switched,
	 /// and showLanguagePanel keeps its old value.
	 /// </summary>
	 public void English()
	{
		polski = false;
		angielski = true;
		hiszpanski = false;
		rosyjski = false;
		niemiecki = false;
		chinese = false;
		turecki = false;
		portugalski = false;

	    OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text>().text = "English";
		// Index 0 is English. Assigning Dropdown.value raises the dropdown's onValueChanged event
		// when the index actually changes. If valueChange is hooked to that event, it runs with
		// the same index and repeats the same flag and caption settings.
		DropDown.GetComponent<Dropdown> ().value = 0;
	    // Cleared last, so this line is reached only when both UI references resolved without
	    // throwing.
	    GraphicsScript.showLanguagePanel = false;
	}
	
	/// <summary>
	/// Same steps as English, using the polski flag, index 1 and the caption Polski.
	/// </summary>
	public void Polish()
	{
		polski = true;
		angielski = false;
		hiszpanski = false;
		rosyjski = false;
		niemiecki = false;
		chinese = false;
		turecki = false;
		portugalski = false;

		OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text>().text = "Polski";
		DropDown.GetComponent<Dropdown> ().value = 1;
		GraphicsScript.showLanguagePanel = false;
	}
	
	/// <summary>
	/// Same steps as English, using the hiszpanski flag and index 2.
	/// </summary>
	public void Spanish()
	{
		polski = false;
		angielski = false;
		hiszpanski = true;
		rosyjski = false;
		niemiecki = false;
		chinese = false;
		turecki = false;
		portugalski = false;

		OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text>().text = "Español";
		DropDown.GetComponent<Dropdown> ().value = 2;
		GraphicsScript.showLanguagePanel = false;
	}
	
	/// <summary>
	/// Same steps as English, using the rosyjski flag and index 3.
	/// </summary>
	public void Russian()
	{
		polski = false;
		angielski = false;
		hiszpanski = false;
		rosyjski = true;
		niemiecki = false;
		chinese = false;
		turecki = false;
		portugalski = false;

		OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text>().text = "русский";
		DropDown.GetComponent<Dropdown> ().value = 3;
		GraphicsScript.showLanguagePanel = false;
	}
	
	/// <summary>
	/// Same steps as English, using the niemiecki flag and index 4.
	/// </summary>
	public void German()
	{
		polski = false;
		angielski = false;
		hiszpanski = false;
		rosyjski = false;
		niemiecki = true;
		chinese = false;
		turecki = false;
		portugalski = false;

		OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text>().text = "Deutsch";
		DropDown.GetComponent<Dropdown> ().value = 4;
		GraphicsScript.showLanguagePanel = false;
	}

	/// <summary>
	/// Same steps as English, using the chinese flag and index 5.
	/// </summary>
	public void Chinese()
	{
		polski = false;
		angielski = false;
		hiszpanski = false;
		rosyjski = false;
		niemiecki = false;
		chinese = true;
		turecki = false;
		portugalski = false;

		OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text>().text = "中國";
		DropDown.GetComponent<Dropdown> ().value = 5;
		GraphicsScript.showLanguagePanel = false;
	}

	/// <summary>
	/// Same steps as English, using the turecki flag and index 6.
	/// </summary>
	public void Turkish()
	{
		polski = false;
		angielski = false;
		hiszpanski = false;
		rosyjski = false;
		niemiecki = false;
		chinese = false;
		turecki = true;
		portugalski = false;

		OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text>().text = "Türk";
		DropDown.GetComponent<Dropdown> ().value = 6;
		GraphicsScript.showLanguagePanel = false;
	}

	/// <summary>
	/// Selects the portugalski flag and index 7. The method name differs from the flag name, but
	/// both refer to the same slot.
	/// </summary>
	public void Brazzilian()
	{
		polski = false;
		angielski = false;
		hiszpanski = false;
		rosyjski = false;
		niemiecki = false;
		chinese = false;
		turecki = false;
		portugalski = true;

		OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text>().text = "Português";
		DropDown.GetComponent<Dropdown> ().value = 7;
		GraphicsScript.showLanguagePanel = false;
	}


	/// <summary>
	/// Applies the language for the dropdown's current index, using the same mapping as the button
	/// methods. It writes only the flags and the caption, leaving the dropdown value and
	/// GraphicsScript.showLanguagePanel untouched. An index outside 0 to 7 matches no branch, so
	/// the flags and caption keep their previous values. Example: value 3 passes only the fourth
	/// test, makes rosyjski the only true flag and shows русский.
	/// </summary>
	public void valueChange()
	{
		// The tests are separate ifs rather than else-ifs, and each one re-reads the Dropdown.
		// Since no branch changes the value, at most one branch runs.
		if (DropDown.GetComponent<Dropdown> ().value == 0) {
			polski = false;
			angielski = true;
			hiszpanski = false;
			rosyjski = false;
			niemiecki = false;
			chinese = false;
			turecki = false;
			portugalski = false;

			OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text> ().text = "English";
		}

		if (DropDown.GetComponent<Dropdown> ().value == 1) {
			polski = true;
			angielski = false;
			hiszpanski = false;
			rosyjski = false;
			niemiecki = false;
			chinese = false;
			turecki = false;
			portugalski = false;

			OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text> ().text = "Polski";
		}

		if (DropDown.GetComponent<Dropdown> ().value == 2) {
			polski = false;
			angielski = false;
			hiszpanski = true;
			rosyjski = false;
			niemiecki = false;
			chinese = false;
			turecki = false;
			portugalski = false;

			OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text> ().text = "Español";
		}

		if (DropDown.GetComponent<Dropdown> ().value == 3) {
			polski = false;
			angielski = false;
			hiszpanski = false;
			rosyjski = true;
			niemiecki = false;
			chinese = false;
			turecki = false;
			portugalski = false;

			OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text> ().text = "русский";
		}

		if (DropDown.GetComponent<Dropdown> ().value == 4) {
			polski = false;
			angielski = false;
			hiszpanski = false;
			rosyjski = false;
			niemiecki = true;
			chinese = false;
			turecki = false;
			portugalski = false;

			OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text> ().text = "Deutsch";
		}

		if (DropDown.GetComponent<Dropdown> ().value == 5) {
			polski = false;
			angielski = false;
			hiszpanski = false;
			rosyjski = false;
			niemiecki = false;
			chinese = true;
			turecki = false;
			portugalski = false;

			OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text> ().text = "中國";
		}

		if (DropDown.GetComponent<Dropdown> ().value == 6) {
			polski = false;
			angielski = false;
			hiszpanski = false;
			rosyjski = false;
			niemiecki = false;
			chinese = false;
			turecki = true;
			portugalski = false;

			OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text> ().text = "Türk";
		}

		// Last index. Adding a language means adding a flag, clearing it in every method and
		// branch above, and adding a matching branch here at the next index. The new language must
		// also sit at that same position in the dropdown's options.
		if (DropDown.GetComponent<Dropdown> ().value == 7) {
			polski = false;
			angielski = false;
			hiszpanski = false;
			rosyjski = false;
			niemiecki = false;
			chinese = false;
			turecki = false;
			portugalski = true;

			OptionsSaveOptionsPanelDropDown2LabelText.GetComponent<Text> ().text = "Português";
		}
	}
}
