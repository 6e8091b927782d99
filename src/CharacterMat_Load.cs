/*
 * Copies the live materials of five character renderers and six ball renderers into per-slot
 * Material arrays. Awake registers the static instance and keeps the object across scene loads
 * only when Tween_Upgrade.comingfromUpgrade is set. Start runs LoadMat in either case.
 */
using UnityEngine;

public class CharacterMat_Load : MonoBehaviour {

	public GameObject[] Characters;
	public GameObject[] Balls;
	public Material[] Player1_Mat;
	public Material[] Player2_Mat;
	public Material[] Player3_Mat;
	public Material[] Player4_Mat;
	public Material[] Player5_Mat;
	public Material[] Player6_Mat;
	public Material[] Ball_Mat;
	public static CharacterMat_Load myScript;

	void Awake()
	{
		if(Tween_Upgrade.comingfromUpgrade)
		{
			myScript = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			print("already there-------");
		}
	}
	void Start () {
		// The renderers' own materials are kept, so the skins chosen later in the shop are carried too.
		LoadMat();
	}
	
	void Update () {
	
	}



	public void LoadMat()
	{
		
		// Characters 0 to 4 must each have at least five materials, and each PlayerN_Mat array
		// needs five slots. Balls and Ball_Mat need six entries.
		for(int i=0;i<5;i++)
		{
			Player1_Mat[i] = Characters[0].GetComponent<SkinnedMeshRenderer>().materials[i];
			Player2_Mat[i] = Characters[1].GetComponent<SkinnedMeshRenderer>().materials[i];
			Player3_Mat[i] = Characters[2].GetComponent<SkinnedMeshRenderer>().materials[i];
			Player4_Mat[i] = Characters[3].GetComponent<SkinnedMeshRenderer>().materials[i];
			Player5_Mat[i] = Characters[4].GetComponent<SkinnedMeshRenderer>().materials[i];
		}
		
		for(int i=0;i<6;i++)
		{
			Ball_Mat[i] = Balls[i].GetComponent<MeshRenderer>().material; 
		}
	}

}
