/*
 * Only stores its latest awakened instance in a static field.
 */
using UnityEngine;

public class Mode : MonoBehaviour
{
	public static Mode myScript;

    void Awake()
    {
		myScript = this;
    }

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
