/*
 * A single-instance popup that shows a headline and description on Open, hides on Close, and on
 * FeedBackNow only logs the typed text before hiding.
 */
using UnityEngine;
using UnityEngine.UI;

public class FeedBackPopup : MonoBehaviour {
	public Text HeadLine;
	public Text Description;
	public Text feedBackText;
	public Button[] Buttons;

	private static FeedBackPopup _instance;

	public static FeedBackPopup Instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType<FeedBackPopup>();
			}
			return _instance;
		}
	}
#region			// ENGINE
	/// <summary>
	/// Registering and hiding at once makes the popup start hidden until Open.
	/// </summary>
	void Awake () {
		_instance = this;
		gameObject.SetActive (false);
	}
#endregion
#region			// CLASS
	public void Open (string headlines,string _description) {
		HeadLine.text = headlines;
		Description.text = _description;
		gameObject.SetActive (true);
	}
	public void Close () {
		gameObject.SetActive (false);
	}
	public void FeedBackNow () {
		Debug.Log ("FeedBack................"+feedBackText.text);
		
		gameObject.SetActive (false);
	}
#endregion		// END OF CLASS
}
