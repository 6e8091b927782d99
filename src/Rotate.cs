/*
 * Spins the object once about z over 15 s at a constant speed. iTween tweens a value from the
 * start angle to 360° less.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
    private Vector3 angle;
    void Start()
    {
        angle = transform.eulerAngles;

        iTween.ValueTo(gameObject,
                     iTween.Hash(
                         "from", angle.z,
                         "to", angle.z - 360f,
                         "time", 15,
                         "easetype", iTween.EaseType.linear, // optional
                         "onupdate", "RotateAmount"
                     )
        );
    }

    // called via iTween, name of method must match value for "onupdate"
    private void RotateAmount(float currentVal)
    {
        // Only z follows the tween, so x and y keep their start values.
        angle.z = currentVal;
        transform.eulerAngles = angle;
    }
}
