// Stand-in for the PlayerPrefsX helper script: int arrays kept in UnityEngine.PlayerPrefs.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// An int array is stored under its own key as one comma-separated string ("1,0,0"), so
/// PlayerPrefs.HasKey and PlayerPrefs.DeleteKey act on the whole array.
/// </summary>
public static class PlayerPrefsX
{
	public static bool SetIntArray(string key, int[] intArray)
	{
		if (intArray == null)
		{
			return false;
		}
		string[] parts = new string[intArray.Length];
		for (int i = 0; i < intArray.Length; i++)
		{
			parts[i] = intArray[i].ToString(CultureInfo.InvariantCulture);
		}
		PlayerPrefs.SetString(key, string.Join(",", parts));
		return true;
	}

	/// <summary>The stored array, or an empty array when the key is missing.</summary>
	public static int[] GetIntArray(string key)
	{
		if (!PlayerPrefs.HasKey(key))
		{
			return new int[0];
		}
		string s = PlayerPrefs.GetString(key);
		if (string.IsNullOrEmpty(s))
		{
			return new int[0];
		}
		string[] parts = s.Split(',');
		int[] result = new int[parts.Length];
		for (int i = 0; i < parts.Length; i++)
		{
			int.TryParse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out result[i]);
		}
		return result;
	}

	/// <summary>The stored array, or a new one of defaultSize entries all set to defaultValue.</summary>
	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		if (PlayerPrefs.HasKey(key))
		{
			return GetIntArray(key);
		}
		int[] result = new int[defaultSize];
		for (int i = 0; i < defaultSize; i++)
		{
			result[i] = defaultValue;
		}
		return result;
	}
}
