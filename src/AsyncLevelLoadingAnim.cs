/*
 * Persists across scene loads and lets callers deactivate the assigned wheel object through
 * hideme.
 */
using UnityEngine;

public class AsyncLevelLoadingAnim : MonoBehaviour 
{	
	public GameObject wheel;
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
	
	}

	// Use this for initialization
	void Start() 
	{			
		
	}

	public void showme()
	{		
		
	}
	public void hideme()
	{
		wheel.SetActive(false);
	}
	void hidemeNow()
	{
		wheel.SetActive(false);
	}
}
