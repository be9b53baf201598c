/*
 * Destroys its GameObject once half a second has passed in Update.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class selfdestroy : MonoBehaviour {

	float timer;
	
	void Start () {
	
	}
	
	
	void Update () {
	
		timer += Time.deltaTime;
		if(timer >= 0.5f) Destroy(gameObject);
	
	}
	}
