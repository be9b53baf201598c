// Stands in for the Unity engine's UI (UnityEngine.UI) and events: widgets that hold their values.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	[Serializable]
	public class UnityEvent
	{
		[SerializeField] List<Action> listeners = new List<Action> ();
		public void AddListener (Action a) { listeners.Add (a); }
		public void Invoke () { foreach (Action a in listeners.ToArray ()) a (); }
	}

	[Serializable]
	public class UnityEvent<T>
	{
		[SerializeField] List<Action<T>> listeners = new List<Action<T>> ();
		public void AddListener (Action<T> a) { listeners.Add (a); }
		public void Invoke (T value) { foreach (Action<T> a in listeners.ToArray ()) a (value); }
	}
}

namespace UnityEngine
{
	public class RectTransform : Transform
	{
		public Vector2 sizeDelta = new Vector2 (100, 100);
		public Vector2 anchoredPosition { get => new Vector2 (localPosition.x, localPosition.y); set => localPosition = new Vector3 (value.x, value.y, localPosition.z); }
		public Rect rect => new Rect (-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y);
	}
}

namespace UnityEngine.UI
{
	public enum HorizontalWrapMode { Wrap, Overflow }

	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
		public HorizontalWrapMode horizontalOverflow;
	}

	public class Image : Graphic
	{
		[SerializeField] float fill = 1;
		public float fillAmount { get => fill; set => fill = Mathf.Clamp01 (value); }
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
		[Serializable] public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent ();
	}

	public class Toggle : Selectable
	{
		[Serializable] public class ToggleEvent : UnityEvent<bool> { }
		public ToggleEvent onValueChanged = new ToggleEvent ();
		[SerializeField] bool on;
		public bool isOn {
			get => on;
			set { if (on == value) return; on = value; onValueChanged.Invoke (value); }
		}
	}

	public class Slider : Selectable
	{
		[Serializable] public class SliderEvent : UnityEvent<float> { }
		public SliderEvent onValueChanged = new SliderEvent ();
		[SerializeField] float min, max = 1, val;
		public float minValue { get => min; set { min = value; this.value = val; } }
		public float maxValue { get => max; set { max = value; this.value = val; } }
		public float value {
			get => val;
			set { float v = Mathf.Clamp (value, min, max); if (v == val) return; val = v; onValueChanged.Invoke (v); }
		}
	}

	public class Dropdown : Selectable
	{
		[Serializable] public class OptionData
		{
			public string text;
			public OptionData () { }
			public OptionData (string text) { this.text = text; }
		}
		[Serializable] public class DropdownEvent : UnityEvent<int> { }
		public List<OptionData> options = new List<OptionData> ();
		public DropdownEvent onValueChanged = new DropdownEvent ();
		public Text captionText;
		[SerializeField] int val;
		public int value {
			get => val;
			set {
				int v = options.Count == 0 ? 0 : Mathf.Clamp (value, 0, options.Count - 1);
				if (v == val) return;
				val = v;
				RefreshShownValue ();
				onValueChanged.Invoke (v);
			}
		}
		/// <summary>
		/// Unity's Dropdown refreshes the caption after adding options; this stub does not, so the
		/// caption changes only through value or RefreshShownValue.
		/// </summary>
		public void AddOptions (List<string> texts) { foreach (string t in texts) options.Add (new OptionData (t)); }
		/// <summary>
		/// With no option at the current index the caption is left as it was here, while Unity
		/// writes an empty string.
		/// </summary>
		public void RefreshShownValue () { if (captionText != null && val < options.Count) captionText.text = options[val].text; }
		/// <summary>
		/// Hide does nothing in this stub; Unity's Hide closes the open option list.
		/// </summary>
		public void Hide () { }
	}

	public class InputField : Selectable
	{
		public string text = "";
	}
}
