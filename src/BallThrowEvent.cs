/*
 * Receives events from the throw animation. It plays the bounce sound, tells the remote player
 * that a throw began, and at release launches the ball through BallScript.
 */
using UnityEngine;
using Thinksquirrel.CShake;


public class BallThrowEvent : MonoBehaviour {
    public static BallThrowEvent myScript;
	// Use this for initialization
    void Awake()
    {
        myScript = this;
    }

	void Start () {
	
	}
  
	
	// Update is called once per frame
	void Update () {
	
	}
    public void PlayBounceSound()
    {
        // The sound plays only under all four flags and only when it is not already playing.
        if (GameManager.animsnd==true && GameManager.myScript.gamestart && !SoundManager.myScript.ballgrnd_hitsnd.isPlaying && GameManager.myScript.Isplayerreset)
        {
            SoundManager.myScript.ballgrnd_hitsnd.Play();
            SoundManager.myScript.ballgrnd_hitsnd.volume = 0.45f;        
        }
    }
    public void BallTrowStarted()
    {
        print("ball throw");
        // Both roles send animation 1 to the other clients.
        if (GameManager.myScript.GameMode == GameManager.GameModes.ModeMultiplayer&&!BasketMultiPlayerManager.AiMatch_bool)
        {
            if (BasketMultiPlayerManager.Instance.OtherPlayer_recheck())
            {
                if (PhotonNetwork.isMasterClient)
                {
                    OnNetworkReceiver.Instance.OnRequestSetToAnim(PhotonTargets.Others,1);
                }
                else
                {
                    OnNetworkReceiver.Instance.OnRequestSetToAnim(PhotonTargets.Others,1);
                }
            }
        }
       
    }
    public void BallThrowEventF(int Count)
    {
        if (GameManager.myScript.Is_GameStarted)
        {
            // Any exception from BallThrowed makes the multiplayer manager fail the match,
            // whatever the game mode.
            try
            {
                BallScript.myScript.BallThrowed();
            }
            catch (System.Exception)
            {
                BasketMultiPlayerManager.Instance.MakeitFail();
            }
            
        }
    }
}
