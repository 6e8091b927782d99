/*
 * Follows one opponent ball through a throw and scores it. ThrowAiBall launches the ball with a
 * forward impulse that depends on difficulty. Entering HoopTrigger1 and then HoopTrigger2 confirms
 * a basket. Touching Ring or Board before that marks the shot as indirect. A basket adds base
 * points plus any bonus to BasketMultiPlayerManager._mopScore and asks ScoreManager to refresh.
 * The first ground contact destroys the ball after two seconds and resets the streak. The static
 * counters tshoots and ContinuesShoots persist across ball instances.
 */
using UnityEngine;

public class AiBallScript : MonoBehaviour {

	#region PUBLIC_VARIABLES

	public static AiBallScript myscript;
	public enum BallStates {
		BallHit_No,
		BallHit_Yes,
		BallGoal
	}
	public bool Is_AtTrigger1;
	public bool Is_AtTrigger2;
	public bool Is_Ground;
	/// <summary>
	/// This is the z part of the impulse. Being negative, it pushes the ball toward its local -z.
	/// </summary>
	private float Exact_goalforce = -3f;
	public BallStates BallState;
	public static int ContinuesShoots;
	public static int tshoots;
	int bonusPoints;

	#endregion PUBLIC_VARIABLES



	#region PRIVATE_VARIABLES

	Rigidbody BallRigidBody;
	float offset;
	float goalForce;
	#endregion PRIVATE_VARIABLES
	
	
	
	#region UNITY_CALLBACKS
	
	
	// Use this for initialization
	void Start () {
		myscript = this;
		BallRigidBody = gameObject.GetComponent<Rigidbody> ();
	}



	public void Animball_ai()
	{
		GameManager.myScript.AiPlayerAnim.SetInteger ("AnimState", 1);
		// After four seconds CreateAnother asks GameManager for a fresh AI ball, unless
		// BasketMultiPlayerManager.Aicompleted is set.
		Invoke ("CreateAnother", 4f);
	}



	public void ThrowAiBall(){
        if (BasketMultiPlayerManager.Hard_diff)
        {
            // Float Range includes both ends, so the spreads are ±0.01, ±0.02 and ±0.07. If no
            // difficulty flag is set, goalForce keeps its previous value, which is 0 on a new
            // instance, giving no forward push.
            offset = Random.Range(-0.01f, 0.01f);
            goalForce = Exact_goalforce + offset;
        }
        if (BasketMultiPlayerManager.medium_diff)
        {
            offset = Random.Range(-0.02f, 0.02f);
            goalForce = Exact_goalforce + offset;
        }
        if (BasketMultiPlayerManager.easy)
        {
            offset = Random.Range(-0.07f, 0.07f);
            goalForce = Exact_goalforce + offset;
        }
		GetComponent<MeshRenderer> ().enabled = true;
		GameManager.myScript.AiPlayerDummyBall.gameObject.SetActive (false);
		BallRigidBody.isKinematic = false;
		BallRigidBody.AddRelativeForce (new Vector3 (0.1f, 6.3f, goalForce), ForceMode.Impulse);
		BallRigidBody.AddTorque (0, 0, -30);
		BallRigidBody.constraints = RigidbodyConstraints.None;
		GameManager.myScript.AiPlayerAnim.SetInteger("AnimState",0);
		tshoots++;
		print(tshoots + " throw.. "+BasketMultiPlayerManager.Hard_diff+" : "+BasketMultiPlayerManager.medium_diff + " "+ BasketMultiPlayerManager.easy);
		// Child 0 is shown on every sixth throw (6, 12, …), the same rule as the bonus roll in
		// OnTriggerEnter, or when ContinuesShoots equals 3. Otherwise it is hidden.
		if (tshoots % 6 == 0 || ContinuesShoots == 3) {
			transform.GetChild (0).gameObject.SetActive (true);
		} else
			transform.GetChild (0).gameObject.SetActive (false);
          
	}



	void CreateAnother()
	{
		if(!BasketMultiPlayerManager.Aicompleted)
		GameManager.myScript.ResetAiBAll ();
	}
      //Begin Collisition Detection
      void OnCollisionEnter(Collision Obj) {
        if(Obj.transform.tag == "Ring"){
            // Only contacts before HoopTrigger2 mark the shot indirect, so rim or board hits after
            // the basket leave the score type unchanged.
            if (!Is_AtTrigger2)
                BallState = BallStates.BallHit_Yes;
           
        }
        if (Obj.transform.tag == "Board") {
            if (!Is_AtTrigger2)
                BallState = BallStates.BallHit_Yes;
            if (Obj.transform.name == "Board_4") {
                print("Got Bonus : +4");
            } else if (Obj.transform.name == "Board_5") {
                print("Got Bonus : +5");
            } else {
                print("No Bonus : In Direct");
            }


        }
       


        if (Obj.transform.tag == "Ground") {
            bonusPoints = 0;
        }
        // Is_Ground limits this to the first ground contact. goalstatus becomes "nogoal" only when
        // it is still empty.
        if (Obj.transform.tag == "Ground" && !Is_Ground) {
            if (goalstatus == string.Empty)
                goalstatus = "nogoal";
               Is_Ground = true;
            
			Destroy (gameObject, 2f);
			ContinuesShoots = 0;
            bonusPoints = 0;
        }
    }
    //Begin Trigger Detection
    void OnTriggerEnter(Collider Obj) {

        // A basket needs the top trigger first and then the bottom one, so a ball entering the
        // hoop from below does not score.
        if (Obj.transform.tag == "HoopTrigger1" && !Is_AtTrigger2)
            Is_AtTrigger1 = true;
       
        if (Obj.transform.tag == "HoopTrigger2" && Is_AtTrigger1) {
            Is_AtTrigger2 = true;
            print(tshoots + " ai shoots ..." +ContinuesShoots);
            if (tshoots >= 6 && tshoots % 6 == 0)
            {
                // Integer Range(0, 3) gives 0, 1 or 2, which map to bonuses of 8, 10 and 4.
                int bonusRoll = Random.Range(0, 3);
                print(BasketMultiPlayerManager._mopScore + " ai shoots " + bonusRoll);
                if (bonusRoll == 0)
                {
                    bonusPoints = 8;
                }
                else if (bonusRoll == 1)
                {
                    bonusPoints = 10;
                }
                else
                {
                    bonusPoints = 4;
                }
            }
            if(bonusPoints >0 )
                Debug.LogError(bonusPoints + "____ fireball");
			ContinuesShoots++;
            print(" ai continue shoots ..."+ContinuesShoots);
			// A third basket in a row sets the bonus to 4, replacing any sixth-throw roll, and
			// restarts the streak. For example, a roll of 10 on a streak-completing basket still
			// yields 4.
			if (ContinuesShoots >= 3) {
				ContinuesShoots = 0;
                bonusPoints = 4;
			}
                
            // A direct goal adds 3 plus the bonus. An indirect goal adds 2 or 3 (Range(2, 4)
            // excludes 4) plus the bonus, so an indirect goal with bonus 8 adds 10 or 11.
            if (BallState == BallStates.BallHit_No) {
                goalstatus = "directgoal";
                BasketMultiPlayerManager._mopScore += bonusPoints + 3;
            } else if(BallState == BallStates.BallHit_Yes){
                goalstatus = "indirectgoal";
                BasketMultiPlayerManager._mopScore += bonusPoints + Random.Range(2, 4);
            }

            BallState = BallStates.BallGoal;
            ScoreManager.myScript.UpdateOpScore();
		}
    }
    

	
	#endregion UNITY_CALLBACKS
	
	
	
	#region OTHER_METHODS
    static string goalstatus = string.Empty;

	#endregion OTHER_METHODS
}
