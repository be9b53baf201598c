/*
 * Builds a vertical list of buttons from a shared list of strings. AddText or SetTexts fill the
 * static _texts, and Fill clones ButtonTemplate under the child named "ScrollPanel" once per
 * string. Clear destroys the children of a given object. Because _texts is static, every
 * ButtonList instance and any other class using it read and write the same list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ButtonList : MonoBehaviour {
	/// <summary>
	/// Static, so it outlives any one instance; SetTexts replaces it with the caller's list object
	/// itself, not a copy of its contents.
	/// </summary>
	public static List<string> _texts = new List<string>();
	public GameObject ButtonTemplate;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Clear(GameObject go)
	{
		// Unity defers Destroy to the end of the frame, so childCount stays the same while this
		// loop runs and every child is visited.
		for (int i = 0; i < go.gameObject.transform.childCount; i++)
		{
			Destroy(go.gameObject.transform.GetChild(i).gameObject);
		}
	}

	public void AddText(string text)
	{
		_texts.Add(text);
	}

	public void SetTexts(List<string> texts)
	{
		_texts = texts;
	}
		public void Fill()
		{
			float gap = -15.0f;
			RectTransform rt = ButtonTemplate.GetComponent<RectTransform>();
			float height = rt.rect.height;
			float contentHeight = 0;
			RectTransform panel = this.gameObject.transform.FindChild("ScrollPanel").GetComponent<RectTransform>();
			foreach(string text in _texts)
			{
				// Entries equal to "Options" get no button and add no height.
				if (text != "Options") {
					GameObject newButton = Instantiate (ButtonTemplate);
					newButton.name = text;
					newButton.transform.SetParent (panel);
					RectTransform rt2 = newButton.GetComponent<RectTransform> ();
					Text t = rt2.FindChild ("Text").GetComponent<UnityEngine.UI.Text> ();
					t.text = text;
					rt2.localScale = new Vector3 (1, 1, 1);
					gap -= rt2.rect.height;
					// The panel grows by the template's height for each button made: three buttons
					// from a 30-unit template give 90.
					contentHeight += height;
				}
			}
			panel.sizeDelta = new Vector2(panel.sizeDelta.x, contentHeight); // adjusts the height of the panel
		}
}
