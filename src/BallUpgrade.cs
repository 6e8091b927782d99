/*
 * Runs the ball shop and per-player ball choice, stored in PlayerPrefs as digit strings. Awake
 * writes defaults when they are missing, and Start loads the selection and refreshes the lock
 * display. Check_Purchase spends XP, sets the unlock flag, saves both strings and then hands off
 * to Use_Ball. Use_Ball and Load_BallTexture paint the chosen material onto the PlayerBall
 * renderers and rebuild the USE buttons. The current player's slot is
 * UpgradeManager.myScript.Selected_Player-1, so that value must be at least 1.
 */
using UnityEngine;

using UnityEngine.UI;
public class BallUpgrade : MonoBehaviour {

	public static  BallUpgrade myScript;
	public GameObject[] Btn_Buy;
	public GameObject[] PricePanel;
	public GameObject[] PlayerBall;
	/// <summary>
	/// One digit per player. The digit at Selected_Player-1 is the index of that player's ball in
	/// Mat_Ball and Btn_USE.
	/// </summary>
	public char[] Selected_Ball;
	/// <summary>
	/// One '0' or '1' per ball. Indexes 0 to 9 are read, so the stored string and the Btn_Buy,
	/// PricePanel, Ball_Price and Btn_USE arrays need at least 10 entries.
	/// </summary>
	public char[] Ulckd_Ball;
	public Material[] Mat_Ball;
	public int[] Ball_Price;
	public GameObject[] Btn_USE;
	public Color NewGreen;
	void Awake()
	{
		myScript = this;
		
		// Defaults are written in Awake so that any Start can read them: ball 0 is unlocked and
		// every player is on ball 0.
		if(!PlayerPrefs.HasKey(MyGamePrefs.Ulckd_Ball))
		{
			PlayerPrefs.SetString(MyGamePrefs.Ulckd_Ball,"1000000000");
		}
		if(!PlayerPrefs.HasKey(MyGamePrefs.Selected_Ball))
		{
			PlayerPrefs.SetString(MyGamePrefs.Selected_Ball,"000000");
		}
		
	}
	void Start () 
	{ 
		Selected_Ball = PlayerPrefs.GetString(MyGamePrefs.Selected_Ball).ToCharArray();
		
		Check_BallLocks();
	}
	public void refreshpage()
	{
		Check_BallLocks();
	}
	void Update () 
	{

	}
	public void Check_BallLocks()
	{
		// Flags are reloaded from PlayerPrefs on each call, so refreshpage picks up values written
		// since Start.
		Ulckd_Ball = PlayerPrefs.GetString(MyGamePrefs.Ulckd_Ball).ToCharArray();
		
		for(int i=0;i<10;i++)
		{
			// An unlocked ball hides its price panel and buy button. A locked ball shows its price
			// as "XP n", and nothing here shows a hidden panel again.
			if(Ulckd_Ball[i]=='1')
			{
				print("Unlocked Ball : "+i);
				
				PricePanel[i].gameObject.SetActive(false);
				Btn_Buy[i].gameObject.SetActive(false);
			}
			
			else
			{
				PricePanel[i].gameObject.GetComponent<Text>().text = "XP "+Ball_Price[i];
			}
			
		}
	}
	public void Check_Purchase(string BallCount)
	{ 

		// Balls that are already owned are ignored. BallCount must be a single digit, because
		// int.Parse turns it into the index and Convert.ToChar needs a one-character string.
		if(Ulckd_Ball[int.Parse(BallCount)]!='1')
		{
			// XP must be strictly greater than the price. At a price of 100, having 100 XP opens
			// the store popup, while having 101 buys the ball and leaves 1.
			if(PlayerPrefs.GetInt(MyGamePrefs.TotalXp)>Ball_Price[int.Parse(BallCount)])
			{
				PlayerPrefs.SetInt(MyGamePrefs.TotalXp,PlayerPrefs.GetInt(MyGamePrefs.TotalXp)-Ball_Price[int.Parse(BallCount)]);
				Ulckd_Ball[int.Parse(BallCount)]='1';
				Selected_Ball[UpgradeManager.myScript.Selected_Player-1] = System.Convert.ToChar(BallCount);
				
				
				PlayerPrefs.SetString(MyGamePrefs.Ulckd_Ball,new string(Ulckd_Ball));
				PlayerPrefs.SetString(MyGamePrefs.Selected_Ball,new string(Selected_Ball));
				// Reading the strings back keeps both arrays identical to what was just stored.
				Selected_Ball = PlayerPrefs.GetString(MyGamePrefs.Selected_Ball).ToCharArray();
				Ulckd_Ball = PlayerPrefs.GetString(MyGamePrefs.Ulckd_Ball).ToCharArray();
				print("Ball Player : "+System.Convert.ToChar(BallCount));
				
				Check_BallLocks();
				
				for(int i=0;i< 5;i++)
				{
					PlayerBall[i].gameObject.GetComponent<MeshRenderer>().materials[0].CopyPropertiesFromMaterial(Mat_Ball[int.Parse(Selected_Ball[UpgradeManager.myScript.Selected_Player-1].ToString())]);
				}
				
				// Use_Ball writes the selection again, repaints the balls and refreshes the USE
				// buttons.
				Use_Ball(BallCount);
			}
			else
			{
				Tween_StorePopUp.myScript.PopUp_In();
			}
		}
	}
	public void Use_Ball(string Count)
	{
		Selected_Ball[UpgradeManager.myScript.Selected_Player-1] = System.Convert.ToChar(Count);
		PlayerPrefs.SetString(MyGamePrefs.Selected_Ball,new string(Selected_Ball));
		
		
		// All five PlayerBall renderers get the current player's ball. The material's properties
		// are copied into their first material rather than the material being swapped.
		for(int i=0;i< 5;i++)
		{
			PlayerBall[i].gameObject.GetComponent<MeshRenderer>().materials[0].CopyPropertiesFromMaterial(Mat_Ball[int.Parse(Selected_Ball[UpgradeManager.myScript.Selected_Player-1].ToString())]);
		}
		
		 
		print(PlayerBall[UpgradeManager.myScript.Selected_Player-1].name+" clicked "+Count);
		
		
		// An unlocked ball shows its USE button. The selected one hides its background image,
		// reads "Selected" and shows its Tick child, while the others read "Select". A locked
		// ball's button is hidden.
		for(int i=0;i<10;i++)
		{
			if(Ulckd_Ball[i]=='1')
			{
				if(i==int.Parse(Selected_Ball[UpgradeManager.myScript.Selected_Player-1].ToString()))
				{
					Btn_USE[i].gameObject.SetActive(true);
					Btn_USE[i].gameObject.GetComponent<Image>().enabled=false;
					Btn_USE[i].GetComponentInChildren<Text>().text = "Selected";
					Btn_USE[i].GetComponentInChildren<Text>().color = Color.white;
					Btn_USE[i].transform.FindChild("Tick").gameObject.SetActive(true);
				}
				else
				{
					Btn_USE[i].gameObject.SetActive(true);
					Btn_USE[i].gameObject.GetComponent<Image>().enabled=true;
					Btn_USE[i].GetComponentInChildren<Text>().text = "Select";
					Btn_USE[i].transform.FindChild("Tick").gameObject.SetActive(false);
				}
			}
			else
			{
				Btn_USE[i].gameObject.SetActive(false);
			}
			
		}
	}
	/// <summary>
	/// Performs the same repaint and button refresh as Use_Ball, but from the Selected_Ball already
	/// loaded and without writing to PlayerPrefs. Start must have run first so that Selected_Ball
	/// is filled.
	/// </summary>
	public void Load_BallTexture()
	{ 
		
		for(int i=0;i< 5;i++)
		{
			PlayerBall[i].gameObject.GetComponent<MeshRenderer>().materials[0].CopyPropertiesFromMaterial(Mat_Ball[int.Parse(Selected_Ball[UpgradeManager.myScript.Selected_Player-1].ToString())]);
		}
		
		
		print("Selected Player :"+(UpgradeManager.myScript.Selected_Player-1)+" Selected Ball :"+int.Parse(Selected_Ball[UpgradeManager.myScript.Selected_Player-1].ToString())+"Unlockd Balls : "+PlayerPrefs.GetString(MyGamePrefs.Ulckd_Ball));
		for(int i=0;i<10;i++)
		{
			 
			if(Ulckd_Ball[i]=='1')
			{  
				if(i==int.Parse(Selected_Ball[UpgradeManager.myScript.Selected_Player-1].ToString()))
				{
					Btn_USE[i].gameObject.SetActive(true);
					Btn_USE[i].gameObject.GetComponent<Image>().enabled=false;
					Btn_USE[i].GetComponentInChildren<Text>().text = "Selected";
					Btn_USE[i].GetComponentInChildren<Text>().color = Color.white;
					Btn_USE[i].transform.FindChild("Tick").gameObject.SetActive(true);
				}
				else
				{
					
					Btn_USE[i].gameObject.SetActive(true);
					Btn_USE[i].gameObject.GetComponent<Image>().enabled=true;
					Btn_USE[i].GetComponentInChildren<Text>().text = "Select";
					Btn_USE[i].transform.FindChild("Tick").gameObject.SetActive(false);
				}
			}
			else
			{
				Btn_USE[i].gameObject.SetActive(false);
			}
			
		}
	}
}
