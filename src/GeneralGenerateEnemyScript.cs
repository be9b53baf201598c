/*
 * Runs wave-based enemy spawning. A countdown, 90 seconds before the first wave and
 * howMuchTimeForPlayer before each later one, is shown on three texts; then each frame the current
 * wave's entries are spawned in order, one entry each time its delay elapses. Each entry picks a
 * route array and an enemy prefab by enum, a move speed by enemy type, and health and gold values,
 * which GenerateEnemy applies to the new instance. Enemies of the last wave are kept in sumHealth,
 * and after its last entry spawns Update sums their life each frame, showing the win objects and
 * setting a per-scene DodsColorsScript flag when it reaches zero. Update and GenerateEnemy share
 * the fields i, entry, spawnNumber, timer and timer2.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine.UI;

[System.Serializable]
public class HowMuchEnemy {
	/// <summary>
	/// One wave: its spawn entries in the order they are spawned.
	/// </summary>
	public string name = "HowMuchRoute";
	public List<ComponentsOnRoute> howMuchEnemy = new List<ComponentsOnRoute>();

	public HowMuchEnemy(string nm, List<ComponentsOnRoute> howMuchEnemy) {
		name = nm;
		this.howMuchEnemy = howMuchEnemy;
		}
}

[System.Serializable]
public class ComponentsOnRoute {
	/// <summary>
	/// One spawn entry: the route, prefab, speed class, health, gold and delay for a single enemy.
	/// </summary>
	public string name = "RoutesAndEnemies";
	public enemyType enemyType = enemyType.Medium;
	public whichRoute whichRoute;
	public whichEnemy whichEnemy;
	public int howMuchGoldEnemyShouldGive;
	public float howMuchHelthEnemyShouldHave;
	/// <summary>
	/// Seconds that must pass after the previous spawn (timer is reset on each spawn) before this
	/// entry spawns.
	/// </summary>
	public float howOftenEnemyShouldBeGenerated;


	public ComponentsOnRoute(string nm) {
		name = nm;
	}
}


[System.Serializable]
public class RoutesAndEnemies {
	/// <summary>
	/// Element 0 of a route is the spawn point; the remaining elements become the agent's
	/// waypoints.
	/// </summary>
	public GameObject[] route1;
	public GameObject[] route2;
	public GameObject[] route3;
	public GameObject[] route4;
	/// <summary>
	/// Indexed by the whichEnemy switch in Update, positions 0 to 19, so every case used needs its
	/// index filled.
	/// </summary>
	public List<GameObject> enemies = new List<GameObject>();
}


public class GeneralGenerateEnemyScript : MonoBehaviour {
	
	public RoutesAndEnemies routesAndEnemies;

	/// <summary>
	/// Countdown length between waves; also written to hud.secondsFL once after each wave finishes.
	/// </summary>
	public float howMuchTimeForPlayer;

	[HideInInspector]
	public bool spawn = false;
	public List<HowMuchEnemy> howMuchWave = new List<HowMuchEnemy>();
	Slider slider;
	health health;
	agent agent;
	HUDScript hud;
	NavMeshAgent nav;
	bool reset = false;
	/// <summary>
	/// Current wave index: -1 before the first countdown, 0 once it ends, and once it reaches
	/// howMuchWave.Count no more spawning happens.
	/// </summary>
	public int i = -1;
	/// <summary>
	/// spawnNumber is the 1-based number of the next spawn in the wave and entry the 0-based
	/// entry index; both advance together after each spawn.
	/// </summary>
	int spawnNumber = 1;
	float timer = 0;
	float delay = 0;
	[HideInInspector]
	public float timer2 = 0;
	GameObject enemy;
	GameObject[] route;
	float hpAmount;
	float counter;
	float howOften;
	float moveSpeed;
	int howMuchGold;
	int howMuchEnemyInWave;
	int entry;
	public GameObject camM;
	public GameObject camMT;
	public GameObject camA;
	public Text wave1;
	public Text wave2;
	public Text wave3;
	float sumH;
	bool shouldSum = false;
	public List<GameObject> sumHealth = new List<GameObject>();
	public GameObject youwin1;
	public GameObject youwin2;
	public GameObject youwin3;
	int intTime;
	string fala;

	// Use this for initialization
	void Start () {
		fala = GameObject.Find("LanguageScript").GetComponent<languageScript>().WaveGeneralGenerateEnemyScriptText;
		hud = GameObject.Find("HudMain").GetComponent<HUDScript>();
	}
	// Update is called once per frame
	void Update () {


		// Only runs after the last wave's last entry has spawned; the summed life of its enemies
		// decides the win.
		if (sumHealth.Count > 0 && shouldSum) {

			sumH = 0;
			for (int i = 0; i < sumHealth.Count; i++) {
				// Destroyed enemies are null and skipped, and non-positive life adds nothing, so
				// dead enemies count as zero.
				if (sumHealth[i] != null) {
					health healt = sumHealth[i].GetComponent<health> ();
					if (healt.life > 0) {
						sumH += healt.life;
					}
				} 
			}
			if (sumH == 0) {
				youwin1.SetActive(true);
				youwin2.SetActive(true);
				youwin3.SetActive(true);
				Cursor.visible = true;
				// Each listed scene index sets its own level flag; scene 9 also loads scene 1.
				if (Application.loadedLevel == 11) {
					DodsColorsScript.level1 = 1;
				}
				if (Application.loadedLevel == 3) {
					DodsColorsScript.level2 = 1;
				}
				if (Application.loadedLevel == 4) {
					DodsColorsScript.level3 = 1;
				}
				if (Application.loadedLevel == 5) {
					DodsColorsScript.level4 = 1;
				}
				if (Application.loadedLevel == 12) {
					DodsColorsScript.level5 = 1;
				}
				if (Application.loadedLevel == 6) {
					DodsColorsScript.level6 = 1;
				}
				if (Application.loadedLevel == 7) {
					DodsColorsScript.level7 = 1;
				}
				if (Application.loadedLevel == 8) {
					DodsColorsScript.level8 = 1;
				}
				if (Application.loadedLevel == 9) {
					DodsColorsScript.level9 = 1;
					Application.LoadLevel (1);
				}
			}
		}
		// reset is raised when a wave ends, so the HUD timer is set once per break rather than
		// every frame.
		if (spawn == false && reset == true)
		{	
			hud.secondsFL = howMuchTimeForPlayer;
			reset = false;
		}
		if (spawn == false)
		{
			timer2 += Time.deltaTime;
			// The first countdown shows 90 seconds and then starts the first wave.
			if (i == -1) {
				// Truncating cast, e.g. timer2 = 12.4 shows 77 (from 77.6).
				intTime = (int)(90 - timer2);
			} else {
				intTime =  (int)(howMuchTimeForPlayer-timer2);
			}
			wave1.text = intTime.ToString();
			wave2.text = intTime.ToString();
			wave3.text = intTime.ToString();
			
			
			// Leaving the first countdown turns i from -1 to 0; later countdowns leave i as
			// already advanced by the wave end.
			if (timer2 >= (i == -1 ? 90 : howMuchTimeForPlayer))
			{
				i = Mathf.Max(i, 0);
				spawn = true;
				timer2 = 0;
			}
		}
		if (spawn == true && i < howMuchWave.Count) 
		{	
			wave1.text = fala + (i+1).ToString();
			wave2.text = fala + (i+1).ToString();
			wave3.text = fala + (i+1).ToString();

			howMuchEnemyInWave = howMuchWave [i].howMuchEnemy.Count;
			// A wave with no entries falls to the else branch and counts as finished straight
			// away.
			if (howMuchEnemyInWave != 0) {

				// entry only advances when GenerateEnemy actually spawns, so the same entry is
				// re-read every frame until its delay passes.
				switch(howMuchWave [i].howMuchEnemy[entry].whichRoute)
				{
				case whichRoute.Route1:
					route = routesAndEnemies.route1; 
					break;
				case whichRoute.Route2:
					route = routesAndEnemies.route2;
					break;
				case whichRoute.Route3:
					route = routesAndEnemies.route3;
					break;
				case whichRoute.Route4:
					route = routesAndEnemies.route4;
					break;
				}
				switch(howMuchWave [i].howMuchEnemy[entry].whichEnemy)
				{
				case whichEnemy.Warrior:
					enemy = routesAndEnemies.enemies[0]; 
					break;
				case whichEnemy.Turtle:
					enemy = routesAndEnemies.enemies[1];
					break;
				case whichEnemy.Cyclop1:
					enemy = routesAndEnemies.enemies[2];
					break;
				case whichEnemy.Cyclop2:
					enemy = routesAndEnemies.enemies[3];
					break;
				case whichEnemy.DwarfWarrior:
					enemy = routesAndEnemies.enemies[4];
					break;
				case whichEnemy.DwarfEngineer:
					enemy = routesAndEnemies.enemies[5];
					break;
				case whichEnemy.DwarfArcher:
					enemy = routesAndEnemies.enemies[6];
					break;
				case whichEnemy.Goblin:
					enemy = routesAndEnemies.enemies[7];
					break;
				case whichEnemy.Wizard:
					enemy = routesAndEnemies.enemies[8];
					break;
				case whichEnemy.Bartek:
					enemy = routesAndEnemies.enemies[9];
					break;
				case whichEnemy.Spider:
					enemy = routesAndEnemies.enemies[10];
					break;
				case whichEnemy.Mummy1:
					enemy = routesAndEnemies.enemies[11];
					break;
				case whichEnemy.Mummy2:
					enemy = routesAndEnemies.enemies[12];
					break;
				case whichEnemy.Mummy3:
					enemy = routesAndEnemies.enemies[13];
					break;
				case whichEnemy.StrachNaWroble:
					enemy = routesAndEnemies.enemies[14];
					break;
				case whichEnemy.Rover:
					enemy = routesAndEnemies.enemies[15];
					break;
				case whichEnemy.enemyX:
					enemy = routesAndEnemies.enemies[16];
					break;
				case whichEnemy.enemyXX:
					enemy = routesAndEnemies.enemies[17];
					break;
				case whichEnemy.enemyXXX:
					enemy = routesAndEnemies.enemies[18];
					break;
				case whichEnemy.enemyXXXX:
					enemy = routesAndEnemies.enemies[19];
					break;
				}

				// Speed classes: Fast 7, Medium 5, Slow 3, Boss 1.
				switch(howMuchWave [i].howMuchEnemy[entry].enemyType)
				{
				case enemyType.Fast:
					moveSpeed = 7;
					break;
				case enemyType.Medium:
					moveSpeed = 5;
					break;
				case enemyType.Slow:
					moveSpeed =3;
					break;
				case enemyType.Boss:
					moveSpeed = 1;
					break;
				}
				
				hpAmount = howMuchWave [i].howMuchEnemy[entry].howMuchHelthEnemyShouldHave;
				howOften = howMuchWave [i].howMuchEnemy[entry].howOftenEnemyShouldBeGenerated;
				howMuchGold = howMuchWave [i].howMuchEnemy[entry].howMuchGoldEnemyShouldGive;
				
				GenerateEnemy(howOften, enemy, route, hpAmount,counter, howMuchGold, moveSpeed );
				// spawnNumber passes the entry count only after the last entry has spawned, e.g. 3
				// entries give spawnNumber = 4 after the third spawn.
				if (spawnNumber>howMuchEnemyInWave)
				{
					i++;
					spawnNumber = 1;
					entry = 0;
					timer2 = 0;
					reset = true;
					spawn = false;
				}
			}
			else 
			{
				// Same wave-end reset as after a full wave, starting the next countdown.
				i++;
				spawnNumber = 1;
				entry = 0;
				timer2 = 0;
				reset = true;
				spawn = false;
			}

		}
	}
	/// <summary>
	/// Adds frame time to timer and spawns once it reaches howOftenX, e.g. a delay of 2 at 60
	/// frames per second spawns after about 120 frames.
	/// </summary>
	void GenerateEnemy(float howOftenX, GameObject enemyX, GameObject[] routeX, float hpAmountX, float counterX, int howMuchGoldX, float moveSpeedX)
	{
		timer += Time.deltaTime;
		if (timer >= howOftenX)
		{
			GameObject obj = Instantiate(enemyX, routeX[0].transform.position, routeX[0].transform.rotation);

			// Only last-wave enemies are tracked; spawnNumber equals the entry count here on the
			// wave's final spawn, before it is incremented below.
			if (i == howMuchWave.Count - 1) {
				sumHealth.Add(obj);
			if (spawnNumber == howMuchEnemyInWave)
				{
					shouldSum = true;
				}
			}
			slider = obj.GetComponentInChildren<Slider>();
			this.health = obj.GetComponent<health>();
			this.agent = obj.GetComponent<agent>();
			nav = obj.GetComponent<NavMeshAgent>();
			// The new enemy's health slider and life both start at hpAmountX, and gold and the
			// three camera objects are passed to its health component.
			slider.maxValue = hpAmountX;
			health.life = hpAmountX;
			health.howMuchGold = howMuchGoldX;
			health.CamM = camM;
			health.CamMT = camMT;
			health.CamA = camA;
			// Waypoints skip the spawn point, e.g. a route of 5 objects gives 4 points, routeX[1]
			// to routeX[4].
			agent.points = new Transform[routeX.Length -1];
			for (int i = 0; i < agent.points.Length; i ++) {
				agent.points[i] = routeX[i+1].transform;
			}
			agent.defSpeed = moveSpeedX;
			agent.keepSpeed = moveSpeedX;
			nav.speed = moveSpeedX;
			// Turn rate scales with speed, e.g. speed 7 gives 35000.
			nav.angularSpeed = moveSpeedX*5000;
			
			// Advancing both counters and clearing timer lets Update read the next entry and
			// restart its delay.
			spawnNumber++;
			entry++;
			timer = 0.0f;

		}
		
	}	
}
