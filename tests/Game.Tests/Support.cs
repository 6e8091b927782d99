// Test support: the game keeps static state, so tests run one at a time, each from a fresh start.
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
	protected GameTest()
	{
		Debug.enabled = false;
		PhotonNetwork.Reset();
		PlayFab.PlayFabClientAPI.Reset();
		Tween_Upgrade.comingfromUpgrade = true; // as a new process has it; a multiplayer test leaves it cleared
		Program.Start();
	}

	protected static string Do(string command) { return Program.Do(command); }
	protected static string Scene { get { return UnityEngine.SceneManagement.SceneManager.GetActiveScene().name; } }
	protected static int Xp { get { return PlayerPrefs.GetInt(MyGamePrefs.TotalXp); } }
	protected static T One<T>() where T : Component
	{
		return Engine.Objects.SelectMany(g => g.GetComponents<T>()).FirstOrDefault();
	}
}
