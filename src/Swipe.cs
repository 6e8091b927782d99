/*
 * Turns a mouse drag (off Android) or the first touch (on Android) into throw values. Value_Y
 * comes from forward screen travel and Value_X from sideways travel, both taken at the frame with
 * the greatest forward travel. Pressing starts two timers: EnableSwipe throws the ball by itself
 * after SwipeTime, and EnableAnim starts the throw animation 0.4 s earlier. Releasing stops both
 * timers and throws at once if Value_Y reached 0.01. Input counts only while GameManager is ready,
 * started, not over and not paused, and SwipeReset arms it again.
 */
using System.Collections;
using UnityEngine;

public class Swipe : MonoBehaviour {



	#region Public Variables:
	public static Swipe myScript;
	public bool Is_GUIDebug;
	#endregion

	#region Private Variables:
	float length;
	bool Is_Swipe,Is_CanSwipe;
	Vector3 swipeDelta, startpos, endpos;
	public float SwipeTime;
	int min, sec;
	/// <summary>
	/// SwipeControler clamps Value_Y and Value_Z to 0..1 every frame and turns Value_X and Value_Y
	/// into BallScript.BallForce.
	/// </summary>
	public float Value_X, Value_Y, Value_Z;
	bool animEnabled = false;

	#endregion

	#region Main Methods:	
	void Awake() {
		myScript = this;
	}

	// Use this for initialization
	void Start() {

	}
	public void SwipeReset() {

		swipeDelta = Vector3.zero;
		length = 0;
		Value_Y = 0f;
		Value_X = 0f;
		GameManager.myScript.Is_ReadyToSwipe = true;
	}

	void LateUpdate ()
	{
		if (!GameManager.myScript.Is_ReadyToSwipe || !GameManager.myScript.Is_GameStarted || Time.timeScale == 0 || GameManager.myScript.isOver) {
			return;
		}

		else {
			if (Application.platform != RuntimePlatform.Android) {

				if (Input.GetMouseButtonDown (0)) {
	
					swipeDelta = Vector3.zero;
					length = 0;
					Value_Y = 0f;
					Value_X = 0f;
					Is_Swipe = true;
					Is_CanSwipe = true;
					// Releasing calls StopAllCoroutines, so the automatic throw only happens if
					// the press is held for the full SwipeTime.
					StartCoroutine (EnableSwipe (false, SwipeTime));
					StartCoroutine (EnableAnim (1, SwipeTime - 0.4f));

					// Screen y is stored in z, so swipeDelta.z is the upward drag that becomes
					// forward force.
					startpos =  new Vector3(Input.mousePosition.x, 0f, Input.mousePosition.y);
				}

				if (Input.GetMouseButtonUp (0)) {
					swipeDelta = Vector3.zero;
					length = 0;
					Is_Swipe = false;
					startpos = new Vector3(Input.mousePosition.x, 0f, Input.mousePosition.y);
					Is_CanSwipe = false;
					// This also cancels the EnableAnim started on press; a throw below starts a
					// new one after the stop.
					StopAllCoroutines ();

					if (Value_Y >= 0.01f) {
						if (BallScript.myScript != null) {	
							StartCoroutine (EnableAnim (1, SwipeTime - 0.4f));
							BallScript.myScript.BallThrow ();
							GameManager.myScript.Is_ReadyToSwipe = false;
							SoundManager.myScript.ballthroughsnd.Play ();
							GameManager.myScript.Isplayerreset = false;
					}
				}


					// Set on every release, even when Value_Y was too small to throw.
					GameManager.ballthrough = true;
				}


				if (Is_Swipe) {
					endpos = new Vector3(Input.mousePosition.x, 0f, Input.mousePosition.y);
					swipeDelta = endpos - startpos;
					if (Is_CanSwipe) {
						// Updated only when forward travel beats the previous peak, so pulling
						// back never shrinks the throw. For example, 325 px up and 100 px right
						// gives Value_Y 0.5 and Value_X 0.2.
						if (swipeDelta.z / 650f > Value_Y) {
							Value_Y = swipeDelta.z / 650f;
							Value_X = swipeDelta.x / 500f;
				}
			}
		 }
		}

			// Same flow as the mouse path, but the forward divisor is 900 and a release starts the
			// animation with no delay. Ended and Canceled are handled the same way.
			if (Application.platform == RuntimePlatform.Android) {

				if (Input.touchCount > 0)
				{
					if (Input.GetTouch(0).phase == TouchPhase.Began)
					{
						swipeDelta = Vector3.zero;
						length = 0;
						Value_Y = 0f;
						Value_X = 0f;
						Is_Swipe = true;
						Is_CanSwipe = true;
						StartCoroutine (EnableSwipe (false, SwipeTime));
						StartCoroutine (EnableAnim (1, SwipeTime - 0.4f));

						startpos = new Vector3(Input.GetTouch(0).position.x, 0f, Input.GetTouch(0).position.y); }
				}
				if (Input.touchCount > 0)
				{
					if (Input.GetTouch(0).phase == TouchPhase.Ended)
					{ 
						swipeDelta = Vector3.zero;
						length = 0;
						Is_Swipe = false;
						Is_CanSwipe = false;
						StopAllCoroutines();

						if (Value_Y >= 0.01f) {
							if (BallScript.myScript != null) {

								StartCoroutine (EnableAnim (1, 0f));
								BallScript.myScript.BallThrow ();
								GameManager.myScript.Is_ReadyToSwipe = false;
						}
						}
					startpos = new Vector3(Input.GetTouch(0).position.x, 0f, Input.GetTouch(0).position.y);
					}
				}
				if (Input.touchCount > 0)
				{
					if (Input.GetTouch(0).phase == TouchPhase.Canceled)
					{ 
						swipeDelta = Vector3.zero;
						length = 0;
						Is_Swipe = false;
						Is_CanSwipe = false;
						StopAllCoroutines();
						
						if (Value_Y >= 0.01f) {
							if (BallScript.myScript != null) {
								
								StartCoroutine (EnableAnim (1, 0f));
								BallScript.myScript.BallThrow ();
								GameManager.myScript.Is_ReadyToSwipe = false;
							}
						}
					startpos = new Vector3(Input.GetTouch(0).position.x, 0f, Input.GetTouch(0).position.y);
					}
				}
				   if (Is_Swipe)
				   {
					    if (Input.touchCount > 0)
					    {
						     endpos = new Vector3 (Input.GetTouch (0).position.x, 0f, Input.GetTouch (0).position.y);
						     swipeDelta = endpos - startpos;
						     if (Is_CanSwipe)
						     {
							    // The larger divisor needs more travel: 450 px up gives 0.5 here,
							    // against about 0.69 with the mouse.
							    if (swipeDelta.z / 900f > Value_Y)
							    {
								   length = swipeDelta.z;
								   Value_Y = swipeDelta.z / 900f;
								   Value_X = swipeDelta.x / 500f;
							    }
						     }
					    }
				    }
	       }
	}
		}

	public void audiencesound(){
		print ("playyyyyyyyyyy");
		SoundManager.myScript.atstartsnd.Stop ();
			}
	/// <summary>
	/// Runs when the press lasts SwipeTime. It starts the animation, plays the throw sound and,
	/// when Status is false (every call here passes false), throws the ball and clears the ready
	/// flag.
	/// </summary>
	IEnumerator EnableSwipe(bool Status, float Delay) {

		yield return new WaitForSeconds(Delay);
		StartCoroutine (EnableAnim (1, 0.01f));
		SoundManager.myScript.ballthroughsnd.Play ();
		GameManager.myScript.Isplayerreset = false;
		GameManager.animsnd = false;

		// False here stops Value_Y and Value_X from updating for the rest of the drag.
		Is_CanSwipe = Status;
		if (!Status) {
			BallScript.myScript.BallThrow ();
			GameManager.myScript.Is_ReadyToSwipe = false;
			SoundManager.myScript.ballthroughsnd.Play();
			GameManager.animsnd = false;
		}
	}

	/// <summary>
	/// Passes animation state 1 to GameManager and hides the help hand. Resetting the ready flag
	/// and Is_CanSwipe in the other branch lets the player swipe again without SwipeReset.
	/// </summary>
	IEnumerator EnableAnim(int Status, float Delay) {

		yield return new WaitForSeconds (Delay);

		// Below 0.05 there is no throw animation and swiping is re-enabled. A swipe between 0.01
		// and 0.05 throws nothing: only the throw clip's event throws the ball.
		if (Value_Y >= 0.05f) {
			
			animEnabled = true;
						GameManager.myScript.SetCharAnim (1);
						if (HelpManager.myScript.Is_ShootinHelp) {
							HelpManager.myScript.Off_Hand ();
						}
					} else {
			animEnabled = false;
			GameManager.myScript.Is_ReadyToSwipe = true;
			Is_CanSwipe = true;
						Debug.LogError ("No shoot");
					}
	}
		
	/// <summary>
	/// Draws Value_X, Value_Y and Is_CanSwipe on screen when Is_GUIDebug is set.
	/// </summary>
	void OnGUI() {
		if (Is_GUIDebug) {
			float y1 = 100f;
			float y2 = 150f;
			float y3 = 200f;
			GUI.Label (new Rect (50, y1, 500, 30), "Value_X: " + Value_X);
			GUI.Label (new Rect (50, y2, 500, 30), "Value_Y: " + Value_Y);
			GUI.Label (new Rect (50, y3, 500, 30), "SwipeEnable: " + Is_CanSwipe);
		}
	}
	#endregion
}
