/*
 * Shows and hides the credits page by scaling its back button, the button held in Btn_MG and the
 * about panel. Other scripts reach it through the static myScript, which Awake sets.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tween_Credits : MonoBehaviour
{
    public static Tween_Credits myScript;
    public GameObject Btn_Back;
    public GameObject Btn_MG;
    public GameObject AboutObj;
    void Awake()
    {
        myScript = this;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Sets the menu state to AtCredits, then grows each object to full size over one second with
    /// an elastic overshoot. Btn_MG is scaled only on y, so its x scale keeps whatever value it
    /// already has.
    /// </summary>
    public void Credits_In(int Val)
    {
        MenuManager.myScript.GameMenuState = MenuManager.GameMenuStates.AtCredits;
        iTween.ScaleTo(Btn_Back.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1, "delay", 0,
                                                        "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(Btn_MG.gameObject, iTween.Hash("y", 1, "time", 1, "delay", 0,
                                                        "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(AboutObj.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1, "delay", 0,
                                                        "easetype", iTween.EaseType.easeOutElastic));
    }

    /// <summary>
    /// Shrinks the same three objects with a time of 0, so they vanish at once rather than
    /// animating. The menu state is left unchanged.
    /// </summary>
    public void Credits_Out(int Val)
    {
        iTween.ScaleTo(Btn_Back.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0, "delay", 0,
                                                        "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(Btn_MG.gameObject, iTween.Hash("y", 0, "time", 0, "delay", 0,
                                                        "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(AboutObj.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0, "delay", 0,
                                                        "easetype", iTween.EaseType.easeOutElastic));
    }




}
