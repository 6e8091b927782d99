using UnityEngine;

public class BallDibble : MonoBehaviour {
    public static BallDibble myScript;
    public Animation Anim;

	// Use this for initialization
    void Awake()
    {
        myScript = this;
    }
	void Start () {
        Anim = GetComponent<Animation>();
        // Needs an Animation holding clip "Take 001"; it plays at 85% speed.
        Anim["Take 001"].speed = 0.85f;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
