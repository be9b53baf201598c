using UnityEngine;
using UnityEngine.UI;

public class CreditScript : MonoBehaviour {

	public float timer ;

	// Use this for initialization
	void Start () {
		Cursor.visible = true;
	}
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		transform.Translate (Vector3.up * Time.deltaTime*80,Space.Self);
		// Leaves for scene index 0 once the roll passes y = 7350 or on any key press.
		if(GetComponent<RectTransform>().anchoredPosition.y >= 7350 || Input.anyKeyDown){
			Application.LoadLevel(0);
		}

	}
}
