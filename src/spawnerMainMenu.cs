using UnityEngine;

public class spawnerMainMenu : MonoBehaviour {
	public GameObject[] enemies = new GameObject[5];//characters spawn
	public Transform point ;
	private float timer ;// how often wave is spawned
	private Transform whereami ; //position
	public int n ;//counter

	// Use this for initialization
	void Start () {
		whereami = GetComponent<Transform>();
	}
	// Update is called once per frame
	void Update () {
		ToSpawn ();
		// n cycles through every entry of enemies.
		if (n == enemies.Length) {
			n = 0;
				}
		// point is written onto the prefab entries, so each later copy carries it into its own
		// Start.
		foreach (GameObject enemy in enemies){ //set destination point for every character
				mainMenuAgent scr = enemy.GetComponent <mainMenuAgent>();
				if(scr != null){
				scr.point = point;}
		}
		}
		void ToSpawn(){
			timer += Time.deltaTime ; //counter
           // One character every 1.2 seconds.
           if (timer >= 1.2f) //how often they appear
            {
				Instantiate(enemies[n], transform.position,Quaternion.identity); //copy objects from array
				n++;
				timer = 0;
			}
		}
}
