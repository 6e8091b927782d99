/*
 * Keeps the score text and a fire bar that doubles FireBall2X. CheckFireBar adds to a target fill
 * and tweens the bar there through LoadVal. Once the target reaches 1, fire turns on and the
 * multiplier becomes 2. While fire is on, Update drains the bar, and when the bar empties it calls
 * ResetFire, which sets the multiplier back to 1 and tweens the bar to 0. In an online match that
 * is not against the AI, UpdateScore sends a score to the other players.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {


	#region Public Variables:
	public static ScoreManager myScript;
	public int ScoreCount,CurrentBonusScore,TotalBonusScore;
	public Text Text_Score,_oppenentTextScore;
	public Image FireBarFill;
	public bool Is_FireActivate;
	public int FireBall2X,MagicBall2X;
	public float FireBarFillValue;
	#endregion

	#region Main Methods:
	void Awake() {
		myScript = this;
		FireBall2X = 1;
		MagicBall2X = 1;
	}

	// Use this for initialization
	void Start() {

	}
	/// <summary>
	/// Clears only the current bonus; ScoreCount and TotalBonusScore keep their values.
	/// </summary>
	public void ResetScores() {
		CurrentBonusScore = 0;

	}

	public void UpdateOpScore()
	{
		_oppenentTextScore.text = BasketMultiPlayerManager._mopScore.ToString();
	}


	private Sprite LoadFlag(string cc)
	{
		return Resources.Load("samba_flags/flags/"+cc, typeof(Sprite)) as Sprite;
	}
	/// <summary>
	/// Does not change ScoreCount. Master and non-master clients both send the value to
	/// PhotonTargets.Others, and nothing is sent in single player or AI matches.
	/// </summary>
	public void UpdateScore(int _ScoreCount) {

		if (GameManager.myScript.GameMode == GameManager.GameModes.ModeMultiplayer)
		{
			if (BasketMultiPlayerManager.AiMatch_bool == false)
			{
				if (PhotonNetwork.isMasterClient)
				{
					OnNetworkReceiver.Instance.OnRequestSetToScore(PhotonTargets.Others,_ScoreCount);
				}
				else 
				{
					OnNetworkReceiver.Instance.OnRequestSetToScore(PhotonTargets.Others, _ScoreCount);
				}
			}
			
			
		}
		
	}
	// Update is called once per frame
	void Update() {
		Text_Score.text = "" + ScoreCount;
		// The drain is a fixed amount per frame, so it depends on frame rate: at 0.00012 per
		// frame, an idle full bar empties in about 8333 frames.
		if (FireBarFill.fillAmount > 0) {
			if (!Is_FireActivate) {
				FireBarFill.fillAmount -= 0.00012f;
			}
		}
		// While fire is on, the idle drain above is skipped and only 0.0002 per frame applies, so
		// a full bar lasts about 5000 frames.
		if (Is_FireActivate) {
			if (FireBarFill.fillAmount > 0) {
				FireBarFill.fillAmount -= 0.0002f;
				FireBall2X = 2;
				if(FireBarFill.fillAmount <= 0) {
					ResetFire();
				}
			}
		}
	}
	/// <summary>
	/// The target is zeroed so that later CheckFireBar calls build up again from 0.
	/// </summary>
	public void ResetFire() {
		Is_FireActivate = false;
		FireBall2X = 1;
		FireBarFillValue = 0.00f;
		iTween.ValueTo (gameObject, iTween.Hash ("from",FireBarFill.fillAmount,"to",FireBarFillValue,"time",0.2f,"delay",0,"easetype",iTween.EaseType.linear,"onupdate","LoadVal","oncomplete","OnTextFadeComplete","oncompletetarget",gameObject));
	}
	/// <summary>
	/// Calls are ignored while fire is on or the bar is full. The idle drain lowers only
	/// fillAmount, so the tween starts from the drained fill but aims at the running total. For
	/// example, three calls of 0.4 give targets 0.4, 0.8 and 1.2, and the third call turns fire on.
	/// </summary>
	public void CheckFireBar(float Val) {
		if (FireBarFill.fillAmount < 1f) {
			if(!Is_FireActivate) {
				FireBarFillValue += Val;
				iTween.ValueTo (gameObject, iTween.Hash ("from",FireBarFill.fillAmount,"to",FireBarFillValue,"time",0.2f,"delay",0,"easetype",iTween.EaseType.linear,"onupdate","LoadVal","oncomplete","OnTextFadeComplete","oncompletetarget",gameObject));
				if(FireBarFillValue >= 1f) {
					Is_FireActivate = true;
					FireBall2X = 2;
				}
			}
		}
	}

	/// <summary>
	/// iTween calls this by name as the onupdate callback, once per step, with each interpolated
	/// value.
	/// </summary>
	public void LoadVal(float Value) {
		FireBarFill.fillAmount = Value;
	}
	#endregion

}
