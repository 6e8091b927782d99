/*
 * When Is_Pos1 is set, plays a one-shot pop-up on Start: the object grows to unit scale, swings in
 * from a z rotation of -120, drifts to local y 200 at a random x, then destroys itself.
 */
using UnityEngine;

public class TextUPtween : MonoBehaviour {

	public bool Is_Pos1 ;
	public bool Is_Pos2 ;
	// Use this for initialization
	void Start () {
		if(Is_Pos1)
		{
			TextUp1Pos();
		}
	}



	// Update is called once per frame
	void Update () 
	{

	}

	void TextUp1Pos ()
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x",1, "y",1 ,"time",1f,"delay",0f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.RotateFrom(gameObject, iTween.Hash("z",-120, "time",1f ,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(gameObject, iTween.Hash("x",Random.Range(-50,50), "y",200 ,"time",1f ,"islocal",true,"delay",0.01f,"easetype",iTween.EaseType.linear));
		Destroy(gameObject,1.5f);
	}
}
