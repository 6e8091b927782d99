using UnityEngine;

public class ModePractise : MonoBehaviour
{
    public static ModePractise myScript;
    public int BallCount;
    
    void Awake()
    {
        myScript = this;
    }

    // Start is called before the first frame update
    void Start()
    {

    }
    
    // Update is called once per frame
    void Update()
    {
        
    }

    public void SetPractise()
    {
        Tween_Practice.myScript.Task_In();
    }

    /// <summary>
    /// Unlike the other modes, this start neither sets gamestart nor has any end condition here.
    /// </summary>
    public void Start_Practise() {
        GameManager.myScript.Is_DummyToGame = true;
        GameManager.myScript.Is_GameStarted = true;
        GameManager.myScript.Is_GameToDummy = false;
        GameManager.myScript.DummyChar.gameObject.SetActive(false);
        GameManager.myScript.SetPlayerPosition();
    }
}
