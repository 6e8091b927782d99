using UnityEngine;

public class DummyBallScript : MonoBehaviour {
    public static DummyBallScript myScript;
    public GameObject FireEffect;
    public GameObject MagicEffect;

  
    void Awake()
    {
        // Static handle points to the most recently awoken instance only.
        myScript = this;
    }
	// Use this for initialization
    
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    

}
