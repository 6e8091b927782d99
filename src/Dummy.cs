/*
 * Sets itself as the static myScript and logs the count passed to each BallThrowEvent call.
 */
using UnityEngine;

public class Dummy : MonoBehaviour {

	public static Dummy myScript;
	void Awake()
	{
		myScript = this;
	}
	void Start () {
	
	}
	
	void Update () {
	
	}
	public void BallThrowEvent(int Count)
	{
		print("Event Count : "+Count);
	}
}
