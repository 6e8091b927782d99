/*
 * Sets the static myScript to the latest instance in Awake and holds no other state.
 */
using UnityEngine;

public class CourUpgrade : MonoBehaviour {

	public static CourUpgrade myScript;
	void Awake()
	{
		myScript = this;
	}
	void Start () {
	
	}
	
	void Update () {
	
	}
}
