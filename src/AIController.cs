/*
 * Drives a computer opponent that throws basketballs on its own. Start picks a difficulty at
 * random, and Throw plays the throw animation while EnableThrow is set. An animation event then
 * calls BallThrowEventF, which spawns a physics ball from ballref at the dummy ball's spot and
 * launches it. Four seconds later DestroyAndActivateBall removes that ball, shows the dummy again,
 * turns the grandparent to a new heading and schedules the next Throw, so throws repeat until
 * StopThrowing clears the flag and cancels the pending call.
 */
using UnityEngine;

public class AIController : MonoBehaviour
{
	#region VARIABLES
	
	private Animator anim;
	private Vector3 startpos;
	public GameObject ballref;
	public GameObject dummyball;
	private GameObject ring;
	private GameObject tball;
	private static int index;
	private static bool RandomGoal;
	private static bool isgoal;
	private int Exact_goalforce = 160;
	public static bool Hard_diff;
	public static bool easy;
	public static bool medium_diff;
	float Value_Y;
	float Value_Z;
	Vector3 MyBallForce;
	public static bool EnableThrow;

	#endregion VARIABLES
	
	#region UNITY_CALLBACKS
	
	Vector3[] charlocs = new Vector3[] { new Vector3(0.011f, -0.05f, -3.26f), new Vector3(-2.51f, -0.05f, -4.91f), new Vector3(3.48f, -0.05f, -5.46f)};

	void Start () {
		EnableThrow = false;

		Hard_diff = medium_diff = easy = false;
		// Integer Random.Range excludes its maximum, so type is 0 to 4. Values 0 and 3 give medium
		// (2 in 5), 2 gives easy (1 in 5), and 1 and 4 give hard (2 in 5).
		int type = Random.Range(0,5);
		if(type == 0 || type == 3) medium_diff = true;
		else if(type == 2) easy = true;
		else Hard_diff = true;
		
		ring = GameObject.Find ("Ring"); 
		anim = GetComponent<Animator> ();
		Debug.Log("Diif  type  " + type);
	}

	

	public void Throw ()
	{
		if (!EnableThrow)
			return;
        // The offset ranges are -3..3 for hard, -6..4 for medium (the upper bound 5 is excluded)
        // and -6..6 for easy.
        if (Hard_diff)
        {
            int offset = Random.Range(-3, 4);
            goalForce = Exact_goalforce + offset;
        }
        if (medium_diff)
        {
            int offset = Random.Range(-6, 6 - 1);
            goalForce = Exact_goalforce + offset;
        }
        if (easy)
        {
            int offset = Random.Range(-6, 7);
            goalForce = Exact_goalforce + offset;
        }
		anim.SetInteger ("AnimState",1);
		// After one second Reset puts AnimState back to 0, so the animator returns to its idle
		// state.
		Invoke ("Reset", 1f);
	}
	
	void Reset ()
	{
		anim.SetInteger ("AnimState",0);
	}



	public void BallThrowEventF(int Count)
	{
		ReleaseBall ();
	}





	void Update () {
		
		Value_Y =  6.3f;
		Value_Z =  3f;
		// The launch vector is rebuilt every frame from constants: (0.1, 6.3, 6.3 × 5.23 ≈ 32.95).
		MyBallForce = new Vector3(0.1f, Value_Y, Value_Y * 5.23f);
	}
	
	#endregion UNITY_CALLBACKS
	
	
	
	#region OTHER_METHODS

	void ReleaseBall()
	{
		dummyball.SetActive (false);
		tball = Instantiate (ballref);
		tball.transform.position = dummyball.transform.position;
   		    tball.SetActive (true);

		tball.GetComponent<MeshRenderer>().enabled = true;
		Rigidbody ballBody = tball.GetComponent<Rigidbody>();
		ballBody.constraints = RigidbodyConstraints.None; 
		ballBody.isKinematic = false;
		ballBody.AddTorque(0,0,-30);
		// The force acts along the new ball's own axes, with z negated, giving about 32.95 impulse
		// toward its local -z and 6.3 upward.
		ballBody.AddRelativeForce (new Vector3 (MyBallForce.x, MyBallForce.y, -MyBallForce.z), ForceMode.Impulse);
		// Passes the new ball's SphereCollider to GameManager's ClothSpereCol slot 1.
		GameManager.myScript.ClothSpereCol[1].first = tball.GetComponent<SphereCollider>();
		tball.gameObject.name = "OpponentBall";
		Invoke ("DestroyAndActivateBall", 4f);

	}

	




	void DestroyAndActivateBall()
	{
		// The two-second delay means each thrown ball lives about six seconds after release.
		Destroy (tball, 2f);
		dummyball.SetActive (true);
		if (!EnableThrow)
			return;
		// Each throw uses a new random yaw between -70 and 70 degrees.
		transform.parent.parent.localEulerAngles = new Vector3(0,Random.Range(-70f, 70f),0);
		if (easy)
			Invoke ("Throw", 1f);
		else
			Invoke ("Throw", 0.8f);
	}

	public void StopThrowing()
	{
		EnableThrow = false;
		CancelInvoke("Throw");
	}

	/// <summary>
	/// indx must be 0 to 2 to index charlocs. The ring's position takes this object's own height,
	/// so LookAt turns the character only around the vertical axis.
	/// </summary>
	void SetCharLocation (int indx, bool _isgoal=false, bool _RandomGoal = true) {
		RandomGoal = _RandomGoal;
		isgoal = _isgoal;
		index = indx;
		
		transform.localPosition = charlocs [index];
		Vector3 newpos = ring.transform.position;
		newpos.y = transform.position.y;
		transform.LookAt (newpos);
        goalForce = Exact_goalforce;
	}
	
	
	void PlayBounceSound () {
	}
	
	
	void BallTrowStarted () {
	}
	#endregion OTHER_METHODS
    static int goalForce = 0;
}
