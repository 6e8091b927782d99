/*
 * Lazy singleton: on first access, while unset, Instance looks up the scene object with
 * FindObjectOfType, and the setter can replace it.
 */
using UnityEngine;

public class ThemesManager : MonoBehaviour {


	private static ThemesManager _instance = null;
	
	public static ThemesManager Instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType (typeof(ThemesManager)) as ThemesManager;
				
			}
			return _instance;

		}
		set {
			
			_instance = value;
				}
		
		}


	// Use this for initialization
	void Start () {
	
	}

}
