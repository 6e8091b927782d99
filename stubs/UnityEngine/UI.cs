// Stand-in for Unity's UnityEngine.UI (uGUI) and UnityEngine.Events: the UI components src uses, keeping their state (nothing is drawn); buttons and input fields call their listeners when the host uses them.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public class UnityEvent
	{
		readonly List<UnityAction> calls = new List<UnityAction>();
		public void AddListener(UnityAction call) { calls.Add(call); }
		public void RemoveListener(UnityAction call) { calls.Remove(call); }
		public void RemoveAllListeners() { calls.Clear(); }
		public int listenerCount { get { return calls.Count; } }
		public void Invoke() { foreach (var c in calls.ToArray()) c(); }
	}

	public class UnityEvent<T0>
	{
		readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) { calls.Add(call); }
		public void RemoveListener(UnityAction<T0> call) { calls.Remove(call); }
		public void RemoveAllListeners() { calls.Clear(); }
		public int listenerCount { get { return calls.Count; } }
		public void Invoke(T0 arg0) { foreach (var c in calls.ToArray()) c(arg0); }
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
		public Material material;
		public bool raycastTarget = true;
	}

	public class MaskableGraphic : Graphic
	{
		public bool maskable = true;
	}

	public class Text : MaskableGraphic
	{
		public string text = "";
		public Font font;
		public int fontSize = 14;
		public bool resizeTextForBestFit;
	}

	public class Image : MaskableGraphic
	{
		float fill = 1f;
		public Sprite sprite;
		public bool preserveAspect;
		/// <summary>Clamped to 0..1, as Unity's.</summary>
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
	}

	public class Selectable : UIBehaviour
	{
		public bool interactable = true;
		public Graphic targetGraphic;
		public Image image { get { return targetGraphic as Image; } set { targetGraphic = value; } }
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

	/// <summary>Setting text raises onValueChanged when it changes; the host ends an edit with EndEdit.</summary>
	public class InputField : Selectable
	{
		public class OnChangeEvent : UnityEvent<string> { }
		public class SubmitEvent : UnityEvent<string> { }
		string value = "";
		public int characterLimit;
		public Text textComponent;
		public Graphic placeholder;
		public OnChangeEvent onValueChanged = new OnChangeEvent();
		public SubmitEvent onEndEdit = new SubmitEvent();

		public string text
		{
			get { return value; }
			set
			{
				string v = value ?? "";
				if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
				if (v == this.value) return;
				this.value = v;
				if (textComponent != null) textComponent.text = v;
				onValueChanged.Invoke(v);
			}
		}

		/// <summary>Host: the player types <paramref name="typed"/> (replacing the text) and leaves the field, raising onEndEdit.</summary>
		public void EndEdit(string typed)
		{
			text = typed;
			onEndEdit.Invoke(text);
		}
	}
}
