using UnityEngine;
using UnityEngine.UI;

public class destroyOnWEjscie : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Deletes whatever physically collides with this object, whatever its tag.
    /// </summary>
    void OnCollisionEnter(Collision other)
    {
        Destroy(other.gameObject);
    }
}
