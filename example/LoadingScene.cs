// Scene LoadingScene, built as the scene file would hold it.
using UnityEngine;

public static class LoadingScene
{
	public static void Build()
	{
		Kit.Add<LoadingManager>("LoadingManager");
		Kit.Fill(Kit.Add<AsyncLevelLoadingAnim>("AsyncLevelLoadingAnim"));
	}
}
