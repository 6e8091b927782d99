/*
 * Runs the gameplay scene of a basketball shooting game, for its single-player modes and a Photon
 * multiplayer mode. Awake and Start read the saved mode code, court and character from
 * PlayerPrefs, switch on the matching scene objects, and copy character and ball materials. Awake
 * must run first because Start depends on GameModeValue. Before each shot, ResetBall or
 * HelpResetBall places the player, spawns a fresh ball clone, registers its collider with every
 * hoop net's Cloth, and may roll a board bonus. In multiplayer, ResetBall also moves the local
 * Photon player object around that reset. Each frame, Update pulls the ball count from the active
 * mode's singleton and MoveCam eases the camera; the rest saves scores and loads other scenes.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ExitGames.Client.Photon;
using UnityEngine.Advertisements;

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Scene-wide singleton set in Awake. The other methods here reach shared state through it
	/// (myScript.TotalShots, myScript.Isplayerreset), so it always points at the instance from the
	/// most recently loaded scene.
	/// </summary>
	public static GameManager myScript;

	public GameModes GameMode;
	public int GameBalls;

	public Animator[] PlayerSAnims;
	public GameObject[] MainPlayers;
	public GameObject[] PlayersDummyBalls;

	public GameObject DummyCamera;
	public GameObject DummyChar;
	public GameObject MainCamera;
	public GameObject PlayerObject;
	public GameObject PlayerRigObj;
	public GameObject PlayerDummyBall;
	public Animator PlayerAnim;
	public Animator PlayerAnim_firsttime;
	public string PlayeAnimState;
	public GameObject PlayerBall;

	public GameObject HoopNet;

	public GameObject PlayerBallPos;
	public GameObject BallClone;
	/// <summary>
	/// One-based index into PlayerPosRanges chosen for the current shot. ResetBall rolls 1 or 2 and
	/// HelpResetBall always uses 1; code that indexes arrays with it subtracts one first.
	/// </summary>
	public int PlayerAtPos;
	public GameObject PlayerPosMid;
	public GameObject[] PlayerPosRanges;
	/// <summary>
	/// Collider pairs handed to each hoop net's Cloth. Slot 0 holds the player's current ball
	/// clone. In multiplayer (mode 7) the array has four slots: slots 1 and 2 hold the two network
	/// balls and slot 3 the AI ball clone written by ResetAiBAll.
	/// </summary>
	public ClothSphereColliderPair[] ClothSpereCol;
	public GameObject[] Pos_Cam;
	public bool Is_ReadyToSwipe;
	public bool Is_GameStarted;
	public bool Is_CamMove;

	public GameObject AiPlayerObj;
	public GameObject AiposMid;
	public GameObject AiPlayerBallPos;
	public GameObject AiPlayerPosRanges;
	public GameObject Ai_BallClone;
	public GameObject AiPlayerBall;
	public GameObject AiPlayerDummyBall;
	public Animator AiPlayerAnim;

	public GameObject Pos_StartCam;

	Vector3 StartCameraPos;
	Vector3 StartCameraRot;
	Vector3 StartDummyCameraPos;
	Quaternion StartDummyCameraRot;

	public int GameModeTestValue = 0;
	/// <summary>
	/// Integer mode code read from PlayerPrefs, from 0 (tutorial) to 7 (multiplayer), as listed in
	/// ChekGameMode. It is not the numeric value of the GameModes enum, whose order differs.
	/// </summary>
	[HideInInspector]
	public int GameModeValue;
	public string GameModeName;
	public int TotalShots;
	public int TotalBaskets;
	public int FlawlessCount;
	public float Ratio;
    public GameObject Text_EffectParent;
	public GameObject[] DummyCharacters;
	public GameObject[] DummyPlayerBall;
	public int SelectedPlayer;

	public GameObject[] HoopNets;
	public GameObject[] Courts;

	public int SelectedCourt;

	public ParticleSystem goalParticle;

	public Text heroNameText;
    [HideInInspector]
    public int CurrentLevelHoops;
    [HideInInspector]
	public int TempHoops;

	/// <summary>
	/// Static, so it keeps its value across scene loads. It is set to "TOURNAMENT" when a
	/// tournament game hands control back to the menu; otherwise it holds the literal text "null".
	/// </summary>
	public static string CommingFromPage = "null";

    public bool isOver = false;

    public bool isMultiPlayerRaceStart = false;

    public bool mb_IsMasterPalyer = false;
    /// <summary>
    /// Counts multiplayer ball resets that found the other player present. At zero, ResetBall
    /// attaches the network player object to the middle position and skips restoring _mrotation;
    /// from one on, it uses the random range position. Awake sets it back to zero because a static
    /// survives scene reloads.
    /// </summary>
    public static int _mplayTimes = 0;

    /// <summary>
    /// Rotation of the local network player object saved at the end of one multiplayer ResetBall
    /// and put back at the start of the next one.
    /// </summary>
    Quaternion _mrotation;
    public bool gamestart = false;

    /// <summary>
    /// Set back to true one second after each ResetBall through the delayed Setsndcall, and
    /// immediately by narsingKept.
    /// </summary>
    public bool Isplayerreset = true;

    public GameObject setSplinePosition;
    public string spaceaa = "**************************************";

    public GameObject[] AllModes;
    /// <summary>
    /// Static flags. ResetBall sets animsnd to true and ballthrough to false at every reset, so
    /// each shot starts from the same pair of values.
    /// </summary>
    public static bool ballthrough;
    /// <summary>
    /// Last rolled bonus code passed to BoardBonusManager.Check_Bonus, with bonusRoll as the
    /// one-in-four roll that can swap in the 10 to 12 range; see ResetBall.
    /// </summary>
    int bonusCode;
    int bonusRoll;
    public static bool animsnd;
    /// <summary>
    /// Camera mode flags read by MoveCam. Is_GameToDummy wins over both other branches, and while
    /// it is set ResetCamera leaves the camera where it is.
    /// </summary>
    public bool Is_DummyToGame;
    public bool Is_GameToDummy;
    public bool isSplineStarted;
    public bool factshare;
    /// <summary>
    /// Stays true from the moment a combo popup is shown until iTween calls comboAnimCompleted.
    /// While true, ShowComboPopup_New does nothing.
    /// </summary>
    bool showingComboPopup;
    public GameObject comboObject;
    public Sprite[] comboTexture;

    /// <summary>
    /// Runs before Start. It clears state that persists in statics or fields from a previous round,
    /// and reads the mode and court selections that Start and ChekGameMode rely on.
    /// </summary>
    void Awake()
    {
        gamestart = false;
        BasketMultiPlayerManager.searchingpage = false;
        // Registered first so that any code reaching GameManager.myScript during later setup finds
        // this instance.
        myScript = this;
        isOver = false;

        // The AI shot counters are static and would otherwise carry their values over from the
        // previous match after a scene reload.
        AiBallScript.ContinuesShoots = AiBallScript.tshoots = 0;
        isMultiPlayerRaceStart = false;
        _mplayTimes = 0;

        GameModeValue = PlayerPrefs.GetInt(MyGamePrefs.SelGameMode);
      


        // A stored theme of 0 means nothing was saved yet and is treated as court 1. Courts is
        // indexed one-based, so court 3 activates Courts[2].
        SelectedCourt = PlayerPrefs.GetInt(MyGamePrefs.Selected_Theme); ;
        if (SelectedCourt == 0)
        {
            SelectedCourt = 1;
        }
        TempHoops = 0;
        // Courts[0] is hidden before the selected court is shown, so selecting court 1 shows it
        // again through the next line.
        Courts[0].gameObject.SetActive(false);
        Courts[SelectedCourt - 1].gameObject.SetActive(true);

        goalParticle.gameObject.SetActive(false);




    }
    /// <summary>
    /// Ends a level from outside the normal flow. It slides the play area and controls out,
    /// switches the camera into the game-to-dummy glide that MoveCam performs, shows the dummy
    /// character, and opens the tournament game-over panel two seconds later.
    /// </summary>
    public void LevlCompleForce()
    {

        Tween_PlayArea.myScript.PalyArea_Out();
        Tween_Contrl.myScript.Controls_Out();

        Is_GameToDummy = true;
        DummyChar.gameObject.SetActive(true);
        ResetPlayer();
        Swipe.myScript.SwipeReset();
        // Invoke finds the method by its string name, so renaming showLevelCompletePopup5 silently
        // breaks this call.
        Invoke("showLevelCompletePopup5", 2.0f);

    }
    void showLevelCompletePopup5()
    {

        Tween_GOTrnmt.myScript.GO_In(null);

    }
    /// <summary>
    /// The PlayerPrefs mode read in Awake drives everything here. Materials are copied only when a
    /// CharacterMat_Load instance exists, for example when the scene was entered from a scene that
    /// created it.
    /// </summary>
    void Start()
    {
        System.GC.Collect();
        // Must run before the lines below, which assume GameMode, GameModeName and the AllModes
        // objects are already set up.
        ChekGameMode(GameModeValue);
        print("checking game Mode.......... " + GameModeValue);

        // Single-player needs only slot 0 for the player's own ball. Because
        // ClothSphereColliderPair is a struct, assigning .first on an element changes the array in
        // place.
        ClothSpereCol = new ClothSphereColliderPair[1];
        if (GameModeValue == 7)//Multiplayy mode
        {
            // Multiplayer replaces the array with four slots and fills slots 1 and 2 from the two
            // network balls. Slots 0 and 3 are filled later by ResetBall and ResetAiBAll.
            ClothSpereCol = new ClothSphereColliderPair[4];
            ClothSpereCol[1].first = BasketMultiPlayerManager.Instance._mball1.GetComponent<SphereCollider>();
            ClothSpereCol[2].first = BasketMultiPlayerManager.Instance._mball2.GetComponent<SphereCollider>();
        }

        SelectedPlayer = PlayerPrefs.GetInt(MyGamePrefs.Selected_Player);

        // Saved starting pose of the dummy camera. MoveCam and moveCameraNew glide the main camera
        // back to this pose when the game returns to the dummy view.
        StartDummyCameraPos = DummyCamera.transform.position;
        StartDummyCameraRot = DummyCamera.transform.rotation;

        // Label in front of the score. Tournament shows a target, multiplayer shows the saved hero
        // name or "You" when none is saved, and every other mode shows "Score".
        if (GameModeValue == 1)//Tournament mode
        {
            heroNameText.text = "Target : ";
        }
        else if (GameModeValue == 7)
        {
            if (PlayerPrefs.GetString(Tween_Menu.heroName) == string.Empty)
            {
                print("there is no hero name88888888888888888888888888");
                heroNameText.text = "You : ";
            }
            else
            {
                heroNameText.text = PlayerPrefs.GetString(Tween_Menu.heroName) + " : ";
            }
        }
        else
        {
            heroNameText.text = "Score : ";
        }

        // All five characters and their balls get their materials here, not only the selected one.
        // The inner loop assumes each character's SkinnedMeshRenderer has at least five material
        // slots and that each CharacterMat_Load array has five entries.
        if (CharacterMat_Load.myScript != null)
        {

            for (int i = 0; i < 5; i++)
            {
                PlayersDummyBalls[i].GetComponent<MeshRenderer>().material = CharacterMat_Load.myScript.Ball_Mat[i];
                DummyPlayerBall[i].GetComponent<MeshRenderer>().material = CharacterMat_Load.myScript.Ball_Mat[i];
            }


            for (int i = 0; i < 5; i++)
            {

                // CopyPropertiesFromMaterial writes into the renderer's own material instance and
                // leaves the source material as it is.
                MainPlayers[0].GetComponentInChildren<SkinnedMeshRenderer>().materials[i].CopyPropertiesFromMaterial(CharacterMat_Load.myScript.Player1_Mat[i]);
                MainPlayers[1].GetComponentInChildren<SkinnedMeshRenderer>().materials[i].CopyPropertiesFromMaterial(CharacterMat_Load.myScript.Player2_Mat[i]);
                MainPlayers[2].GetComponentInChildren<SkinnedMeshRenderer>().materials[i].CopyPropertiesFromMaterial(CharacterMat_Load.myScript.Player3_Mat[i]);
                MainPlayers[3].GetComponentInChildren<SkinnedMeshRenderer>().materials[i].CopyPropertiesFromMaterial(CharacterMat_Load.myScript.Player4_Mat[i]);
                MainPlayers[4].GetComponentInChildren<SkinnedMeshRenderer>().materials[i].CopyPropertiesFromMaterial(CharacterMat_Load.myScript.Player5_Mat[i]);


                DummyCharacters[0].GetComponentInChildren<SkinnedMeshRenderer>().materials[i].CopyPropertiesFromMaterial(CharacterMat_Load.myScript.Player1_Mat[i]);
                DummyCharacters[1].GetComponentInChildren<SkinnedMeshRenderer>().materials[i].CopyPropertiesFromMaterial(CharacterMat_Load.myScript.Player2_Mat[i]);
                DummyCharacters[2].GetComponentInChildren<SkinnedMeshRenderer>().materials[i].CopyPropertiesFromMaterial(CharacterMat_Load.myScript.Player3_Mat[i]);
                DummyCharacters[3].GetComponentInChildren<SkinnedMeshRenderer>().materials[i].CopyPropertiesFromMaterial(CharacterMat_Load.myScript.Player4_Mat[i]);
                DummyCharacters[4].GetComponentInChildren<SkinnedMeshRenderer>().materials[i].CopyPropertiesFromMaterial(CharacterMat_Load.myScript.Player5_Mat[i]);
            }


        }

        comboObject.gameObject.SetActive(false);
        print("---hero ...");

        // Must follow the SelectedPlayer read above. It sets PlayerAnim and PlayerDummyBall, which
        // ResetBall and SetCharAnim use later.
        CheckDummyChar(SelectedPlayer);
        SoundManager.myScript.ballgrnd_hitsnd.transform.position = BallThrowEvent.myScript.transform.position;
        // Resets the static fire counter so a new round does not start with the previous round's
        // streak.
        BallScript._fireCount = 0;

        // Passes the raw mode code from PlayerPrefs, not the GameModes enum.
        GameConfigs2018.mee.showRotationAds(PlayerPrefs.GetInt(MyGamePrefs.SelGameMode), AdsPageType.ingame, false);

        MultiplayerLevelComplete.multiplayerlc = false;
    }


    /// <summary>
    /// Reloads the game through MenuManager's own loading path.
    /// </summary>
    public void retryBtnClickedNew()
    {
        MenuManager.myScript.LoadGame();
    }
    /// <summary>
    /// playerNumber is the 1-based selected player: only index playerNumber-1 of the dummy and main
    /// characters stays active. A value of 0 leaves all five hidden and the index lookups below
    /// fail unless the first-run branch forces 1.
    /// </summary>
    public void CheckDummyChar(int playerNumber)
    {
        for (int i = 0; i < 5; i++)
        {

            if (playerNumber - 1 == i)
            {
                print(MainPlayers[i].name + "=== running " + i);
                DummyCharacters[i].gameObject.SetActive(true);
                MainPlayers[i].gameObject.SetActive(true);
            }
            else
            {
                DummyCharacters[i].gameObject.SetActive(false);
                MainPlayers[i].gameObject.SetActive(false);
            }
        }

        // On the very first run, when the "watchedTutorial" key is missing, the key is written and
        // player 1 is used for the animator and ball lookups below, whatever was saved as the
        // selected player.
        if (!PlayerPrefs.HasKey("watchedTutorial"))
        {
            PlayerPrefs.SetString("watchedTutorial", "true");
            playerNumber = 1;

            DummyCharacters[0].gameObject.SetActive(true);
            MainPlayers[0].gameObject.SetActive(true);
        }
        print("dummy count--- " + playerNumber);

        // Lookups use the possibly overridden playerNumber. For example, playerNumber 3 takes
        // PlayerSAnims[2] and PlayersDummyBalls[2].
        PlayerAnim = PlayerSAnims[playerNumber - 1];
        PlayerDummyBall = PlayersDummyBalls[playerNumber - 1];

        // The ball template takes the selected character's ball material, so every clone made from
        // it in ResetBall and HelpResetBall carries that look.
        PlayerBall.GetComponent<MeshRenderer>().material = PlayersDummyBalls[playerNumber - 1].GetComponent<MeshRenderer>().material;




    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame. The camera easing and the copy of the ball count are not gated; the
        // ratio update is.
        MoveCam();
        CheckBallCOunt();
        if (Is_GameStarted)
        {

            if (TotalBaskets != 0)
            {

                // Shooting percentage. For example, 3 baskets from 4 shots gives 0.75 × 100 = 75.
                // While TotalBaskets is 0 the old Ratio is kept rather than recomputed.
                Ratio = ((float)TotalBaskets / TotalShots) * 100f;
            }
        }
    }

    /// <summary>
    /// Maps the saved integer code to GameMode and a display name, runs that mode's setup, and
    /// hides the other mode objects in AllModes[0..5]. Each of these cases keeps its own index
    /// active: tutorial 0, tournament 1, arcade 2, time attack 3, single 4, practice 5. A code with
    /// no case leaves GameMode and GameModeName unchanged.
    /// </summary>
    public void ChekGameMode(int ModeValue)
    {
        // Set for every mode; only the multiplayer case below turns it back to false.
        Tween_Upgrade.comingfromUpgrade = true;
        switch (ModeValue)
        {

            //"Tutorial";
            //"Tournament";
            //"Arcade";
            //"TIME ATTACK";
            //"SINGLE BALL";
            //"BLOCK MODE";
            //"PRACTICE";
            //"MULTIPLAYER";
            case (0):
	
                // The tutorial also writes the "need tutorial" preference as "true" before its
                // play area is set up.
                PlayerPrefs.SetString(MyGamePrefs.Is_NeedTut, "true");
                GameMode = GameModes.Tutorial;
                ModeTutorial.myScript.SetPlayArea();
                GameModeName = "TUTORIAL";

                AllModes[1].SetActive(false);
                AllModes[2].SetActive(false);
                AllModes[3].SetActive(false);
                AllModes[4].SetActive(false);
                AllModes[5].SetActive(false);




                break;


            case (1):
                GameMode = GameModes.ModeTournament;
                ModeTournament.myScript.SetPlayArea();
                GameModeName = "TOURNAMENT";


				AllModes[0].SetActive(false);
				AllModes[2].SetActive(false);
                AllModes[3].SetActive(false);
                AllModes[4].SetActive(false);
                AllModes[5].SetActive(false);


                break;
            case (2):
                GameMode = GameModes.ModeArcade;
                ModeArcade.myScript.SetArcade();
                GameModeName = "ARCADE";


				AllModes[1].SetActive(false);
				AllModes[0].SetActive(false);
                AllModes[3].SetActive(false);
                AllModes[4].SetActive(false);
                AllModes[5].SetActive(false);
                // Arcade, time attack and single ball publish the stored best score to the
                // leaderboard as soon as the mode starts, and again later in checkScore.
                playfab_obj.mee.PushLeaderStats("arcade_Xpa", PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Arcade, 0), true);
                break;
            case (3):
                GameMode = GameModes.ModeTimeAttack;
                ModeTimeAttack.myScript.SetTimemMode();
                GameModeName = "TIME ATTACK";
                playfab_obj.mee.PushLeaderStats("timer_Xpa", PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Timer, 0), true);
                AllModes[1].SetActive(false);
                AllModes[2].SetActive(false);
				AllModes[0].SetActive(false);
				AllModes[4].SetActive(false);
                AllModes[5].SetActive(false);

                break;

            case (4):
                GameMode = GameModes.ModeSingle;
                ModeSingle.myScript.SetSingleBall();
                GameModeName = "SINGLE BALL";

                playfab_obj.mee.PushLeaderStats("single_Xpa", PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Single, 0), true);
                AllModes[1].SetActive(false);
                AllModes[2].SetActive(false);
                AllModes[3].SetActive(false);
				AllModes[0].SetActive(false);
                AllModes[5].SetActive(false);
                break;

            // Block mode only sets the enum and name. It runs no setup and hides no AllModes
            // entry, and CheckBallCOunt has no branch for it.
            case (5):
                GameMode = GameModes.ModeBlocking;
                GameModeName = "BLOCK MODE";

                break;

            case (6):
                GameMode = GameModes.ModePractice;
                ModePractise.myScript.SetPractise();
                GameModeName = "PRACTICE";


                AllModes[1].SetActive(false);
                AllModes[2].SetActive(false);
                AllModes[3].SetActive(false);
                AllModes[4].SetActive(false);
				AllModes[0].SetActive(false);

                break;
            // Multiplayer runs no mode setup here; its ball count comes from
            // BasketMultiPlayerManager in CheckBallCOunt.
            case (7):
                GameMode = GameModes.ModeMultiplayer;

                GameModeName = "MULTIPLAYER";
                Tween_Upgrade.comingfromUpgrade = false;
                break;
        }
    }

    /// <summary>
    /// Copies BallCount from the singleton of the active mode into GameBalls every frame. MoveCam
    /// only moves toward the shot camera while this count is above zero. A missing singleton, or
    /// block mode, leaves GameBalls at its last value.
    /// </summary>
    public void CheckBallCOunt()
    {
        if (GameMode == GameModes.ModeTournament)
        {
            if (ModeTournament.myScript != null)
            {

                GameBalls = ModeTournament.myScript.BallCount;
            }
        }
        else if (GameMode == GameModes.ModeSingle)
        {

            if (ModeSingle.myScript != null)
            {

                GameBalls = ModeSingle.myScript.BallCount;
            }
        }
        else if (GameMode == GameModes.ModeArcade)
        {
            if (ModeArcade.myScript != null)
            {

                GameBalls = ModeArcade.myScript.BallCount;
            }
        }
        else if (GameMode == GameModes.ModeTimeAttack)
        {
            if (ModeTimeAttack.myScript != null)
            {

                GameBalls = ModeTimeAttack.myScript.BallCount;
            }
        }
        else if (GameMode == GameModes.ModePractice)
        {
            if (ModePractise.myScript != null)
            {

                GameBalls = ModePractise.myScript.BallCount;
            }
        }
        else if (GameMode == GameModes.Tutorial)
        {
            if (ModeTutorial.myScript != null)
            {

                GameBalls = ModeTutorial.myScript.BallCount;
            }
        }
        else if (GameMode == GameModes.ModeMultiplayer)
        {
            if (BasketMultiPlayerManager.Instance != null)
            {

                GameBalls = BasketMultiPlayerManager.Instance.BallCount;
            }
        }

    }



    /// <summary>
    /// The numeric order of this enum differs from the saved integer mode codes: ModeSingle is 0
    /// here but 4 in PlayerPrefs. Convert only through ChekGameMode, never by casting.
    /// </summary>
    public enum GameModes
    {
        ModeSingle,
        ModeTimeAttack,
        ModeArcade,
        ModeTournament,
        ModePractice,
        ModeBlocking,
        ModeMultiplayer,
        Tutorial,
    }

    /// <summary>
    /// Sets the animator integer parameter whose name is held in PlayeAnimState. ResetBall and
    /// HelpResetBall set it to 0 for each new shot.
    /// </summary>
    public void SetCharAnim(int Value)
    {
        PlayerAnim.SetInteger(PlayeAnimState, Value);
    }

    /// <summary>
    /// Has an empty body, so the call in LevlCompleForce changes nothing.
    /// </summary>
    public void ResetPlayer()
    {

    }
    /// <summary>
    /// Hides every main character and marks the player as reset.
    /// </summary>
    void narsingKept()
    {
        for (int i = 0; i < MainPlayers.Length; i++)
        {
            MainPlayers[i].gameObject.SetActive(false);
        }

        Isplayerreset = true;
    }
    /// <summary>
    /// Switches from the dummy intro to live play: hides the dummy, brings the controls in and
    /// allows swiping. The ball reset is taken from the help path while the shooting help is
    /// active, which fixes the player's position and angle.
    /// </summary>
    public void SetPlayerPosition()
    {
        DummyChar.gameObject.SetActive(false);
        Tween_Contrl.myScript.Controls_In();

        Is_ReadyToSwipe = true;


        if (HelpManager.myScript.Is_ShootinHelp)
        {
            HelpResetBall();
        }
        else
        {
            ResetBall();
        }
    }



    /// <summary>
    /// Sets up the AI opponent for a shot. It places the AI at its range point with a random
    /// facing, replaces its ball clone, adds that clone's collider to the nets, and then starts the
    /// AI throw.
    /// </summary>
    public void ResetAiBAll()
    {
        AiPlayerObj.SetActive(true);
        AiPlayerObj.transform.parent = AiPlayerPosRanges.transform;
        AiPlayerDummyBall.gameObject.SetActive(true);
        AiPlayerObj.transform.localPosition = Vector3.zero;
        // Random yaw between -70 and 70 degrees around the middle point. With a float Range both
        // ends can be returned.
        AiposMid.transform.localEulerAngles = new Vector3(0, UnityEngine.Random.Range(-70f, 70f), 0);


        // Find only searches direct children by name, which is why each clone is renamed below.
        // Destroy removes the old clone at the end of the frame.
        if (AiPlayerBallPos.transform.Find("AiPlayerBall") != null)
        {
            Destroy(AiPlayerBallPos.transform.Find("AiPlayerBall").gameObject, 0.0f);
        }
        // The clone is parented and then zeroed locally, so its spawn position at the world origin
        // is irrelevant.
        Ai_BallClone = Instantiate(AiPlayerBall, Vector3.zero, Quaternion.identity);
        Ai_BallClone.SetActive(true);
        Ai_BallClone.transform.parent = AiPlayerBallPos.transform;
        Ai_BallClone.transform.localPosition = Vector3.zero;
        Ai_BallClone.transform.localEulerAngles = new Vector3(0, 180, 0);
        Ai_BallClone.transform.localScale = PlayerBall.transform.localScale;
        // The fixed name lets the next call find and destroy this clone.
        Ai_BallClone.transform.name = "AiPlayerBall";
        // The AI ball clone's mesh renderer is switched off while its collider and script stay
        // active.
        Ai_BallClone.gameObject.GetComponent<MeshRenderer>().enabled = false;
        // Writes slot 3, which exists only in the four-slot array that Start builds for
        // multiplayer.
        ClothSpereCol[3].first = Ai_BallClone.GetComponent<SphereCollider>();//CloseCollider of the Ai

        // Each Cloth receives the whole array again, so the nets pick up the new collider.
        for (int i = 0; i < HoopNets.Length; i++)
        {
            HoopNets[i].GetComponent<Cloth>().sphereColliders = ClothSpereCol;
        }

        // On easy the AI throws at once. Both other settings wait half a second before throwing.
        if (BasketMultiPlayerManager.easy)
        {
            callAiball();
        }
        else if (BasketMultiPlayerManager.medium_diff)
        {
            Invoke("callAiball", .5f);
        }
        else
        {
            Invoke("callAiball", .5f);
        }
    }
    /// <summary>
    /// Invoked by name from ResetAiBAll. It asks the current AI ball clone's AiBallScript to play
    /// its throw.
    /// </summary>
    void callAiball()
    {
        Ai_BallClone.gameObject.GetComponent<AiBallScript>().Animball_ai();
    }
    /// <summary>
    /// Prepares the next shot. It restores the multiplayer rotation saved last time, may roll a
    /// board bonus, chooses a position and angle, replaces the ball clone, resets the animator and
    /// scores, and in multiplayer records the rotation for the next call. The order matters: the
    /// network object is parented before PlayerObject is zeroed under it, and it is detached again
    /// at the end.
    /// </summary>
    public void ResetBall()
    {
        isSplineStarted = false;
        // Swaps the start music for the play-area loop without restarting it if it is already
        // playing. Only UnityException is caught.
        try
        {
            SoundManager.myScript.atstartsnd.Stop();

            if (!SoundManager.myScript.playareasnd.isPlaying)
            {
                SoundManager.myScript.playareasnd.Play();
            }
        }
        catch (UnityException)
        {
            Debug.LogError("exception in sounds...");
        }
        // Skipped on the first multiplayer reset and in AI matches. PlayerObject is detached
        // first, so setting the saved _mrotation on the network object does not turn PlayerObject
        // with it.
        if (GameMode == GameModes.ModeMultiplayer && _mplayTimes != 0 && !BasketMultiPlayerManager.AiMatch_bool)
        {
            try
            {
                if (BasketMultiPlayerManager.Instance.OtherPlayer_recheck())
                {
                    if (PhotonNetwork.isMasterClient)
                    {
                        PlayerObject.transform.parent = null;
                        BasketMultiPlayerManager.Instance.newPlayerObject.transform.rotation = _mrotation;



                    }
                    else
                    {
                        PlayerObject.transform.parent = null;
                        BasketMultiPlayerManager.Instance.newPlayerObject2.transform.rotation = _mrotation;

                    
                    }
                }
            }
            catch (UnassignedReferenceException)
            {
                BasketMultiPlayerManager.Instance.MakeitFail();
            }
        }
        animsnd = true;
        ballthrough = false;
        
        // Every third shot, from the third on. bonusRoll is 0 to 3, so a 1-in-4 roll of 2 swaps the
        // mode's usual range for bonus 10 to 12. Random.Range with ints excludes the upper bound:
        // tournament draws 0 to 8, arcade 0 to 4, time attack 5 to 9.
        if (myScript.TotalShots >= 3 && myScript.TotalShots % 3 == 0)
        {
            bonusRoll = UnityEngine.Random.Range(0, 4);
            if (GameModeName == "TOURNAMENT")
            {
                bonusCode = UnityEngine.Random.Range(0, 9);
                if (bonusRoll == 2)
                {
                    bonusCode = UnityEngine.Random.Range(10, 13);
                }
                BoardBonusManager.myScript.Check_Bonus(bonusCode);


			}
            else if (GameModeName == "ARCADE")
            {
                bonusCode = UnityEngine.Random.Range(0, 5);
                if (bonusRoll == 2)
                {
                    bonusCode = UnityEngine.Random.Range(10, 13);
                }
                BoardBonusManager.myScript.Check_Bonus(bonusCode);



			}
            else if (GameModeName == "TIME ATTACK")
            {
                bonusCode = UnityEngine.Random.Range(5, 10);
                if (bonusRoll == 2)
                {
                    bonusCode = UnityEngine.Random.Range(10, 13);
                }
                BoardBonusManager.myScript.Check_Bonus(bonusCode);
           

			}
        }

        // Multiplayer draws bonus codes 15 to 17 on every fifth shot. At shot 15 both this test
        // and the every-third test pass, but the third-shot branch has no multiplayer case, so
        // only this one rolls.
        if (myScript.TotalShots >= 5 && myScript.TotalShots % 5 == 0)
        {/*Multiplayer mode*/
            if (GameModeName == "MULTIPLAYER")
            {

                bonusCode = UnityEngine.Random.Range(15, 18);

                BoardBonusManager.myScript.Check_Bonus(bonusCode);

            
			}
        }

        // The dummy ball is shown again, and its fire effect follows the current fire state in
        // both directions.
        PlayerDummyBall.gameObject.SetActive(true);

        if (ScoreManager.myScript.Is_FireActivate)
        {
            PlayerDummyBall.gameObject.GetComponent<DummyBallScript>().FireEffect.gameObject.SetActive(true);
        }
        else
        {
            PlayerDummyBall.gameObject.GetComponent<DummyBallScript>().FireEffect.gameObject.SetActive(false);
        }

        if (Swipe.myScript != null)
        {
            Swipe.myScript.SwipeReset();
        }
        // An integer Range excludes the upper bound, so PlayerAtPos is 1 or 2. SwipeControler
        // receives the zero-based form, 0 or 1.
        PlayerAtPos = UnityEngine.Random.Range(1, 3);

        if (SwipeControler.myScript != null)
        {
            SwipeControler.myScript.SetValues(PlayerAtPos - 1);
        }

        // Online matches move the network player object, and PlayerObject rides under it. Master
        // uses newPlayerObject and the other client newPlayerObject2. AI matches and single-player
        // parent PlayerObject straight to the range point.
        if (GameMode == GameModes.ModeMultiplayer && !BasketMultiPlayerManager.AiMatch_bool)
        {
            print("qqqqqqqqqqqqqqqqqq checking game Mode.......... " + GameModeValue);

            // The first reset uses the middle point rather than a random range. Nothing is moved
            // if OtherPlayer_recheck fails.
            if (_mplayTimes == 0)
            {

                if (BasketMultiPlayerManager.Instance.OtherPlayer_recheck())
                {
                    if (PhotonNetwork.isMasterClient)
                    {
                        BasketMultiPlayerManager.Instance.newPlayerObject.transform.parent = PlayerPosMid.transform;//ponint attach
                        BasketMultiPlayerManager.Instance.newPlayerObject.transform.localEulerAngles = Vector3.zero;
                        PlayerObject.transform.parent = BasketMultiPlayerManager.Instance.newPlayerObject.transform;//Apobjplayer attach
                    }
                    else
                    {
                        BasketMultiPlayerManager.Instance.newPlayerObject2.transform.parent = PlayerPosMid.transform;//ponint attach
                        BasketMultiPlayerManager.Instance.newPlayerObject2.transform.localEulerAngles = Vector3.zero;
                        PlayerObject.transform.parent = BasketMultiPlayerManager.Instance.newPlayerObject2.transform;//Apobjplayer attach
                    }
                }
            }
            else if (BasketMultiPlayerManager.Instance.OtherPlayer_recheck())
            {


                print("coming second time");
                // From the second reset on, the network object goes to the rolled range point,
                // with its local rotation cleared so it faces along that point.
                if (PhotonNetwork.isMasterClient)
                {
                    BasketMultiPlayerManager.Instance.newPlayerObject.transform.parent = PlayerPosRanges[PlayerAtPos - 1].transform;//point attach
                    BasketMultiPlayerManager.Instance.newPlayerObject.transform.localEulerAngles = Vector3.zero;
                    PlayerObject.transform.parent = BasketMultiPlayerManager.Instance.newPlayerObject.transform;//Apobjplayer attach
                }
                else
                {
                    BasketMultiPlayerManager.Instance.newPlayerObject2.transform.parent = PlayerPosRanges[PlayerAtPos - 1].transform;//ponint attach
                    BasketMultiPlayerManager.Instance.newPlayerObject2.transform.localEulerAngles = Vector3.zero;
                    PlayerObject.transform.parent = BasketMultiPlayerManager.Instance.newPlayerObject2.transform;//Apobjplayer attach
                }

            }
        }
        else
        {
            // Single-player and AI matches: PlayerObject hangs directly under range point 1 or 2.
            PlayerObject.transform.parent = PlayerPosRanges[PlayerAtPos - 1].transform;
        }

        // Snaps PlayerObject onto whatever parent was chosen above.
        PlayerObject.transform.localPosition = Vector3.zero;
        // The shot camera target follows the player rig, so MoveCam eases toward the new spot.
        Pos_Cam[0].transform.parent = PlayerRigObj.transform;

        // Random yaw of -70 to 70 degrees around the middle point. A fresh angle is drawn for
        // every shot.
        PlayerPosMid.transform.localEulerAngles = new Vector3(0, UnityEngine.Random.Range(-70f, 70f), 0);





        // The old clone is found by name and destroyed; see the renaming below.
        if (PlayerBallPos.transform.Find("PlayerBall") != null)
        {
            Destroy(PlayerBallPos.transform.Find("PlayerBall").gameObject, 0.0f);
        }

        // Each shot throws a new copy of the PlayerBall template, which keeps the selected
        // character's ball material.
        BallClone = Instantiate(PlayerBall, Vector3.zero, Quaternion.identity);
        BallClone.transform.parent = PlayerBallPos.transform;
        BallClone.transform.localPosition = Vector3.zero;
        BallClone.transform.localEulerAngles = new Vector3(0, 180, 0);
        BallClone.transform.localScale = PlayerBall.transform.localScale;
        // This name is what the Find call above looks for on the next reset.
        BallClone.transform.name = "PlayerBall";
        // Slot 0 always points at the current clone. Without reassigning the array to the nets
        // below, they would keep colliding with the destroyed ball.
        ClothSpereCol[0].first = BallClone.GetComponent<SphereCollider>();

        for (int i = 0; i < HoopNets.Length; i++)
        {

            HoopNets[i].GetComponent<Cloth>().sphereColliders = ClothSpereCol;
        }
        // State 0 returns the character to its ready pose for the new shot.
        PlayerAnim.SetInteger(PlayeAnimState, 0);

        if (ScoreManager.myScript != null)
        {
            ScoreManager.myScript.ResetScores();
        }


        // Isplayerreset comes back true one second later, not at once.
        Invoke("Setsndcall",1.0f);
        try
        {
            SoundManager.myScript.ballgrnd_hitsnd.transform.position = BallThrowEvent.myScript.transform.position;

        }
        catch (MissingReferenceException)
        {
            print("error came");

        }

        // Detaches the network object and saves its rotation into _mrotation. It then aligns the
        // network object with PlayerObject's world rotation while PlayerObject is briefly
        // unparented, and reparents PlayerObject. The player keeps its place and facing, and the
        // next reset restores the saved rotation.
        if (GameMode == GameModes.ModeMultiplayer && !BasketMultiPlayerManager.AiMatch_bool)
        {
            if (BasketMultiPlayerManager.Instance.OtherPlayer_recheck())
            {
                    if (PhotonNetwork.isMasterClient)
                    {
                        BasketMultiPlayerManager.Instance.newPlayerObject.transform.parent = null;
                        _mrotation = BasketMultiPlayerManager.Instance.newPlayerObject.transform.rotation;
                        PlayerObject.transform.parent = null;
                        BasketMultiPlayerManager.Instance.newPlayerObject.transform.rotation = PlayerObject.transform.rotation;
                        PlayerObject.transform.parent = BasketMultiPlayerManager.Instance.newPlayerObject.transform;

                    }
                    else
                    {
                        BasketMultiPlayerManager.Instance.newPlayerObject2.transform.parent = null;
                        _mrotation = BasketMultiPlayerManager.Instance.newPlayerObject2.transform.rotation;
                        PlayerObject.transform.parent = null;

                        BasketMultiPlayerManager.Instance.newPlayerObject2.transform.rotation = PlayerObject.transform.rotation;
                        PlayerObject.transform.parent = BasketMultiPlayerManager.Instance.newPlayerObject2.transform;

                    }
                // Counts only the resets where the other player was found, so the first-reset
                // branch repeats until an opponent is present.
                _mplayTimes++;
            }
        }

    }
    /// <summary>
    /// Invoked by name from ResetBall one second after each reset.
    /// </summary>
    void Setsndcall()
    {
        myScript.Isplayerreset = true;
    }
    /// <summary>
    /// Reset used while the shooting help is on. It matches ResetBall but always uses the first
    /// range point with a zero angle, so the helper shot is the same every time. It has no bonus,
    /// sound or multiplayer handling, and it only switches the fire effect on.
    /// </summary>
    public void HelpResetBall()
    {
        PlayerDummyBall.gameObject.SetActive(true);

        if (ScoreManager.myScript.Is_FireActivate)
        {
            DummyBallScript.myScript.FireEffect.gameObject.SetActive(true);
        }

        Swipe.myScript.SwipeReset();
        // An integer Range with equal bounds returns that bound, so PlayerAtPos is always 1 and
        // the swipe controller receives 0.
        PlayerAtPos = UnityEngine.Random.Range(1, 1);
        SwipeControler.myScript.SetValues(PlayerAtPos - 1);


        PlayerObject.transform.parent = PlayerPosRanges[PlayerAtPos - 1].transform;
        PlayerObject.transform.localPosition = Vector3.zero;
        Pos_Cam[0].transform.parent = PlayerRigObj.transform;

        // The angle is fixed at zero instead of the random ±70 degrees of ResetBall.
        PlayerPosMid.transform.localEulerAngles = new Vector3(0, 0, 0);





        if (PlayerBallPos.transform.Find("PlayerBall") != null)
        {
            Destroy(PlayerBallPos.transform.Find("PlayerBall").gameObject, 0.0f);
        }

        BallClone = Instantiate(PlayerBall, Vector3.zero, Quaternion.identity);
        print("This is ResetBall Function Start 13");

        BallClone.transform.parent = PlayerBallPos.transform;
        BallClone.transform.localPosition = Vector3.zero;
        BallClone.transform.localEulerAngles = new Vector3(0, 180, 0);
        BallClone.transform.localScale = PlayerBall.transform.localScale;
        BallClone.transform.name = "PlayerBall";
        ClothSpereCol[0].first = BallClone.GetComponent<SphereCollider>();
        // As in ResetBall, the nets are given the array again: Cloth keeps a copy of it.
        for (int i = 0; i < HoopNets.Length; i++)
        {
            HoopNets[i].GetComponent<Cloth>().sphereColliders = ClothSpereCol;
        }
        PlayerAnim.SetInteger(PlayeAnimState, 0);

        ScoreManager.myScript.ResetScores();
    }


    /// <summary>
    /// Stops the easing toward the shot camera and snaps the camera to the start pose. It does
    /// nothing while returning to the dummy view.
    /// </summary>
    public void ResetCamera()
    {
        Is_CamMove = false;
        if (!Is_GameToDummy)
        {
            MainCamera.transform.localPosition = Pos_StartCam.transform.localPosition;
            MainCamera.transform.localEulerAngles = Pos_StartCam.transform.localEulerAngles;
			// The spline start point is moved to the camera so a spline started next begins where
			// the camera already is.
			setSplinePosition.transform.localPosition = MainCamera.transform.localPosition;
			setSplinePosition.transform.localEulerAngles = MainCamera.transform.localEulerAngles;
        }
    }

    /// <summary>
    /// Per-frame camera driver with three modes. While Is_GameToDummy is set it wins, because its
    /// branch runs last and overwrites the other two. Without a MainCamera it returns at once.
    /// </summary>
    public void MoveCam()
    {
        if (MainCamera != null)
        {

        }
        else
        {
            return;
        }
        if (Is_CamMove && !Is_GameToDummy)
        {
            if (GameBalls > 0)
            {
                Is_DummyToGame = false;
                // Lerp with deltaTime × 2 closes a share of the remaining distance each frame. At
                // 60 fps t ≈ 0.033, so about 3.3% per frame, an easing that slows as the camera
                // nears Pos_Cam[0].
                MainCamera.transform.localPosition = Vector3.Lerp(MainCamera.transform.localPosition, Pos_Cam[0].transform.localPosition, Time.deltaTime * 2.0f);
                MainCamera.transform.rotation = Quaternion.Lerp(MainCamera.transform.rotation, Pos_Cam[0].transform.rotation, Time.deltaTime * 2.0f);
            }
        }
        if (!Is_CamMove && Is_DummyToGame && !Is_GameToDummy)
        {
            // Lerp clamps t to 1, so t = 2.0 snaps the camera straight to the start pose in one
            // frame, and the spline start point is copied from it.
            MainCamera.transform.position = Vector3.Lerp(MainCamera.transform.position, Pos_StartCam.transform.position, 2.0f);
            MainCamera.transform.rotation = Quaternion.Lerp(MainCamera.transform.rotation, Pos_StartCam.transform.rotation, 2.0f);
            setSplinePosition.transform.localPosition = MainCamera.transform.localPosition;
            setSplinePosition.transform.localEulerAngles=MainCamera.transform.localEulerAngles;
        }
        // Runs every frame while the flag is set. The spline components are switched off so they
        // do not move the camera against this glide back to the saved dummy camera pose.
        if (Is_GameToDummy)
        {
            try
            {
                MainCamera.transform.GetComponent<SplineController>().enabled = false;
                MainCamera.transform.GetComponent<SplineInterpolator>().enabled = false;
                MainCamera.transform.position = Vector3.Lerp(MainCamera.transform.position, StartDummyCameraPos, Time.deltaTime * 2.0f);
                MainCamera.transform.rotation = Quaternion.Lerp(MainCamera.transform.rotation, StartDummyCameraRot, Time.deltaTime * 2.0f);
             
            }
            catch (MissingReferenceException)
            {
                // If the camera or its components were destroyed, the multiplayer manager is told
                // to fail the match.
                BasketMultiPlayerManager.Instance.MakeitFail();
            }


        }

    }
    /// <summary>
    /// The same glide as the game-to-dummy branch of MoveCam, without switching off the spline
    /// components.
    /// </summary>
    void moveCameraNew()
    {
        MainCamera.transform.position = Vector3.Lerp(MainCamera.transform.position, StartDummyCameraPos, Time.deltaTime * 2.0f);
        MainCamera.transform.rotation = Quaternion.Lerp(MainCamera.transform.rotation, StartDummyCameraRot, Time.deltaTime * 2.0f);

    }
    /// <summary>
    /// Restarts gameplay through the "Loading" scene, with "GamePlay" stored as the target. The
    /// ground-hit sound is muted first.
    /// </summary>
    public void OnReplayLevelCLick()
    {
        SoundManager.myScript.ballgrnd_hitsnd.volume = 0;
        // Set back to 1 before leaving, since a pause screen may have set the time scale to 0 and
        // it would carry over into the next scene.
        Time.timeScale = 1;
        LoadingManager.SceneName = "GamePlay";
        UnityEngine.SceneManagement.SceneManager.LoadScene("Loading");

        print("loading scene name:" + LoadingManager.SceneName);
    }
    /// <summary>
    /// Goes straight to "Menu_new" without the loading scene. In multiplayer it disconnects from
    /// Photon first.
    /// </summary>
    public void OnHomeBtnClick()
    {
        Tween_Menu.clickedHomeBtn = true;
        Time.timeScale = 1;

        if (GameMode == GameModes.ModeMultiplayer)
        {

            PhotonNetwork.Disconnect();
        }

        LoadingManager.SceneName = "Menu_new";
        UnityEngine.SceneManagement.SceneManager.LoadScene(LoadingManager.SceneName);
    }

    /// <summary>
    /// The same as OnHomeBtnClick, except that clickedHomeBtn is false and clickedHomeInEverywhere
    /// is also set.
    /// </summary>
    public void OnHomeBtnClickFromPause()
    {
        Tween_Menu.clickedHomeBtn = false;

        Time.timeScale = 1;

        if (GameMode == GameModes.ModeMultiplayer)
        {

            PhotonNetwork.Disconnect();
        }

        LoadingManager.SceneName = "Menu_new";
        UnityEngine.SceneManagement.SceneManager.LoadScene(LoadingManager.SceneName);
        // Set after LoadScene is called; the scene switch finishes on a later frame, so the flag
        // is in place before the menu loads.
        Tween_Menu.clickedHomeInEverywhere = true;
    }
    /// <summary>
    /// Tournament games always return to the menu through the loading scene and ignore SceneName.
    /// For other modes, "this" reloads gameplay and any other name is loaded through the loading
    /// scene.
    /// </summary>
    public void Call_LoadScene_New(string SceneName)
    {
        // The tournament case stops the game-over and fail sounds and marks CommingFromPage before
        // loading.
        switch (GameModeName)
        {
            case "TOURNAMENT":


                if (SoundManager.myScript.gameoversnd.isPlaying)
                {
                    SoundManager.myScript.gameoversnd.Stop();
                }
                if (SoundManager.myScript.gamefailsnd.isPlaying)
                {
                    SoundManager.myScript.gamefailsnd.Stop();
                }
                if (SoundManager.myScript.gameoversnd.isPlaying)
                {
                    SoundManager.myScript.gameoversnd.Stop();
                }
                if (SoundManager.myScript.gamefailsnd.isPlaying)
                {
                    SoundManager.myScript.gamefailsnd.Stop();
                }
                CommingFromPage = "TOURNAMENT";
                LoadingManager.SceneName = "Menu_new";
                UnityEngine.SceneManagement.SceneManager.LoadScene(MyGamePrefs.LoadingScene);
                Tween_Menu.clickedHomeBtn = false;




                break;
        }


        // Stops tournament games here so the SceneName handling below never runs for them.
        switch (GameModeName)
        {
            case "TOURNAMENT":
              
                return;

        }

        // "this" is a keyword for replaying: it stores "GamePlay" and loads the "Loading" scene.
        if (SceneName == "this")
        {
            Time.timeScale = 1;
            LoadingManager.SceneName = "GamePlay";
            UnityEngine.SceneManagement.SceneManager.LoadScene("Loading");
            print("-----------------------opening taurnament page : " + SceneName);

        }
        else
        {
            Tween_Menu.clickedHomeBtn = true;
            Time.timeScale = 1;
            LoadingManager.SceneName = SceneName;
            UnityEngine.SceneManagement.SceneManager.LoadScene(MyGamePrefs.LoadingScene);
            print("-----------------------opening Menu page : " + SceneName);
        }
    }


    /// <summary>
    /// The same routing as Call_LoadScene_New, but replaying also sets Tween_Menu.comingfromlc.
    /// </summary>
    public void Call_LoadScene(string SceneName)
    {
        switch (GameModeName)
        {
            case "TOURNAMENT":


                if (SoundManager.myScript.gameoversnd.isPlaying)
                {
                    SoundManager.myScript.gameoversnd.Stop();
                }
                if (SoundManager.myScript.gamefailsnd.isPlaying)
                {
                    SoundManager.myScript.gamefailsnd.Stop();
                }
                CommingFromPage = "TOURNAMENT";
                LoadingManager.SceneName = "Menu_new";
                UnityEngine.SceneManagement.SceneManager.LoadScene(MyGamePrefs.LoadingScene);
                Tween_Menu.clickedHomeBtn = false;




                break;
        }


        switch (GameModeName)
        {
            case "TOURNAMENT":
              
                return;

        }

        if (SceneName == "this")
        {
            // Flags the menu code that this replay was started from level complete.
            Tween_Menu.comingfromlc = true;
            Time.timeScale = 1;
            LoadingManager.SceneName = "GamePlay";
            UnityEngine.SceneManagement.SceneManager.LoadScene("Loading");
            print("-----------------------opening taurnament page : " + SceneName);

        }
        else
        {
            Tween_Menu.clickedHomeBtn = true;
            Time.timeScale = 1;
            LoadingManager.SceneName = SceneName;
            UnityEngine.SceneManagement.SceneManager.LoadScene(MyGamePrefs.LoadingScene);
            print("-----------------------opening Menu page : " + SceneName);
        }
    }

    /// <summary>
    /// Returns to "Menu_new" through the loading scene with clickedHomeBtn set, for any mode.
    /// </summary>
    public void homeBtnClicked_New()
    {
        Tween_Menu.clickedHomeBtn = true;
        Time.timeScale = 1;
        LoadingManager.SceneName = "Menu_new";
        UnityEngine.SceneManagement.SceneManager.LoadScene(MyGamePrefs.LoadingScene);
        print("-----------------------opening Menu page : ");
    }

    /// <summary>
    /// Leaves a multiplayer match. It disconnects only while connected, and sets
    /// homeFromMultiplayer for the menu instead of clickedHomeBtn.
    /// </summary>
    public void homeBtnClicked_Multiplayer()
    {
        if (PhotonNetwork.connected)
        {
            PhotonNetwork.Disconnect();
        }
        Tween_Menu.clickedHomeBtn = false;
        Tween_Menu.homeFromMultiplayer = true;
        Time.timeScale = 1;
        LoadingManager.SceneName = "Menu_new";
        UnityEngine.SceneManagement.SceneManager.LoadScene(MyGamePrefs.LoadingScene);
        print("-----------------------opening Menu page : ");
    }
    /// <summary>
    /// Starts another AI match: sets BasketMultiPlayerManager.AiAgain and loads
    /// "Multiplayer_gameplay" through the loading scene.
    /// </summary>
    public void JointheRoomAgain_Ai()
    {
        BasketMultiPlayerManager.AiAgain = true;
        LoadingManager.SceneName = "Multiplayer_gameplay";
        UnityEngine.SceneManagement.SceneManager.LoadScene(MyGamePrefs.LoadingScene);
    }


    /// <summary>
    /// Returns to the menu like homeBtnClicked_New and also calls Upgrade_In(7) on the current
    /// Tween_Upgrade.
    /// </summary>
    public void modeClickedBtnClicked_New()
    {
        Tween_Menu.clickedHomeBtn = true;
        Time.timeScale = 1;
        LoadingManager.SceneName = "Menu_new";
        UnityEngine.SceneManagement.SceneManager.LoadScene(MyGamePrefs.LoadingScene);
        Tween_Upgrade.myScript.Upgrade_In(7);
        print("-----------------------opening Menu page : ");
    }

    /// <summary>
    /// Dispatches UI button strings. "closepopup" is checked outside the else-if chain, so it runs
    /// on its own; an unknown string does nothing.
    /// </summary>
    public void OnButtonClick(string _str)
    {
        if (_str == "MoreGames")
        {
            ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.MoreGames);
        }
        else if (_str == "share")
        {
        }
        else if (_str == "Factsharebtn")
        {
            factshare = true;

        }

        else if (_str == "share_multi")
        {
            ExternalInterfaceHandler.Instance.OnExternalCallFromGame(eBUTTON_CALL_STATE.ShareIt);
        }

        else if (_str == "rate")
        {
        }

        // Hides the tournament share and rate popups if either is showing.
        if (_str == "closepopup")
        {

            if (Tween_GOTrnmt.myScript.sharepopup.activeSelf)
            {

                Tween_GOTrnmt.myScript.sharepopup.SetActive(false);
            }

            if (Tween_GOTrnmt.myScript.ratepopup.activeSelf)
            {

                Tween_GOTrnmt.myScript.ratepopup.SetActive(false);
            }
        }
    }


    private void AddReward()
    {
    }
    /// <summary>
    /// Called by iTween through "oncomplete" on this object when the combo popup's move ends. It
    /// frees ShowComboPopup_New to show another popup.
    /// </summary>
    void comboAnimCompleted()
    {

        showingComboPopup = false;
        comboObject.gameObject.SetActive(false);


    }
	/// <summary>
	/// Has a 1-in-3 chance (showRoll 3 of 1 to 3) to show one of five combo sprites, and does nothing
	/// while one is already showing. comboTexture needs at least five entries.
	/// </summary>
	public void ShowComboPopup_New()
	{
		if (!showingComboPopup)
		{

            int showRoll = UnityEngine.Random.Range(1,4);
         

            // comboNumber is 1 to 5 and picks sprite index 0 to 4. It is drawn even when showRoll
            // hides the popup.
            int comboNumber = UnityEngine.Random.Range(1,6);
                
            if (showRoll == 3)
            {
                showingComboPopup = true;
                comboObject.gameObject.SetActive(true);
                comboObject.gameObject.GetComponent<Image>().sprite = comboTexture[comboNumber - 1];
                // Pops the image in from zero scale over one second with an elastic ease.
                iTween.ScaleFrom(comboObject.gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 1.0f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeOutElastic));
                // The 1.6-second slide down from local y 100 is the longer tween, and its
                // completion callback hides the popup. It stays visible for about 1.6 seconds.
                iTween.MoveFrom(comboObject.gameObject, iTween.Hash("y", 100, "time", 1.6f, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.linear, "oncomplete", "comboAnimCompleted", "oncompletetarget", gameObject));
              
            }else
                showingComboPopup = false;

    }
	}
    /// <summary>
    /// Saves a new best for arcade, time attack and single ball, then pushes the stored best to the
    /// leaderboard. For example, best 40 and score 55 saves and pushes 55; score 30 keeps and
    /// pushes 40. Other mode codes do nothing.
    /// </summary>
    public void checkScore()
    {
        print("check score " + PlayerPrefs.GetInt(MyGamePrefs.SelGameMode));
        switch (PlayerPrefs.GetInt(MyGamePrefs.SelGameMode))
        {


            case 2: //arcade
                // The test uses <=, so equalling the best rewrites the same value.
                if (PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Arcade, 0) <= ScoreManager.myScript.ScoreCount)
                { PlayerPrefs.SetInt(MyGamePrefs.TotalHighScore_Arcade, ScoreManager.myScript.ScoreCount); }
                playfab_obj.mee.PushLeaderStats("arcade_Xpa", PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Arcade, 0), true);
                break;
            case 3://Time Attackl

                if (PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Timer, 0) <= ScoreManager.myScript.ScoreCount)
                { PlayerPrefs.SetInt(MyGamePrefs.TotalHighScore_Timer, ScoreManager.myScript.ScoreCount); }
                playfab_obj.mee.PushLeaderStats("timer_Xpa", PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Timer, 0), true);
                break;

            case 4://Single Balll

                if (PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Single, 0) <= ScoreManager.myScript.ScoreCount)
                { PlayerPrefs.SetInt(MyGamePrefs.TotalHighScore_Single, ScoreManager.myScript.ScoreCount); }
                playfab_obj.mee.PushLeaderStats("single_Xpa", PlayerPrefs.GetInt(MyGamePrefs.TotalHighScore_Single, 0), true);
                break;



        }



    }
}
