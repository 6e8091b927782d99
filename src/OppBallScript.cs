using UnityEngine;

public class OppBallScript : MonoBehaviour {

public static OppBallScript myScript;

	Rigidbody BallRigidBody;
	public Vector3 BallForce;
	/// <summary>
	/// Static, so every ball shares one status. A ground hit writes "nogoal" only while it is still
	/// empty, so it never overwrites a goal result.
	/// </summary>
	static string goalstatus = string.Empty;

	public bool Is_AtTrigger1 ;
	public bool Is_AtTrigger2 ;
	public bool Is_Ground;

	[HideInInspector]
	public GameObject Effect_Text2PtsClone;

	//Enum For Ball isHit Case
	public enum BallStates{BallHit_No, BallHit_Yes, BallGoal};
	public BallStates BallState;

	void Awake(){
	// Holds whichever ball woke last.
	myScript = this;
	}

	// Use this for initialization
	void OnEnable () {
	
		// Initialize Ball Force
		BallForce = Vector3.zero;

		//Hide This Ball's Mesh
		GetComponent<MeshRenderer>().enabled = false;


	}

	//Start is Called
	void Start () {

		// GetComponent For BallRigidBody
		BallRigidBody = gameObject.GetComponent<Rigidbody>();

	}//Start () Closed...

	//Ball Actions : Conditions

	// Checking that "Ball is Going throw the Ring or something else"
	void OnCollisionEnter(Collision Obj){

		//Ball At Ring
		if(Obj.transform.tag == "Ring"){
			// A ring or board hit counts only before the ball has passed the second trigger.
			if(Is_AtTrigger2 == false ){
				BallState = BallStates.BallHit_Yes;
			}
		}//Ball At Ring Closed

		//Ball At Board
		if(Obj.transform.tag == "Board"){
			if(Is_AtTrigger2 == false ){
				BallState = BallStates.BallHit_Yes;
			}
			
		//******** For Board Bonus ********
		if(		Obj.transform.name == "Board_4" ){
			print("Got Bonus : +4");
		}else 
		// ######## For Board Bonus ########
		if(Obj.transform.name == "Board_5"){
			print("Got Bonus : +5");
		}else {
				print("No Bonus : In Direct");
			}
			
		}//Ball At Board Closed


		
		//If ball Hitted Ground & at 1st Time
		if(Obj.transform.tag == "Ground" && Is_Ground == false){

			//No goal was scored
			if(goalstatus == string.Empty)
			{
				goalstatus="nogoal";
			
			}


			// #Ball isGround Bool Changed
			Is_Ground = true;
			//Destroy This Ball GObject  
			Destroy(gameObject, 2f);

		}//Ball at Ground Closed


	}//void onCollisionEnter() Closed



	// Ball At 2 Trigger : Ball must just Pass through those triggers  
	void OnTriggerEnter(Collider Obj){
		
	//At 1st Trigger
	if(Obj.transform.tag == "HoopTrigger1"){
		if(Is_AtTrigger2 == false ){
			Is_AtTrigger1 = true;
			}
		}//At Trigger 1 Closed
		
	//At 2nd Trigger
	if(Obj.transform.tag == "HoopTrigger2"){
		
		// A goal needs trigger 1 before trigger 2, so a ball coming up through the net from below
		// scores nothing.
		if(Is_AtTrigger1 == true){
				Is_AtTrigger2 = true;
				
				if(BallState == BallStates.BallHit_No){
					print(" Oppenent Direct Goal +3");
					//Direct Goal Success : 3 or 3 + BonusScore Point
				goalstatus="directgoal";
					// The bonus is added once and is not multiplied. Example: bonus 1, FireBall2X
					// 2, MagicBall2X 1 gives 1 + 3*2*1 = 7.
					BasketMultiPlayerManager._mopScore +=
					        ScoreManager.myScript.CurrentBonusScore + (3 * ScoreManager.myScript.FireBall2X * ScoreManager.myScript.MagicBall2X);

				} else if(BallState == BallStates.BallHit_Yes){
						// InDirect Goal Success : 2 or 2 + BonusScore Point
						print(" Opponent InDirect Goal +2 ");
                    goalstatus="indirectgoal";
                    BasketMultiPlayerManager._mopScore +=
                        ScoreManager.myScript.CurrentBonusScore + (2 * ScoreManager.myScript.FireBall2X * ScoreManager.myScript.MagicBall2X);
                   

				}
                // With BallGoal set, entering trigger 2 again matches neither branch, so the shot
                // cannot score twice.
                BallState = BallStates.BallGoal;

                ScoreManager.myScript.UpdateOpScore();
                
			}//If Ball Hitted At First Trigger
		
		}//At Trigger 2 Closed



	}//TriggerEnter

	public void CameraMoveOn(){
		if(GameManager.myScript.Is_GameToDummy == false){
			GameManager.myScript.Is_CamMove = true;


		}
	}//CameraMoveOn()
	

}
