using UnityEngine;

public class OnStartDelete : MonoBehaviour
{

    // Use this for initialization
    void Start ()
	{
		// Removes the object as soon as the scene starts.
		DestroyObject (gameObject);
	}
}
