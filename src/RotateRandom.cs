/*
 * Turns the object every frame by a fixed step. Since nothing here changes anim, it stays 1, and
 * the object turns 3° per frame about the back axis.
 */
using UnityEngine;

public class RotateRandom : MonoBehaviour {

    private int anim = 1;
    void Start () {
    
    }
    void chageRotat()
    {
    
    }

    // Update is called once per frame
    void Update () {
        if(anim == 1)
        {
            gameObject.transform.Rotate(Vector3.back * 3.0f);
        }
        if (anim == 2)
        {
            gameObject.transform.Rotate(Vector3.forward * 5.0f);
        }
        if (anim == 3)
        {
            gameObject.transform.Rotate(Vector3.left * 5.0f);
        }
	}
}
