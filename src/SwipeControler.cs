using UnityEngine;

public class SwipeControler : MonoBehaviour {
	

	#region Public Variables:
	public static SwipeControler myScript;
	public GameObject EventSystem;
	[HideInInspector] 
	public GameObject ForceBar; 
	public GameObject[] ForceBars;
	public float[] MultipliValues;
	[HideInInspector] 
	public  float MultipliValue,ValueIn_Y;
	public float[] ValuesIn_Y, ValuesIn_Z;
	public GameObject[] PointerMarks;
	#endregion

	#region Main Methods:
	void Awake() {
		myScript = this;
	}

	// Use this for initialization
	void Start() {

	}
	/// <summary>
	/// positionIndex indexes MultipliValues, ForceBars, ValuesIn_Y and PointerMarks, so all need
	/// more than positionIndex entries. ForceBars must be at least as long as PointerMarks.
	/// </summary>
	public void SetValues(int positionIndex) {		
		MultipliValue = MultipliValues[positionIndex];
		ForceBar = ForceBars[positionIndex];
		ValueIn_Y = ValuesIn_Y[positionIndex];
		for (int i=0;i< PointerMarks.Length;i++) {
			if (positionIndex == i) {
				PointerMarks[positionIndex].gameObject.SetActive (true);
				ForceBars [positionIndex].gameObject.SetActive (true);
			} else {
				PointerMarks[i].gameObject.SetActive (false);
				ForceBars [i].gameObject.SetActive (false);
				ForceBar.transform.localScale = new Vector3(1f, 0 , 1f);
			}
		}
	}

	// Update is called once per frame
	void Update() {
		if (Swipe.myScript != null && BallScript.myScript != null) {
			// Clamping keeps the force bar and the ball force within one multiplier's worth.
			Swipe.myScript.Value_Y = Mathf.Clamp (Swipe.myScript.Value_Y, 0f, 1f);
			Swipe.myScript.Value_Z = Mathf.Clamp (Swipe.myScript.Value_Z, 0f, 1f);
			
			ForceBar.transform.localScale = new Vector3(1f, Swipe.myScript.Value_Y * MultipliValue, 1f);
			// x is the sideways swipe flipped, y is fixed per level, and z is the swipe times the
			// multiplier; e.g. Value_Y 0.5 with multiplier 12 gives z 6.
			BallScript.myScript.BallForce = new Vector3(Swipe.myScript.Value_X * -1f, ValueIn_Y, Swipe.myScript.Value_Y * MultipliValue);
		}
	}
	#endregion

}
