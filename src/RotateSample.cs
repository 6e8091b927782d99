/*
 * Rocks the object a quarter turn around x and back, endlessly.
 */
using UnityEngine;

public class RotateSample : MonoBehaviour{
	void Start(){
		iTween.RotateBy(gameObject, iTween.Hash("x", .25, "easeType", "easeInOutBack", "loopType", "pingPong", "delay", .4));
	}
}
