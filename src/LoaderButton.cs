using UnityEngine;
using DALMEZA.Storage;
using UnityEngine.UI;

public class LoaderButton : MonoBehaviour {
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Loads the save named by this button's object name, which ButtonList.Fill sets.
	/// </summary>
	public void LoadGame()
	{
		DALMEZA.Storage.LevelManager.Instance.LoadGame(this.gameObject.name);
	}
}
