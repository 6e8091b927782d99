using UnityEngine;

public class AiBallThrowEvent : MonoBehaviour {

	#region PUBLIC_VARIABLES
	
	
	public static AiBallThrowEvent myScript;
	
	
	#endregion PUBLIC_VARIABLES
	
	
	
	#region PRIVATE_VARIABLES
	#endregion PRIVATE_VARIABLES
	
	
	
	#region UNITY_CALLBACKS
	
	
	// Use this for initialization
	void Start () {
		myScript = this;
	}
	
	
	
	//Called On BallShoot
	public void BallThrowEventF () {		
		AiBallScript.myscript.ThrowAiBall();
	}




	// Update is called once per frame
	void Update () {
	
	}
	
	
	#endregion UNITY_CALLBACKS
	
	
	
	#region OTHER_METHODS
	#endregion OTHER_METHODS
}
