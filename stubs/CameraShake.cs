// Stand-in for Thinksquirrel's CShake (CameraShake): a shake is logged, the camera is not moved.
using UnityEngine;

namespace Thinksquirrel.CShake
{
	public class CameraShake : MonoBehaviour
	{
		/// <summary>Shakes every active CameraShake in the scene.</summary>
		public static void ShakeAll()
		{
			CameraShake[] all = FindObjectsOfType<CameraShake>();
			Debug.Log("CameraShake: ShakeAll (" + all.Length + " cameras)");
		}
	}
}
