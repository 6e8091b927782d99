/*
 * Gives layer 12 a 10-unit cull distance on the main camera; the other layers keep 0, which means
 * the far clip plane.
 */
using UnityEngine;

public class CameraRenderingScript : MonoBehaviour {
	
	void Start () 
	{
		float[] LayerValue = new float[32];
		LayerValue[12] = 10;
		Camera.main.layerCullDistances  = LayerValue;
	}
	
}
