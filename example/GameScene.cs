// Scenes GamePlay and Multiplayer_gameplay, built as the scene files would hold them.
using UnityEngine;

public static class GameScene
{
	public static void Build(bool multiplayer)
	{
	}
}
