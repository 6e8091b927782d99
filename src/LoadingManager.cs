using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs in the Loading scene: loads the scene named by the static SceneName, which every caller
/// sets just before loading this scene.
/// </summary>
public class LoadingManager : MonoBehaviour
{
	/// <summary>
	/// Static, so it carries the name across the load into this scene; it keeps the last value
	/// afterwards.
	/// </summary>
	public static string SceneName = "Menu_new";

	void Start()
	{
		StartCoroutine(LoadNextScene());
	}

	IEnumerator LoadNextScene()
	{
		// One frame lets the loading screen and its wheel show before the next scene is built.
		yield return null;
		// Wheel objects survive the load (one more each time this scene loads), so each is told to
		// hide itself one second into the next scene.
		foreach (AsyncLevelLoadingAnim loadingAnim in FindObjectsOfType<AsyncLevelLoadingAnim>())
		{
			loadingAnim.Invoke("hidemeNow", 1.0f);
		}
		SceneManager.LoadScene(SceneName);
	}
}
