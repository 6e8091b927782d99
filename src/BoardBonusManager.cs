/*
 * Shows one active board bonus and records its amount. Check_Bonus turns a code into a ball, time,
 * XP or score amount and calls the matching Apply method. That method pops ShowBonusImg in with an
 * elastic scale, picks its sprite by amount and stores the amount in a static field that other
 * scripts can read. Is_BonusAtActive marks a bonus in effect; RemoveBouns clears it, hides the
 * image and shrinks both plates. ApplyBouns4 and ApplyBouns5 rename the four Boards and grow one
 * plate, and the Touched methods tint both plates.
 */
using UnityEngine;

public class BoardBonusManager : MonoBehaviour {

	public GameObject[] Boards;
	public GameObject[] BoardsPlate;
	public GameObject  ShowBonusImg;

	public bool Is_BonusAtActive;
	public Sprite[] ballsBonus;
	public Sprite[] timeBonus;
	public Sprite[] xpBonus;
	public Sprite[] scoreBonus;
	public Color  DefaultColor;
	public static BoardBonusManager myScript = null;
	/// <summary>
	/// These static amounts outlive the instance, so Awake zeroes them and each scene starts with
	/// no bonus.
	/// </summary>
	public static int  AddBalls;
	public static  int  _AddXp;
	public static int _AddTime;
	public static int _AddScore;

	void Awake ()
	{
		myScript = this;
		 _AddScore =	_AddTime =	_AddXp =	AddBalls = 0;
		ShowBonusImg.gameObject.SetActive(false);
	}
	void Start ()
	{
	}
	void Update () 
	{

	}
	/// <summary>
	/// bonusCode picks the bonus. Values missing from the switch, such as 3 or 6, apply nothing.
	/// </summary>
	public void Check_Bonus(int bonusCode)
	{
		// In game mode 1 the ball and time codes are switched to whichever of
		// AllLevelsData.BB_balls or BB_time is above 0, with balls checked first. With BB_balls at
		// 3, code 7 becomes 2 and gives ApplyBalls(2). With BB_balls at 0 and BB_time above 0,
		// code 4 becomes 8 and gives ApplyTime(30). XP and score codes pass through unchanged.
		if (PlayerPrefs.GetInt (MyGamePrefs.SelGameMode) ==1) { 
			if (bonusCode ==1 ||bonusCode ==2 || bonusCode ==4 || bonusCode == 5 || bonusCode == 7 || bonusCode ==8) {
				if(AllLevelsData.BB_balls>0)
			{
				if (bonusCode >4) { 
					bonusCode = 2;
				}
			}else if(AllLevelsData.BB_time>0)
			{ if (bonusCode<5) {
					bonusCode = 8;
				}
				}
			}
		}

		switch(bonusCode)
		{
		case 1 : 
			ApplyBalls(2);
			break;
		case 2 :
			ApplyBalls(2);
			break;
		case 4 :
			ApplyBalls(1);
			break;
		case 5 :
		  	ApplyTime(10);
			break;
		case 7 :
			ApplyTime(20);
			break;
		case 8 :
			ApplyTime(30);
			break;
		case 10 :
			ApplyXp(5);
			break;
		case 12 :
			ApplyXp(10);
			break;
		case 15 :
			ApplyScore(2);
			break;
		case 16 :
			ApplyScore(6);
			break;
		case 17 :
			ApplyScore(10);
			break;
		}
	}

	public  void ApplyBalls (int ballsCount)
	{

		Is_BonusAtActive = true;
		ShowBonusImg.gameObject.SetActive(true);
		iTween.ScaleFrom(ShowBonusImg.gameObject,  iTween.Hash("x",0.1 , "y", 0.1, "time",0.5f,  "delay",0, "easetype", iTween.EaseType.easeOutElastic,"islocal", true));
		// An amount with no matching sprite leaves the previous sprite in place, but the amount is
		// still stored.
		if(ballsCount ==1)
			ShowBonusImg.gameObject.GetComponent<SpriteRenderer>().sprite = ballsBonus[0];
		else if(ballsCount ==2)
			ShowBonusImg.gameObject.GetComponent<SpriteRenderer>().sprite = ballsBonus[1];
		AddBalls = ballsCount;
	}

	public  void ApplyXp (int _XpCount)
	{
		Is_BonusAtActive = true;
		ShowBonusImg.gameObject.SetActive(true);
		iTween.ScaleFrom(ShowBonusImg.gameObject,  iTween.Hash("x",0.1 , "y", 0.1, "time",0.5f,  "delay",0, "easetype", iTween.EaseType.easeOutElastic,"islocal", true));
		if(_XpCount ==5)
			ShowBonusImg.gameObject.GetComponent<SpriteRenderer>().sprite = xpBonus[0];
		else if(_XpCount ==10)
			ShowBonusImg.gameObject.GetComponent<SpriteRenderer>().sprite = xpBonus[1];
		_AddXp = _XpCount;
	}
	
	public  void ApplyTime (int _TimeCount)
	{
		Is_BonusAtActive = true;
		ShowBonusImg.gameObject.SetActive(true);
		iTween.ScaleFrom(ShowBonusImg.gameObject,  iTween.Hash("x",0.1 , "y", 0.1, "time",0.5f,  "delay",0, "easetype", iTween.EaseType.easeOutElastic,"islocal", true));
		if(_TimeCount ==10)
			ShowBonusImg.gameObject.GetComponent<SpriteRenderer>().sprite = timeBonus[0];
		else if(_TimeCount ==20)
			ShowBonusImg.gameObject.GetComponent<SpriteRenderer>().sprite = timeBonus[1];
			else if(_TimeCount ==30)
			ShowBonusImg.gameObject.GetComponent<SpriteRenderer>().sprite = timeBonus[2];
		_AddTime = _TimeCount;
	}
	public  void ApplyScore (int _ScoreCount)
	{
		Is_BonusAtActive = true;
		ShowBonusImg.gameObject.SetActive(true);
		iTween.ScaleFrom(ShowBonusImg.gameObject,  iTween.Hash("x",0.1 , "y", 0.1, "time",0.5f,  "delay",0, "easetype", iTween.EaseType.easeOutElastic,"islocal", true));
		print(scoreBonus[0]+" score bonus----------------- "+_ScoreCount);
		if(_ScoreCount ==2)
			ShowBonusImg.gameObject.GetComponent<SpriteRenderer>().sprite = scoreBonus[0];
		else if(_ScoreCount ==6)
			ShowBonusImg.gameObject.GetComponent<SpriteRenderer>().sprite = scoreBonus[1];
		else if(_ScoreCount ==10)
			ShowBonusImg.gameObject.GetComponent<SpriteRenderer>().sprite = scoreBonus[2];
		_AddScore = _ScoreCount;
	}



	
	/// <summary>
	/// Renames all four Boards to "BoardRigidBody", scales both plates to zero and hides the bonus
	/// image. The static amounts are left unchanged.
	/// </summary>
	public void RemoveBouns ()
	{
		Is_BonusAtActive = false;
		for(int i=0;i<4;i++)
		{
			Boards[i].gameObject.name = "BoardRigidBody";

			iTween.ScaleTo(BoardsPlate[0].gameObject, iTween.Hash("x", 0 , "y", 0, "time",1,  "delay",0, "easetype", iTween.EaseType.easeOutElastic));
			iTween.ScaleTo(BoardsPlate[1].gameObject, iTween.Hash("x", 0 , "y", 0, "time",1,  "delay",0, "easetype", iTween.EaseType.easeOutElastic));
		}
		ShowBonusImg.gameObject.SetActive(false);
	}
	/// <summary>
	/// Needs at least four Boards and one plate. Only plate 0 grows, to a quarter of its scale.
	/// </summary>
	public void ApplyBouns4 ()
	{
		Is_BonusAtActive = true;
		for(int i=0;i<4;i++)
		{
			Boards[i].gameObject.name = "Board_4";

			iTween.ScaleTo(BoardsPlate[0].gameObject, iTween.Hash("x", 0.25 , "y", 0.25, "time",1,  "delay",0, "easetype", iTween.EaseType.easeOutElastic));
		}
	}
	/// <summary>
	/// Works like ApplyBouns4, but names the boards "Board_5" and grows plate 1 instead.
	/// </summary>
	public void ApplyBouns5 ()
	{
		Is_BonusAtActive = true;
		for(int i=0;i<4;i++)
		{
			Boards[i].gameObject.name = "Board_5";
			iTween.ScaleTo(BoardsPlate[1].gameObject, iTween.Hash("x", 0.25 , "y", 0.25, "time",1,  "delay",0, "easetype", iTween.EaseType.easeOutElastic));
		}
		
	}
	public void TouchedBonus()
	{
			// Needs at least two plates. TouchedResetonusColor turns them back to DefaultColor.
			for(int i=0;i<2;i++)
			{
				BoardsPlate[i].GetComponent<SpriteRenderer>().color = Color.yellow;
				
			}
	}
	public void TouchedResetonusColor()
	{

		for(int i=0;i<2;i++)
		{
			BoardsPlate[i].GetComponent<SpriteRenderer>().color = DefaultColor;
			
		}
	}




}
