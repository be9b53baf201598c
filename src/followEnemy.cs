using UnityEngine;

/// <summary>
/// Copies the position of the assigned enemy each frame; once the enemy is gone it stays in place.
/// </summary>
public class followEnemy : MonoBehaviour {

    [HideInInspector]
    public GameObject enemy;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if(enemy != null)
        {
            transform.position = enemy.transform.position;
        }
	}
}
