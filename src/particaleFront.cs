/*
 * Puts this object's particle renderer on the StarEffectLC sorting layer at start.
 */
using UnityEngine;

public class particaleFront : MonoBehaviour
{
	void Start()
	{
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "StarEffectLC";
	}

	void Update()
	{
	
	}
}
