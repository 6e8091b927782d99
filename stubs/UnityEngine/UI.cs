// Stand-in for Unity's UnityEngine.UI (uGUI) and UnityEngine.Events: the UI components src uses, keeping their state (nothing is drawn); buttons call their listeners when the host taps them.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> calls = new List<UnityAction>();
		public void AddListener(UnityAction call) { calls.Add(call); }
		public void Invoke() { foreach (var c in calls.ToArray()) c(); }
	}
}

namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	using UnityEngine.Events;
	using UnityEngine.EventSystems;

	public class Graphic : UIBehaviour
	{
		public Color color = Color.white;
	}

	public class MaskableGraphic : Graphic { }

	public class Text : MaskableGraphic
	{
		public string text = "";
		public Font font;
		public int fontSize = 14;
	}

	public class Image : MaskableGraphic
	{
		float fill = 1f;
		public Sprite sprite;
		/// <summary>Clamped to 0..1, as Unity's.</summary>
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable = true;
		/// <summary>Whether a tap reaches it: interactable, enabled and on an active object.</summary>
		public bool IsInteractable() { return interactable && isActiveAndEnabled; }
	}

	/// <summary>onClick is shared by Instantiate copies (the field is copied as a reference).</summary>
	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		/// <summary>Host: a tap on the button: invokes onClick when it is interactable, enabled and active; returns whether it did.</summary>
		public bool Click()
		{
			if (!IsInteractable()) return false;
			onClick.Invoke();
			return true;
		}
	}

	/// <summary>Setting text shows it in textComponent.</summary>
	public class InputField : Selectable
	{
		string value = "";
		public Text textComponent;

		public string text
		{
			get { return value; }
			set
			{
				string v = value ?? "";
				if (v == this.value) return;
				this.value = v;
				if (textComponent != null) textComponent.text = v;
			}
		}
	}
}
