/*
 * On start, turns on the first theme in Themes; the other entries keep their scene state.
 */
using UnityEngine;

public class ThemesHandler : MonoBehaviour {

	[SerializeField] GameObject[] Themes;
	void Start () {
		Themes[0].SetActive(true);
	
	}

}
