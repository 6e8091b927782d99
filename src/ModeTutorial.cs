/*
 * Runs the shooting tutorial: SetPlayArea turns on shooting help and tweens the tutorial in, and
 * Start_Tutorial switches GameManager from the dummy character into play.
 */
using UnityEngine;

public class ModeTutorial : MonoBehaviour {
	public static ModeTutorial myScript;
	public int BallCount;
	void Awake () {
		myScript = this;
	}

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SetPlayArea()
    {
        HelpManager.myScript.Is_ShootinHelp = true;
        Tween_Tutorial.myScript.Tutorial_In();
    }

    public void Start_Tutorial()
    {

        // The flags are set and the dummy is hidden before SetPlayerPosition and the shooting help
        // run.
        GameManager.myScript.Is_DummyToGame = true;
        GameManager.myScript.Is_GameStarted = true;
        GameManager.myScript.Is_GameToDummy = false;
        GameManager.myScript.DummyChar.gameObject.SetActive(false);
        GameManager.myScript.SetPlayerPosition();
        HelpManager.myScript.ShowShootingHelp();
    }
}
