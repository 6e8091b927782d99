// Scene MenuScene, built as the scene file would hold it.
using UnityEngine;

public static class MenuScene
{
	public static void Build()
	{
	}
}
