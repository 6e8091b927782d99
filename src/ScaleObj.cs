/*
 * Scales the object from the given x and y fractions up to its own scale over _time after _delay,
 * and by default loops ping-pong.
 */
using UnityEngine;

public class ScaleObj : MonoBehaviour {

    public float _delay;
    public float _xx=0.9f;
    public float _yy=0.9f;
    public float _time=1;
    public iTween.EaseType _easetype=iTween.EaseType.linear;
    public iTween.LoopType _looptype = iTween.LoopType.pingPong;
 
	// Use this for initialization
	void Start () {
        iTween.ScaleFrom(gameObject, iTween.Hash("x", _xx, "y", _yy, "time", _time, "delay", _delay, "easetype", _easetype, "looptype", _looptype));

	}
	
	// Update is called once per frame
	void Update () {
      
	}
}
