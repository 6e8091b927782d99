/*
 * Counts TimerTimeInSec down each frame and shows it as mm:ss, turning red below 5 seconds. Once
 * it reaches 0 the text and color stop changing.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerScript : MonoBehaviour {


	#region Public Variables:
	public static TimerScript myScript;
	public float TimerTimeInSec;
	int min, sec;
	public Text Text_Time;
	#endregion

	#region Main Methods:
	void Awake() {
		myScript = this;
	}
	// Use this for initialization
	void Start() {

	}

	// Update is called once per frame
	void Update() {
		if (TimerTimeInSec > 0) {
			TimerTimeInSec -= Time.deltaTime;
			// Rounding up means 65.2 s shows as 01:06 and 0.3 s shows as 00:01.
			min = Mathf.CeilToInt(TimerTimeInSec) / 60;
			sec = Mathf.CeilToInt(TimerTimeInSec) % 60;
			Text_Time.text = "" + min.ToString("00")+ ":" + sec.ToString("00");
			if(TimerTimeInSec < 5f){
				Text_Time.color = Color.red;
			}
		}
	}

	#endregion
}
