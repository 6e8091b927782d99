// Stand-in for Thinksquirrel's CShake (CameraShake): a shake is counted and logged, the camera is not moved.
using UnityEngine;

namespace Thinksquirrel.CShake
{
	public class CameraShake : MonoBehaviour
	{
		/// <summary>Shakes this component has received.</summary>
		public int shakeCount;

		/// <summary>Shakes every active CameraShake in the scene.</summary>
		public static void ShakeAll()
		{
			CameraShake[] all = FindObjectsOfType<CameraShake>();
			foreach (CameraShake shake in all)
			{
				shake.Shake();
			}
			Debug.Log("CameraShake: ShakeAll (" + all.Length + " cameras)");
		}

		public void Shake()
		{
			shakeCount++;
		}
	}
}
