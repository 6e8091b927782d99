/*
 * Lazy singleton found with FindObjectOfType on first access. RequestToSetTheme only prints a log
 * message.
 */
using UnityEngine;



public class ThemesPathHandler : MonoBehaviour
{
	
	
	private static ThemesPathHandler _instance = null;
	
	public static ThemesPathHandler Instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType (typeof(ThemesPathHandler)) as ThemesPathHandler;

			}
			return _instance;

		}
		set {
			
			_instance = value;
		}
	}

	public void RequestToSetTheme(int tIndex)
	{
		print ("theme rwequest");
	}
}
