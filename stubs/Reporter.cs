// Stand-in for the Reporter log viewer asset: there is no screen to draw on, so a draw is only counted.
using UnityEngine;

public class Reporter : MonoBehaviour
{
	/// <summary>Times the viewer has been drawn (ReporterGUI draws it once per OnGUI).</summary>
	public int drawCount;

	public void OnGUIDraw()
	{
		drawCount++;
	}
}
