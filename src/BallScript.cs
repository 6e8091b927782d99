/*
 * The thrown basketball: BallThrowed turns the swipe force into an impulse, sends the throw to the
 * other player in a networked match, and schedules the next ball and the camera move, while
 * collisions and triggers decide the outcome. Touching the ring or board marks the ball as hit, so
 * a later pass through HoopTrigger1 and then HoopTrigger2 scores 2 instead of 3. The first ground
 * touch without a goal counts a single miss. Score, ball counts, fire mode and board bonuses are
 * written into the shared GameManager, ScoreManager, BoardBonusManager and mode singletons. The
 * flags belong to each ball, but _fireCount is static and shared by all balls.
 */
using UnityEngine;

public class BallScript : MonoBehaviour {
    public GameObject Ball;  // Ball        
    private Rigidbody BallRigidBody;
    /// <summary>
    /// Swipe-derived throw force; OnEnable zeroes it, and BallThrowed may snap its z before sending
    /// it negated as the impulse.
    /// </summary>
    public Vector3 BallForce;
    public bool Is_AtTrigger1; // Is Basket 1
    public bool Is_AtTrigger2; // Is Basket 2
    public bool Is_Ground;  // Touch Ground
    private bool Is_MissCounted;  // A miss is handled once, however often the ball bounces.
    public GameObject Effect_Fire;  // Fire Effect
    public GameObject Effect_Magic;  // Magic Effect
    public GameObject Effect_Text2Pts;
    [HideInInspector]
    public GameObject Effect_Text2PtsClone;  // Text Effect
    /// <summary>
    /// Set in Awake, so the last ball woken is the one the other scripts reach through it.
    /// </summary>
    public  static BallScript myScript = null;
    /// <summary>
    /// Starts as BallHit_No, becomes BallHit_Yes on ring or board contact, and becomes BallGoal
    /// once scored; a ground touch while not BallGoal is a miss.
    /// </summary>
    public BallStates BallState; 
    /// <summary>
    /// Position and rotation captured at throw time and passed to the network call that recreates
    /// the ball remotely.
    /// </summary>
    private Vector3 BallPos_ref;
    private Quaternion Ballrot_ref;
    public enum BallStates  // Ball States
    {
        BallHit_No,  // Ball Not Hit
        BallHit_Yes,  // Ball Hit the Board
        BallGoal,  // Goal Achive
    }
	// Use this for initialization
    void Awake()
    {
        myScript = this;
    }
    
    /// <summary>
    /// Hides the mesh, so a re-enabled ball stays invisible until BallThrowed shows it.
    /// </summary>
    void OnEnable()
    {
        BallForce = Vector3.zero;
        GetComponent<MeshRenderer>().enabled = false;
    }
	void Start () {
        
        
        // The rigidbody is only fetched here, so BallThrowed works only after Start has run.
        BallRigidBody = gameObject.GetComponent<Rigidbody>();
       
	}

    /// <summary>
    /// Counts baskets scored while fire mode is active; OnTriggerEnter ends fire mode on the second
    /// one.
    /// </summary>
    public static int _fireCount = 0;
    void Update()
    {
       

    }
    public void BallThrow()
    {

        if (GameManager.myScript.GameMode == GameManager.GameModes.ModeMultiplayer&&!BasketMultiPlayerManager.AiMatch_bool)
        {
           
            print("hello........");
            if (BasketMultiPlayerManager.Instance.OtherPlayer_recheck())
            {
                if (PhotonNetwork.isMasterClient)
                {
                }
                else
                {
                }
            }
        }
    }
    /// <summary>
    /// Called from the throw animation event in BallThrowEvent; the body is made non-kinematic
    /// before forces are added, because impulses do not move a kinematic body.
    /// </summary>
    public void BallThrowed()
    {
        GameManager.myScript.TotalShots++;        
        GameManager.myScript.PlayerDummyBall.gameObject.SetActive(false);
        GameManager.myScript.SetCharAnim(0);
        GetComponent<MeshRenderer>().enabled = true;
        if (ScoreManager.myScript.Is_FireActivate)
        {
            Effect_Fire.gameObject.SetActive(true);
        }
        BallRigidBody.isKinematic = false;
        // The expected force for the current spot; PlayerAtPos is 1-based, so position 1 reads
        // ValuesIn_Z[0]. It is used only in the log line.
        Vector3 _refereance = new Vector3(BallForce.x, BallForce.y, SwipeControler.myScript.ValuesIn_Z[GameManager.myScript.PlayerAtPos - 1]);
        // only for player control
        if (BallForce.z >= SwipeControler.myScript.ValuesIn_Z[GameManager.myScript.PlayerAtPos - 1] - 0.3f && BallForce.z <= SwipeControler.myScript.ValuesIn_Z[GameManager.myScript.PlayerAtPos - 1] + 0.3f)
        {
            // A z within 0.3 of the expected value is snapped to it: with 10 expected, 9.8 becomes
            // 10, while 9.6 is kept and logged.
            BallForce = new Vector3(BallForce.x, BallForce.y, SwipeControler.myScript.ValuesIn_Z[GameManager.myScript.PlayerAtPos - 1]);
        }
        else
        {
            print(_refereance + " wrong : " + BallForce);
        }
        // Negating z drives the ball along its local negative z for a positive swipe depth; the
        // torque gives it spin and clearing constraints lets it move and turn freely.
        BallRigidBody.AddRelativeForce(new Vector3(BallForce.x, BallForce.y, -BallForce.z), ForceMode.Impulse);
        BallRigidBody.AddTorque(0, 0, -30 );
        BallRigidBody.constraints = RigidbodyConstraints.None;

        // for each shoot call to ball multiplayer
        if (GameManager.myScript.GameMode == GameManager.GameModes.ModeMultiplayer && !BasketMultiPlayerManager.AiMatch_bool)
        {
            if (BasketMultiPlayerManager.Instance.OtherPlayer_recheck())
            {
                if (PhotonNetwork.isMasterClient)
                {
                    // Both roles send the same data, so either side of the match can replay the
                    // throw on the other.
                    BallPos_ref = this.transform.position;
                    Ballrot_ref = this.transform.rotation;
                    
                    // RPC call to player 
                    OnNetworkReceiver.Instance.OnRequestSetToCreateball(PhotonTargets.Others, BallPos_ref, BallForce, Ballrot_ref);
                }
                else
                {
                    BallPos_ref = this.transform.position;
                    Ballrot_ref = this.transform.rotation;
                    
                    // RPC call to player 
                    OnNetworkReceiver.Instance.OnRequestSetToCreateball(PhotonTargets.Others, BallPos_ref, BallForce, Ballrot_ref);
                }
            }
        }

        // After 3 s the next ball is prepared and the camera reset; after 0.25 s the camera starts
        // to follow.
        Invoke("CallResetBal", 3);
        Invoke("CameraMoveOn" , 0.25f);
        
    }
    /// <summary>
    /// Readies a new ball only while the game is started with balls left and the active mode still
    /// has balls. The tutorial also stops after three baskets and uses HelpResetBall. The camera is
    /// reset in every case.
    /// </summary>
    private void CallResetBal()
    {
        if (GameManager.myScript.GameBalls > 0 && GameManager.myScript.Is_GameStarted)
        {
            if (GameManager.myScript.GameMode == GameManager.GameModes.ModeTournament)
            {
                // In the tournament no ball is reset while the next level is pending.
                if (!ModeTournament.myScript.Is_NeedToSetNextLevel)
                {
                    SoundManager.myScript.Whistle.volume = 0.0f;
                    GameManager.myScript.ResetBall();
                }
            }
            else if (GameManager.myScript.GameMode == GameManager.GameModes.ModeArcade)
            {
                if (ModeArcade.myScript.BallCount > 0)
                {
                    SoundManager.myScript.Whistle.volume = 0.0f;
                    GameManager.myScript.ResetBall();
                }
            }
            else if (GameManager.myScript.GameMode == GameManager.GameModes.ModeSingle)
            {
                if (ModeSingle.myScript.BallCount > 0)
                {
                    SoundManager.myScript.Whistle.volume = 0.0f;
                    GameManager.myScript.ResetBall();
                }
            }
            else if (GameManager.myScript.GameMode == GameManager.GameModes.ModeTimeAttack)
            {
                if (ModeTimeAttack.myScript.BallCount > 0)
                {
                    SoundManager.myScript.Whistle.volume = 0.0f;
                    GameManager.myScript.ResetBall();
                }
            }
            else if (GameManager.myScript.GameMode == GameManager.GameModes.ModePractice)
            {
                if (ModePractise.myScript.BallCount > 0)
                {
                    SoundManager.myScript.Whistle.volume = 0.0f;
                    GameManager.myScript.ResetBall();
                }
            }
            else if (GameManager.myScript.GameMode == GameManager.GameModes.Tutorial)
            {
                if (ModeTutorial.myScript.BallCount > 0 && HelpManager.myScript.BasketCount < 3)
                {
                    SoundManager.myScript.Whistle.volume = 0.0f;
                    GameManager.myScript.HelpResetBall();
                }
            }
            
            // Multiplayer is checked separately from the chain above and resets without muting the
            // whistle.
            if (GameManager.myScript.GameMode == GameManager.GameModes.ModeMultiplayer)
            {
                print("call next ball");
                if(BasketMultiPlayerManager.Instance.BallCount>0)
                {
                    GameManager.myScript.ResetBall();
                }
            }
        }
        GameManager.myScript.ResetCamera();

    }
	public void stopaudncesnd()
    {

    }
    void OnCollisionEnter(Collision Obj)
    {
        

        // The !Is_AtTrigger2 test keeps a ring touch after a goal from overwriting BallGoal.
        if (Obj.transform.tag == "Ring" && !Is_AtTrigger2)
        {
            BallState = BallStates.BallHit_Yes;
           
          
            
        }
      


        if (Obj.transform.tag == "Board")
        {
            SoundManager.myScript.hitboardsnd.Play();
            if (!Is_AtTrigger2)
            {
                BallState = BallStates.BallHit_Yes;
                
            }
            // Board_4 or Board_5 sets the bonus that the next basket adds to its points.
            if (Obj.transform.name == "Board_4")
            {
               
                print("Got Bonus : +4");
                ScoreManager.myScript.CurrentBonusScore = 4;
               
                 BoardBonusManager.myScript.TouchedBonus();
            }
            else if (Obj.transform.name == "Board_5")
            {
               
                print("Got Bonus : +5");
                ScoreManager.myScript.CurrentBonusScore = 5;
               
                  BoardBonusManager.myScript.TouchedBonus();
            }
            else
            {
                print("No Bonus : In Direct");
             
            }
        }
       
        // ModeTournament.myScript is read here in every mode; the ground sound plays only while
        // the tournament timer runs and the ball has an AudioSource.
        if (Obj.transform.tag == "Ground" && ModeTournament.myScript.Is_TimerStart && GetComponent<AudioSource>())
        {
            GetComponent<AudioSource>().minDistance = 1;
            GetComponent<AudioSource>().maxDistance = 1.5f;
            GetComponent<AudioSource>().volume = 0.45f;
            GetComponent<AudioSource>().Play();
        }
        // Is_Ground stops repeated ground hits from running this block until Call_ballgrndsnd
        // clears it 1.5 s later.
        if (Obj.transform.tag == "Ground" && !Is_Ground)
        {
            if (BallState != BallStates.BallGoal && !Is_MissCounted)
            {
                Is_MissCounted = true;
                print(" Goal Loss");
                Invoke("stopaudncesnd", 1);
               
                // Pending board-bonus rewards are cleared, so a missed shot earns none of them.
                BoardBonusManager._AddScore = 0;
                BoardBonusManager._AddTime = 0;
                BoardBonusManager.AddBalls = 0;
                BoardBonusManager._AddXp = 0;

                // Single and arcade lose a ball at once. The tournament subtracts one only when
                // the level target has balls above zero, and with zero it just refreshes goals and
                // status.
                if (GameManager.myScript.GameMode == GameManager.GameModes.ModeSingle)
                {
                    ModeSingle.myScript.BallCount--;
                    ModeSingle.myScript.CheckGameStatus();
                }
                else if (GameManager.myScript.GameMode == GameManager.GameModes.ModeArcade)
                {
                    ModeArcade.myScript.BallCount--;
                    ModeArcade.myScript.CheckGameStatus();
                }

                    if (GameManager.myScript.GameMode == GameManager.GameModes.ModeTournament)
                    {
                        if (ModeTournament.myScript.currentLevelTarget.balls > 0)
                        {
                 
                          ModeTournament.myScript.BallCount--;
                            
                            ModeTournament.myScript.UpdateGoals();
                            ModeTournament.myScript.CheckGameStatus();
                        }
                        else if (ModeTournament.myScript.currentLevelTarget.balls == 0)
                        {
                            ModeTournament.myScript.UpdateGoals();
                          
                            ModeTournament.myScript.CheckGameStatus();
                        }
                      
                    }
            


                // A miss ends fire mode, and the next fire period counts its two baskets afresh.
                if (ScoreManager.myScript.Is_FireActivate)
                {
                    ScoreManager.myScript.ResetFire();
                    _fireCount = 0;
                }
                // In shooting help, a miss shows the straight-shot advice.
                if (HelpManager.myScript.Is_ShootinHelp)
                {
                    HelpManager.myScript.On_Straight();
                }
                BoardBonusManager.myScript.TouchedResetonusColor();
                // Only a miss takes the boards' bonus down here; a basket's landing keeps the one it raised.
                BoardBonusManager.myScript.RemoveBouns();

            }
            // The ball object is destroyed 2 s after its first ground touch.
            Is_Ground = true;
            Destroy(this.gameObject, 2);
            Invoke("Call_ballgrndsnd", 1.5f);
        }
        
    }
    void Call_ballgrndsnd()
    {
        Is_Ground = false;
    }
	
void stopsnd()
    {
     SoundManager.myScript.ballgrnd_hitsnd.Stop();  
    }
    /// <summary>
    /// RemoveBouns runs on every trigger entry, before the hoop checks.
    /// </summary>
    void OnTriggerEnter(Collider Obj)
    {

        BoardBonusManager.myScript.RemoveBouns();
        // A goal needs HoopTrigger1 entered before HoopTrigger2, so a ball reaching HoopTrigger2
        // without HoopTrigger1 never scores.
        if (Obj.transform.tag == "HoopTrigger1" && !Is_AtTrigger2)
        {
            Is_AtTrigger1 = true;
        }
        if (Obj.transform.tag == "HoopTrigger2")
        {
            // The normal net sound is skipped while the special bonus sound plays.
            if (!SoundManager.myScript.netspecilsnd.isPlaying)
            {
                SoundManager.myScript.nethitsnd2.Play();
            }
            clap();

            // A scored ball that re-enters HoopTrigger2, bouncing in the net, does not score again.
            if (Is_AtTrigger1 && !Is_AtTrigger2)
            {
                Is_AtTrigger2 = true;


                // A shot with no ring or board touch earns 3 times both multipliers plus the board
                // bonus. With FireBall2X 2, MagicBall2X 1 and bonus 4, the score grows by 10,
                // while the popup shows 6, without the bonus.
                if (BallState == BallStates.BallHit_No)
                {


                    ScoreManager.myScript.ScoreCount = ScoreManager.myScript.ScoreCount + ScoreManager.myScript.CurrentBonusScore + 3 * ScoreManager.myScript.FireBall2X * ScoreManager.myScript.MagicBall2X;

                    Text_EffectManager.myScript.Show_Effect2("" + 3 * ScoreManager.myScript.FireBall2X * ScoreManager.myScript.MagicBall2X + " pts!");
                    ScoreManager.myScript.TotalBonusScore = ScoreManager.myScript.TotalBonusScore + ScoreManager.myScript.CurrentBonusScore;
                    Thinksquirrel.CShake.CameraShake.ShakeAll();

                    GameManager.myScript.FlawlessCount++;
                    GameManager.myScript.TotalBaskets++;
                    // A clean shot fills the fire bar by 0.45, against 0.3 for a shot that touched
                    // the ring or board.
                    ScoreManager.myScript.CheckFireBar(0.45f);

                    // Lifetime count of clean hoops kept in PlayerPrefs.
                    PlayerPrefs.SetInt(MyGamePrefs.Total_FLHoops, PlayerPrefs.GetInt(MyGamePrefs.Total_FLHoops) + 1);

                    GameManager.myScript.CurrentLevelHoops += 1;
                   GameManager.myScript.TempHoops += 1;
                    // Every 4 baskets, while no board bonus is active, the hoop counter restarts and
                    // the board bonus +4 or +5 is raised at random.
                    if (GameManager.myScript.TempHoops >= 4 && !BoardBonusManager.myScript.Is_BonusAtActive )
                    {
                        GameManager.myScript.TempHoops = 0;
                        print("Calling Bonus Here");
                        if (UnityEngine.Random.Range(0, 2) == 0) BoardBonusManager.myScript.ApplyBouns4(); else BoardBonusManager.myScript.ApplyBouns5();
                    }


                }
                else if (BallState == BallStates.BallHit_Yes)
                {
                    // After a touch the base is 2: with bonus 5 and both multipliers 1, the score
                    // grows by 7 and the popup shows 7.
                    ScoreManager.myScript.ScoreCount = ScoreManager.myScript.ScoreCount + ScoreManager.myScript.CurrentBonusScore + 2 * ScoreManager.myScript.FireBall2X * ScoreManager.myScript.MagicBall2X;

                    Text_EffectManager.myScript.Show_Effect1("" + (ScoreManager.myScript.CurrentBonusScore + 2 * ScoreManager.myScript.FireBall2X * ScoreManager.myScript.MagicBall2X) + " pts!");
                    GameManager.myScript.TotalBaskets++;
                    ScoreManager.myScript.TotalBonusScore = ScoreManager.myScript.TotalBonusScore + ScoreManager.myScript.CurrentBonusScore;

                    ScoreManager.myScript.CheckFireBar(0.3f);
                    PlayerPrefs.SetInt(MyGamePrefs.Total_Hoops, PlayerPrefs.GetInt(MyGamePrefs.Total_Hoops) + 1);
                    GameManager.myScript.CurrentLevelHoops += 1;
                   GameManager.myScript.TempHoops += 1;

                   if (GameManager.myScript.TempHoops >= 4 && !BoardBonusManager.myScript.Is_BonusAtActive)
                   {
                       GameManager.myScript.TempHoops = 0;
                       print("Calling Bonus Here");
                       if (UnityEngine.Random.Range(0, 2) == 0) BoardBonusManager.myScript.ApplyBouns4(); else BoardBonusManager.myScript.ApplyBouns5();
                   }

                }
                // For both kinds of basket, pending bonus score and XP are added before the score
                // is shown.
                ScoreManager.myScript.ScoreCount = ScoreManager.myScript.ScoreCount+BoardBonusManager._AddScore ;
                MyGamePrefs.AddXp(BoardBonusManager._AddXp);
                ScoreManager.myScript.UpdateScore(ScoreManager.myScript.ScoreCount);
               
                ModeTournament.myScript.UpdateGoals();

                if (HelpManager.myScript.Is_ShootinHelp)
                {
                    HelpManager.myScript.On_Baskets();
                }


                // Once BallGoal is set, the later ground touch is not counted as a miss.
                BallState = BallStates.BallGoal;

                if (GameManager.myScript.GameMode == GameManager.GameModes.ModeArcade)
                {
                   ModeArcade.myScript.BallCount +=  BoardBonusManager.AddBalls;
                   ModeArcade.myScript.CheckGameStatus();
                  
                }
                  
                    
                if (GameManager.myScript.GameMode == GameManager.GameModes.ModeTournament)
                {
                    // The scored ball leaves the tournament count, then bonus balls and time are
                    // added: 5 balls with 2 bonus balls ends at 6.
                    ModeTournament.myScript.BallCount--;
                   
                       ModeTournament.myScript.BallCount +=BoardBonusManager.AddBalls;
                       ModeTournament.myScript.TimerTimeTemp = ModeTournament.myScript.TimerTimeTemp + BoardBonusManager._AddTime;

                        ModeTournament.myScript.UpdateGoals();


                        ModeTournament.myScript.CheckGameStatus();
                         
                }

                      
                
              
                      if (GameManager.myScript.GameMode == GameManager.GameModes.ModeTimeAttack)
                      {
                          ModeTimeAttack.myScript.TimerTimeTemp =  ModeTimeAttack.myScript.TimerTimeTemp +  BoardBonusManager._AddTime;
                      }
                      // The special net sound replaces the normal one when any reward was pending.
                      if (BoardBonusManager.AddBalls > 0 || BoardBonusManager._AddTime > 0 || BoardBonusManager._AddXp > 0 || BoardBonusManager._AddScore > 0)
                      {
                          SoundManager.myScript.nethitsnd2.Stop();
                          SoundManager.myScript.netspecilsnd.Play();

                      }
                      // Rewards are cleared so that each one applies to a single basket.
                      BoardBonusManager._AddScore = 0;
                      BoardBonusManager._AddTime = 0;
                      BoardBonusManager.AddBalls = 0;
                      BoardBonusManager._AddXp = 0;
            
                    
               // Goal particles show only on devices with at least four processors and are hidden
               // after 1.4 s.
               if (SystemInfo.processorCount >= 4)
                    {
                        GameManager.myScript.goalParticle.gameObject.SetActive(true);
                        Invoke("hideParticle", 1.4f);
                    }
                    // The first basket in fire mode raises _fireCount from 0 to 1, and the second
                    // one resets the fire.
                    if (ScoreManager.myScript.Is_FireActivate && _fireCount >= 1)
                    {
                        ScoreManager.myScript.ResetFire();
                        _fireCount = 0;

                    }
                    else if (ScoreManager.myScript.Is_FireActivate)
                    {
                        _fireCount++;
                    }

            
              
              
                
            }
      
            // The combo popup runs on every HoopTrigger2 entry, including net bounces that do not
            // score.
            GameManager.myScript.ShowComboPopup_New();
        }
       
    }

    void hideParticle()
    {
        GameManager.myScript.goalParticle.gameObject.SetActive(false);
    }
    /// <summary>
    /// Schedules stopclap 2 s after each HoopTrigger2 entry.
    /// </summary>
    public void clap()
    {
        Invoke("stopclap", 2f);

    }
    public void stopclap()
    {


    }
    
    /// <summary>
    /// The camera follows only when the game is not in the dummy state.
    /// </summary>
    public void CameraMoveOn()
    {
        if (!GameManager.myScript.Is_GameToDummy)
        {
            GameManager.myScript.Is_CamMove = true;
        }
    }


}
