/*
 * Holds the AudioSource references for the game's sounds, and other scripts play them directly
 * through the static myScript. PlayBallHit has an empty body, and the static playonui flag starts
 * as true.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {


	#region Public Variables:
	public static SoundManager myScript;
	public static bool playonui=true; 
	public AudioSource clickmodebtnsnd,
						Whistle,
						menupagepagesnd,
						slide1snd,
						slide2snd,
						slideout1snd,
						slideout2snd,
						costumeselectionsnd,
						dressselectioninsnd,
						dressselectioinoutsnd,
						selectionpagesnd,
						windsnd,
						atstartsnd,
						playareasnd,
						netspecilsnd,
						ballthroughsnd,
						ballgrnd_hitsnd,
						menupresnd;
	public AudioSource nethitsnd,nethitsnd2,chainsnd,hitboardsnd,gameoversnd,gamefailsnd; 

	#endregion


	#region Main Methods:
	void Awake() {
		myScript = this;
	}
	public void PlayBallHit() {

	}
	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	#endregion
}
