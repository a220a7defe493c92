// Stand-in for PlayerPrefsX (an array helper for PlayerPrefs): int arrays stored through PlayerPrefs.SetString
// as the numbers joined by commas.
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetIntArray(string key, int[] values)
	{
		PlayerPrefs.SetString(key, string.Join(",", values));
	}

	/// <summary>
	/// A value that doesn't parse reads as an empty array.
	/// </summary>
	public static int[] GetIntArray(string key)
	{
		string[] parts = PlayerPrefs.GetString(key).Split(',');
		int[] values = new int[parts.Length];
		for (int i = 0; i < parts.Length; i++)
		{
			if (!int.TryParse(parts[i], out values[i]))
			{
				return new int[0];
			}
		}
		return values;
	}
}
